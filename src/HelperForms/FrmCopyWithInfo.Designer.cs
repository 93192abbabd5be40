namespace Bildspel.HelperForms
{
    partial class FrmCopyWithInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbBeskrivning = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPlats = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMotiv = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNewFile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.cbTieToName = new System.Windows.Forms.CheckBox();
            this.cbCheckForBildinfo = new System.Windows.Forms.CheckBox();
            this.btnShowExistingBildinfo = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbDefaultPath = new System.Windows.Forms.CheckBox();
            this.btnCopyExistingInfo = new System.Windows.Forms.Button();
            this.btnDefaultPath = new System.Windows.Forms.Button();
            this.lblInfoExistsAlready = new System.Windows.Forms.Label();
            this.btnAutofyll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(462, 292);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(56, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(402, 292);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 25);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbBeskrivning
            // 
            this.tbBeskrivning.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBeskrivning.Location = new System.Drawing.Point(13, 202);
            this.tbBeskrivning.Margin = new System.Windows.Forms.Padding(2);
            this.tbBeskrivning.Multiline = true;
            this.tbBeskrivning.Name = "tbBeskrivning";
            this.tbBeskrivning.Size = new System.Drawing.Size(505, 88);
            this.tbBeskrivning.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 188);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Beskrivning";
            // 
            // tbPlats
            // 
            this.tbPlats.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPlats.Location = new System.Drawing.Point(13, 168);
            this.tbPlats.Margin = new System.Windows.Forms.Padding(2);
            this.tbPlats.Name = "tbPlats";
            this.tbPlats.Size = new System.Drawing.Size(504, 20);
            this.tbPlats.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 154);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Plats";
            // 
            // tbMotiv
            // 
            this.tbMotiv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMotiv.Location = new System.Drawing.Point(13, 134);
            this.tbMotiv.Margin = new System.Windows.Forms.Padding(2);
            this.tbMotiv.Name = "tbMotiv";
            this.tbMotiv.Size = new System.Drawing.Size(504, 20);
            this.tbMotiv.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 119);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Motiv";
            // 
            // tbNewFile
            // 
            this.tbNewFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewFile.Location = new System.Drawing.Point(14, 24);
            this.tbNewFile.Margin = new System.Windows.Forms.Padding(2);
            this.tbNewFile.Name = "tbNewFile";
            this.tbNewFile.Size = new System.Drawing.Size(365, 20);
            this.tbNewFile.TabIndex = 1;
            this.toolTip1.SetToolTip(this.tbNewFile, "Sökväg och filnamn för den nya filen. Fylls inte filtyp i så blir den automatiskt" +
        " samma som originalbilden.");
            this.tbNewFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNewFile_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 9);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Ny fil:";
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.AutoSize = true;
            this.btnOpen.Location = new System.Drawing.Point(283, 48);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(95, 25);
            this.btnOpen.TabIndex = 11;
            this.btnOpen.TabStop = false;
            this.btnOpen.Text = "Öppna sökväg";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // cbTieToName
            // 
            this.cbTieToName.AutoSize = true;
            this.cbTieToName.Location = new System.Drawing.Point(382, 105);
            this.cbTieToName.Margin = new System.Windows.Forms.Padding(2);
            this.cbTieToName.Name = "cbTieToName";
            this.cbTieToName.Size = new System.Drawing.Size(104, 17);
            this.cbTieToName.TabIndex = 7;
            this.cbTieToName.Text = "Knyt till bildnamn";
            this.toolTip1.SetToolTip(this.cbTieToName, "Bildinformationen kommer visas på alla bider med det här namnet, som inte har egen" +
        " information kopplad till både namn och datum.");
            this.cbTieToName.UseVisualStyleBackColor = true;
            // 
            // cbCheckForBildinfo
            // 
            this.cbCheckForBildinfo.AutoSize = true;
            this.cbCheckForBildinfo.Location = new System.Drawing.Point(382, 24);
            this.cbCheckForBildinfo.Margin = new System.Windows.Forms.Padding(2);
            this.cbCheckForBildinfo.Name = "cbCheckForBildinfo";
            this.cbCheckForBildinfo.Size = new System.Drawing.Size(132, 17);
            this.cbCheckForBildinfo.TabIndex = 10;
            this.cbCheckForBildinfo.TabStop = false;
            this.cbCheckForBildinfo.Text = "Kolla autom. e. bildinfo";
            this.toolTip1.SetToolTip(this.cbCheckForBildinfo, "Kolla automatiskt om det redan finns bildinformation på det bildnamn/kombinatione" +
        "n bildnamn+datum som valts, för att undvika att gammal info skrivs över.");
            this.cbCheckForBildinfo.UseVisualStyleBackColor = true;
            // 
            // btnShowExistingBildinfo
            // 
            this.btnShowExistingBildinfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowExistingBildinfo.AutoSize = true;
            this.btnShowExistingBildinfo.Location = new System.Drawing.Point(382, 48);
            this.btnShowExistingBildinfo.Margin = new System.Windows.Forms.Padding(2);
            this.btnShowExistingBildinfo.Name = "btnShowExistingBildinfo";
            this.btnShowExistingBildinfo.Size = new System.Drawing.Size(130, 25);
            this.btnShowExistingBildinfo.TabIndex = 8;
            this.btnShowExistingBildinfo.TabStop = false;
            this.btnShowExistingBildinfo.Text = "Visa existerande bildinfo";
            this.toolTip1.SetToolTip(this.btnShowExistingBildinfo, "Visa information som redan finns kopplad till det bildnamn+datum som valts för a" +
        "tt se om den ska skrivas över, kopieras eller behållas till den nya bilden.");
            this.btnShowExistingBildinfo.UseVisualStyleBackColor = true;
            this.btnShowExistingBildinfo.Click += new System.EventHandler(this.btnShowExistingBildinfo_Click);
            // 
            // cbDefaultPath
            // 
            this.cbDefaultPath.AutoSize = true;
            this.cbDefaultPath.Location = new System.Drawing.Point(14, 45);
            this.cbDefaultPath.Margin = new System.Windows.Forms.Padding(2);
            this.cbDefaultPath.Name = "cbDefaultPath";
            this.cbDefaultPath.Size = new System.Drawing.Size(116, 17);
            this.cbDefaultPath.TabIndex = 9;
            this.cbDefaultPath.TabStop = false;
            this.cbDefaultPath.Text = "Lägg i defaultmapp";
            this.toolTip1.SetToolTip(this.cbDefaultPath, "Bildinformationen kommer visas på alla bider med det här namnet, som inte har egen" +
        " information kopplad till både namn och datum.");
            this.cbDefaultPath.UseVisualStyleBackColor = true;
            // 
            // btnCopyExistingInfo
            // 
            this.btnCopyExistingInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopyExistingInfo.AutoSize = true;
            this.btnCopyExistingInfo.Location = new System.Drawing.Point(382, 76);
            this.btnCopyExistingInfo.Margin = new System.Windows.Forms.Padding(2);
            this.btnCopyExistingInfo.Name = "btnCopyExistingInfo";
            this.btnCopyExistingInfo.Size = new System.Drawing.Size(130, 25);
            this.btnCopyExistingInfo.TabIndex = 20;
            this.btnCopyExistingInfo.TabStop = false;
            this.btnCopyExistingInfo.Text = "Kopiera existerande info";
            this.toolTip1.SetToolTip(this.btnCopyExistingInfo, "Kopiera info från existerande bild med samma namn (och ev. datum) som denna.");
            this.btnCopyExistingInfo.UseVisualStyleBackColor = true;
            this.btnCopyExistingInfo.Click += new System.EventHandler(this.btnCopyExistingInfo_Click);
            // 
            // btnDefaultPath
            // 
            this.btnDefaultPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultPath.AutoSize = true;
            this.btnDefaultPath.Location = new System.Drawing.Point(164, 48);
            this.btnDefaultPath.Margin = new System.Windows.Forms.Padding(2);
            this.btnDefaultPath.Name = "btnDefaultPath";
            this.btnDefaultPath.Size = new System.Drawing.Size(114, 25);
            this.btnDefaultPath.TabIndex = 10;
            this.btnDefaultPath.TabStop = false;
            this.btnDefaultPath.Text = "Sätt defaultmapp";
            this.btnDefaultPath.UseVisualStyleBackColor = true;
            this.btnDefaultPath.Click += new System.EventHandler(this.btnDefaultPath_Click);
            // 
            // lblInfoExistsAlready
            // 
            this.lblInfoExistsAlready.AutoSize = true;
            this.lblInfoExistsAlready.ForeColor = System.Drawing.Color.Maroon;
            this.lblInfoExistsAlready.Location = new System.Drawing.Point(122, 9);
            this.lblInfoExistsAlready.Name = "lblInfoExistsAlready";
            this.lblInfoExistsAlready.Size = new System.Drawing.Size(306, 13);
            this.lblInfoExistsAlready.TabIndex = 21;
            this.lblInfoExistsAlready.Text = "Det finns info knuten till den här kombinationen av namn/datum";
            this.lblInfoExistsAlready.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblInfoExistsAlready.Visible = false;
            // 
            // btnAutofyll
            // 
            this.btnAutofyll.AutoSize = true;
            this.btnAutofyll.Location = new System.Drawing.Point(13, 67);
            this.btnAutofyll.Name = "btnAutofyll";
            this.btnAutofyll.Size = new System.Drawing.Size(137, 23);
            this.btnAutofyll.TabIndex = 22;
            this.btnAutofyll.Text = "Autofyll bildnamn från info";
            this.toolTip1.SetToolTip(this.btnAutofyll, "Fyller i \"<den del av Motiv som är före eventuellt kommatecken>, <Plats>\" som bil" +
        "dnamn, om informationen finns.");
            this.btnAutofyll.UseVisualStyleBackColor = true;
            this.btnAutofyll.Click += new System.EventHandler(this.btnAutofyll_Click);
            // 
            // FrmCopyWithInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 326);
            this.Controls.Add(this.btnAutofyll);
            this.Controls.Add(this.lblInfoExistsAlready);
            this.Controls.Add(this.btnCopyExistingInfo);
            this.Controls.Add(this.cbDefaultPath);
            this.Controls.Add(this.btnDefaultPath);
            this.Controls.Add(this.btnShowExistingBildinfo);
            this.Controls.Add(this.cbCheckForBildinfo);
            this.Controls.Add(this.cbTieToName);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.tbNewFile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbBeskrivning);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPlats);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbMotiv);
            this.Controls.Add(this.label1);
            this.Name = "FrmCopyWithInfo";
            this.Text = "Kopiera bild med bildinfo";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tbBeskrivning;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPlats;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbMotiv;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbNewFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.CheckBox cbTieToName;
        private System.Windows.Forms.CheckBox cbCheckForBildinfo;
        private System.Windows.Forms.Button btnShowExistingBildinfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDefaultPath;
        private System.Windows.Forms.CheckBox cbDefaultPath;
        private System.Windows.Forms.Button btnCopyExistingInfo;
        private System.Windows.Forms.Label lblInfoExistsAlready;
        private System.Windows.Forms.Button btnAutofyll;
    }
}
