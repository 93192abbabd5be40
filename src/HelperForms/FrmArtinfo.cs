/*
 * Edits one species note (Taxonomi.Artinfo) in a window that does not block the rest of the
 * program. All constructors are private, so the static Show methods are the only way in. Each call
 * builds a new window, fills the text boxes from an existing note or from two names, and shows it.
 * Nothing is copied back until Spara is clicked: btnSave_Click then moves every box into the note,
 * creates and registers a new note if the window was opened without one, and writes the note to
 * disk.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bildspel.HelperForms
{
    public class FrmArtinfo : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSvensktNamn;
        private System.Windows.Forms.TextBox tbVetenskapligtNamn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbHabitat;
        private System.Windows.Forms.TextBox tbLiv;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbUtseende;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbForvaxling;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbFritext;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tbSeasonStart;
        private System.Windows.Forms.TextBox tbSeasonEnd;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox tbTaxonId;
        private System.Windows.Forms.Label label10;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens an empty window; art stays null, so saving creates a new note and adds it to
        /// Artinfo.Arter.
        /// </summary>
        internal static void ShowNew()
        {
            FrmArtinfo frm = new FrmArtinfo();
            frm.Show();
        }

        /// <summary>
        /// The note passed in is edited in place on save, so any list holding that same object,
        /// such as Artinfo.Arter, sees the change without a reload.
        /// </summary>
        internal static void ShowArt(Taxonomi.Artinfo art)
        {
            FrmArtinfo frm = new FrmArtinfo(art);
            frm.Show();
        }

        /// <summary>
        /// Only the two name boxes are prefilled and no lookup in Artinfo.Arter is made; art stays
        /// null, so saving from this window adds a new note.
        /// </summary>
        internal static void ShowArt(string svensktNamn, string vetenskapligtNamn)
        {
            FrmArtinfo frm = new FrmArtinfo(svensktNamn, vetenskapligtNamn);
            frm.Show();
        }

        internal static void ShowArt(string taxonId)
        {

        }
        private FrmArtinfo()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The note shown; a new note has none until it is saved.
        /// </summary>
        private Taxonomi.Artinfo art;

        /// <summary>
        /// InitializeComponent must run first, as the text boxes are created there; each box is
        /// then filled from the matching note field.
        /// </summary>
        private FrmArtinfo(Taxonomi.Artinfo art)
        {
            InitializeComponent();
            this.art = art;

            tbSvensktNamn.Text = art.SvensktNamn;
            tbVetenskapligtNamn.Text = art.VetenskapligtNamn;
            tbTaxonId.Text = art.TaxonId;
            tbSeasonStart.Text = art.SeasonStart;
            tbSeasonEnd.Text = art.SeasonEnd;
            tbHabitat.Text = art.Habitat;
            tbLiv.Text = art.Liv;
            tbUtseende.Text = art.Utseende;
            tbForvaxling.Text = art.Forvaxling;
            tbFritext.Text = art.Fritext;
        }
        private FrmArtinfo(string svensktNamn, string vetenskapligt)
        {
            InitializeComponent();
            tbSvensktNamn.Text = svensktNamn;
            tbVetenskapligtNamn.Text = vetenskapligt;
        }

        /// <summary>
        /// Closes without touching the note; edits in the boxes are lost, as they are copied only
        /// in btnSave_Click.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the note to its file, so that it is read again at the next start.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The new note joins Artinfo.Arter at once, so the rest of the program sees it without
            // rereading the files.
            if (art == null)
            {
                art = new Taxonomi.Artinfo();
                Taxonomi.Artinfo.Arter.Add(art);
            }
            art.SvensktNamn = tbSvensktNamn.Text;
            art.VetenskapligtNamn = tbVetenskapligtNamn.Text;
            art.TaxonId = tbTaxonId.Text;
            art.SeasonStart = tbSeasonStart.Text;
            art.SeasonEnd = tbSeasonEnd.Text;
            art.Habitat = tbHabitat.Text;
            art.Liv = tbLiv.Text;
            art.Utseende = tbUtseende.Text;
            art.Forvaxling = tbForvaxling.Text;
            art.Fritext = tbFritext.Text;
            // Writing comes after all fields are copied, as SkrivArtinfo stores the fields as they
            // stand; for a new note it also builds the file name from the names and taxon ID set
            // just above.
            art.SkrivArtinfo();
            this.Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmArtinfo));
            label1 = new Label();
            tbSvensktNamn = new TextBox();
            tbVetenskapligtNamn = new TextBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            tbHabitat = new TextBox();
            tbLiv = new TextBox();
            label6 = new Label();
            tbUtseende = new TextBox();
            label7 = new Label();
            tbForvaxling = new TextBox();
            label8 = new Label();
            tbFritext = new TextBox();
            label9 = new Label();
            btnCancel = new Button();
            btnSave = new Button();
            tbSeasonStart = new TextBox();
            tbSeasonEnd = new TextBox();
            toolTip1 = new ToolTip(this.components);
            tbTaxonId = new TextBox();
            label10 = new Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(91, 16);
            label1.TabIndex = 0;
            label1.Text = "Svenskt namn";
            // 
            // tbSvensktNamn
            // 
            tbSvensktNamn.Location = new System.Drawing.Point(8, 24);
            tbSvensktNamn.Name = "tbSvensktNamn";
            tbSvensktNamn.Size = new System.Drawing.Size(216, 22);
            tbSvensktNamn.TabIndex = 1;
            // 
            // tbVetenskapligtNamn
            // 
            tbVetenskapligtNamn.Location = new System.Drawing.Point(232, 24);
            tbVetenskapligtNamn.Name = "tbVetenskapligtNamn";
            tbVetenskapligtNamn.Size = new System.Drawing.Size(216, 22);
            tbVetenskapligtNamn.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(232, 8);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(125, 16);
            label2.TabIndex = 2;
            label2.Text = "Vetenskapligt namn";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(616, 8);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(86, 16);
            label3.TabIndex = 5;
            label3.Text = "Säsongsstart";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(760, 8);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(81, 16);
            label4.TabIndex = 7;
            label4.Text = "Säsongsslut";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(8, 56);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(50, 16);
            label5.TabIndex = 8;
            label5.Text = "Habitat";
            // 
            // tbHabitat
            // 
            tbHabitat.Location = new System.Drawing.Point(8, 72);
            tbHabitat.Multiline = true;
            tbHabitat.Name = "tbHabitat";
            tbHabitat.Size = new System.Drawing.Size(440, 96);
            tbHabitat.TabIndex = 9;
            // 
            // tbLiv
            // 
            tbLiv.Location = new System.Drawing.Point(8, 192);
            tbLiv.Multiline = true;
            tbLiv.Name = "tbLiv";
            tbLiv.Size = new System.Drawing.Size(440, 72);
            tbLiv.TabIndex = 11;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(8, 176);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(160, 16);
            label6.TabIndex = 10;
            label6.Text = "Livscykel, värdväxter, mm";
            // 
            // tbUtseende
            // 
            tbUtseende.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbUtseende.Location = new System.Drawing.Point(472, 72);
            tbUtseende.Multiline = true;
            tbUtseende.Name = "tbUtseende";
            tbUtseende.Size = new System.Drawing.Size(424, 96);
            tbUtseende.TabIndex = 13;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(472, 56);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(149, 16);
            label7.TabIndex = 12;
            label7.Text = "Utseende, kännetecken";
            // 
            // tbForvaxling
            // 
            tbForvaxling.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbForvaxling.Location = new System.Drawing.Point(472, 192);
            tbForvaxling.Multiline = true;
            tbForvaxling.Name = "tbForvaxling";
            tbForvaxling.Size = new System.Drawing.Size(424, 72);
            tbForvaxling.TabIndex = 15;
            toolTip1.SetToolTip(tbForvaxling, "Arter som nämns här kommer länka till respektive egen artinfo.");
            // 
            // label8
            // 
            label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(472, 176);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(153, 16);
            label8.TabIndex = 14;
            label8.Text = "Arter med förväxlingsrisk";
            // 
            // tbFritext
            // 
            tbFritext.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbFritext.Location = new System.Drawing.Point(8, 288);
            tbFritext.Multiline = true;
            tbFritext.Name = "tbFritext";
            tbFritext.Size = new System.Drawing.Size(888, 72);
            tbFritext.TabIndex = 17;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(8, 272);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(42, 16);
            label9.TabIndex = 16;
            label9.Text = "Fritext";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(816, 368);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(83, 26);
            btnCancel.TabIndex = 18;
            btnCancel.Text = "Avbryt";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Location = new System.Drawing.Point(728, 368);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(83, 26);
            btnSave.TabIndex = 19;
            btnSave.Text = "Spara";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // tbSeasonStart
            // 
            tbSeasonStart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbSeasonStart.Location = new System.Drawing.Point(616, 24);
            tbSeasonStart.Name = "tbSeasonStart";
            tbSeasonStart.Size = new System.Drawing.Size(136, 22);
            tbSeasonStart.TabIndex = 20;
            toolTip1.SetToolTip(tbSeasonStart, "Tvåsiffrig månad eller <tvåsiffrig dag>/<tvåsiffrig månad>, för att kunna användas i datumsökning. Annars fritt.");
            // 
            // tbSeasonEnd
            // 
            tbSeasonEnd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbSeasonEnd.Location = new System.Drawing.Point(760, 24);
            tbSeasonEnd.Name = "tbSeasonEnd";
            tbSeasonEnd.Size = new System.Drawing.Size(136, 22);
            tbSeasonEnd.TabIndex = 21;
            toolTip1.SetToolTip(tbSeasonEnd, "Tvåsiffrig månad eller <tvåsiffrig dag>/<tvåsiffrig månad>, för att kunna användas i datumsökning. Annars fritt.");
            // 
            // tbTaxonId
            // 
            tbTaxonId.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tbTaxonId.Location = new System.Drawing.Point(472, 24);
            tbTaxonId.Name = "tbTaxonId";
            tbTaxonId.Size = new System.Drawing.Size(136, 22);
            tbTaxonId.TabIndex = 23;
            toolTip1.SetToolTip(tbTaxonId, "Tvåsiffrig månad eller <tvåsiffrig dag>/<tvåsiffrig månad>, för att kunna användas i datumsökning. Annars fritt.");
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(472, 8);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(62, 16);
            label10.TabIndex = 22;
            label10.Text = "Taxon-ID";
            // 
            // FrmArtinfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(905, 406);
            Controls.Add(tbTaxonId);
            Controls.Add(label10);
            Controls.Add(tbSeasonEnd);
            Controls.Add(tbSeasonStart);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Controls.Add(tbFritext);
            Controls.Add(label9);
            Controls.Add(tbForvaxling);
            Controls.Add(label8);
            Controls.Add(tbUtseende);
            Controls.Add(label7);
            Controls.Add(tbLiv);
            Controls.Add(label6);
            Controls.Add(tbHabitat);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(tbVetenskapligtNamn);
            Controls.Add(label2);
            Controls.Add(tbSvensktNamn);
            Controls.Add(label1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmArtinfo";
            Text = "Artinformation";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
