namespace Bildspel.HelperForms {
    partial class FrmSearch2 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearch2));
            this.btnOpen = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSearchFolder = new System.Windows.Forms.TextBox();
            this.lblResults = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnShowArtlista = new System.Windows.Forms.Button();
            this.cbDoNotShowDuplicateNames = new System.Windows.Forms.CheckBox();
            this.cbDoNotShowPath = new System.Windows.Forms.CheckBox();
            this.cbIgnoreWithStartingNumbers = new System.Windows.Forms.CheckBox();
            this.cbExcludeDate = new System.Windows.Forms.CheckBox();
            this.cbOnlyFullFilenameMatches = new System.Windows.Forms.CheckBox();
            this.cbRegMotiv = new System.Windows.Forms.CheckBox();
            this.cbRegPlats = new System.Windows.Forms.CheckBox();
            this.cbRegBeskrivning = new System.Windows.Forms.CheckBox();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.cbUseFolderNames = new System.Windows.Forms.CheckBox();
            this.cbUseFileNames = new System.Windows.Forms.CheckBox();
            this.cbBaraTaxa = new System.Windows.Forms.CheckBox();
            this.btnStartaBildspel = new System.Windows.Forms.Button();
            this.lbResults = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpSearch = new System.Windows.Forms.TabPage();
            this.btnShowMissingSpecies = new System.Windows.Forms.Button();
            this.lblResultCount = new System.Windows.Forms.Label();
            this.tpSettings = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbHelaMappnamn = new System.Windows.Forms.GroupBox();
            this.cbOnlyFullFoldernameMatches = new System.Windows.Forms.CheckBox();
            this.cbShowImages = new System.Windows.Forms.CheckBox();
            this.cbCloseThisAfterSearch = new System.Windows.Forms.CheckBox();
            this.cbMatchCase = new System.Windows.Forms.CheckBox();
            this.cbFoldernames = new System.Windows.Forms.CheckBox();
            this.cbIgnoreResultsWithUnderscore = new System.Windows.Forms.CheckBox();
            this.cbFilenames = new System.Windows.Forms.CheckBox();
            this.cbRegister = new System.Windows.Forms.CheckBox();
            this.tpArtlistaSettings = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbSpecialMapp = new System.Windows.Forms.CheckBox();
            this.tbMappingresser = new System.Windows.Forms.TextBox();
            this.cbSiffrorMapp = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbFilingresser = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbSiffrorFil = new System.Windows.Forms.CheckBox();
            this.cbSpecialFil = new System.Windows.Forms.CheckBox();
            this.lbTaxar = new System.Windows.Forms.ListBox();
            this.btnSaveArtSettings = new System.Windows.Forms.Button();
            this.tpHelp = new System.Windows.Forms.TabPage();
            this.tbHelp = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tpSearch.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbHelaMappnamn.SuspendLayout();
            this.tpArtlistaSettings.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tpHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            this.btnOpen.AutoSize = true;
            this.btnOpen.Location = new System.Drawing.Point(547, 16);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(137, 32);
            this.btnOpen.TabIndex = 6;
            this.btnOpen.Text = "Öppna";
            this.btnOpen.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(297, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Mapp att söka i (inklusive, om valt, undermappar)";
            // 
            // tbSearchFolder
            // 
            this.tbSearchFolder.Location = new System.Drawing.Point(9, 25);
            this.tbSearchFolder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbSearchFolder.Name = "tbSearchFolder";
            this.tbSearchFolder.Size = new System.Drawing.Size(527, 22);
            this.tbSearchFolder.TabIndex = 5;
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.Location = new System.Drawing.Point(13, 473);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(0, 16);
            this.lblResults.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(547, 215);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(137, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Avbryt sök";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AutoSize = true;
            this.btnSearch.Location = new System.Drawing.Point(547, 96);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(137, 32);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Sök";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(9, 105);
            this.tbSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(527, 22);
            this.tbSearch.TabIndex = 1;
            this.toolTip1.SetToolTip(this.tbSearch, "Semikolonseparerade.");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 15;
            this.label2.Text = "Sökord";
            // 
            // btnShowArtlista
            // 
            this.btnShowArtlista.Location = new System.Drawing.Point(547, 136);
            this.btnShowArtlista.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnShowArtlista.Name = "btnShowArtlista";
            this.btnShowArtlista.Size = new System.Drawing.Size(137, 32);
            this.btnShowArtlista.TabIndex = 34;
            this.btnShowArtlista.Text = "Visa artlista";
            this.toolTip1.SetToolTip(this.btnShowArtlista, "Lista alla fotade arter. \"Arter\" väljs som alla mappnamn i grundsökvägen som inte börjar med siffror eller undertreck.");
            this.btnShowArtlista.UseCompatibleTextRendering = true;
            this.btnShowArtlista.UseVisualStyleBackColor = true;
            this.btnShowArtlista.Click += new System.EventHandler(this.btnShowArtlista_Click);
            // 
            // cbDoNotShowDuplicateNames
            // 
            this.cbDoNotShowDuplicateNames.AutoSize = true;
            this.cbDoNotShowDuplicateNames.Location = new System.Drawing.Point(8, 330);
            this.cbDoNotShowDuplicateNames.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbDoNotShowDuplicateNames.Name = "cbDoNotShowDuplicateNames";
            this.cbDoNotShowDuplicateNames.Size = new System.Drawing.Size(210, 20);
            this.cbDoNotShowDuplicateNames.TabIndex = 33;
            this.cbDoNotShowDuplicateNames.Text = "Visa bara mappnamn en gång";
            this.toolTip1.SetToolTip(this.cbDoNotShowDuplicateNames, "Om flera mappar har samma namn dyker namnet bara upp en gång i resutatet. Alla matchande mappars filer visas om bildspel startas.");
            this.cbDoNotShowDuplicateNames.UseVisualStyleBackColor = true;
            // 
            // cbDoNotShowPath
            // 
            this.cbDoNotShowPath.AutoSize = true;
            this.cbDoNotShowPath.Location = new System.Drawing.Point(8, 304);
            this.cbDoNotShowPath.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbDoNotShowPath.Name = "cbDoNotShowPath";
            this.cbDoNotShowPath.Size = new System.Drawing.Size(246, 20);
            this.cbDoNotShowPath.TabIndex = 32;
            this.cbDoNotShowPath.Text = "Visa endast mappnamn, inte sökväg";
            this.toolTip1.SetToolTip(this.cbDoNotShowPath, "Visa inte hela sökvägar. Kryssas denna i så tas inga filer med i resultaten.");
            this.cbDoNotShowPath.UseVisualStyleBackColor = true;
            // 
            // cbIgnoreWithStartingNumbers
            // 
            this.cbIgnoreWithStartingNumbers.AutoSize = true;
            this.cbIgnoreWithStartingNumbers.Location = new System.Drawing.Point(7, 197);
            this.cbIgnoreWithStartingNumbers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbIgnoreWithStartingNumbers.Name = "cbIgnoreWithStartingNumbers";
            this.cbIgnoreWithStartingNumbers.Size = new System.Drawing.Size(253, 20);
            this.cbIgnoreWithStartingNumbers.TabIndex = 31;
            this.cbIgnoreWithStartingNumbers.Text = "Ignorera resultat med inledande siffror";
            this.toolTip1.SetToolTip(this.cbIgnoreWithStartingNumbers, "Ta inte med mappar som börjar med siffror i sökresultaten.");
            this.cbIgnoreWithStartingNumbers.UseVisualStyleBackColor = true;
            // 
            // cbExcludeDate
            // 
            this.cbExcludeDate.AutoSize = true;
            this.cbExcludeDate.Location = new System.Drawing.Point(7, 48);
            this.cbExcludeDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbExcludeDate.Name = "cbExcludeDate";
            this.cbExcludeDate.Size = new System.Drawing.Size(184, 20);
            this.cbExcludeDate.TabIndex = 12;
            this.cbExcludeDate.Text = "Ignorera datuminformation";
            this.toolTip1.SetToolTip(this.cbExcludeDate, resources.GetString("cbExcludeDate.ToolTip"));
            this.cbExcludeDate.UseVisualStyleBackColor = true;
            // 
            // cbOnlyFullFilenameMatches
            // 
            this.cbOnlyFullFilenameMatches.AutoSize = true;
            this.cbOnlyFullFilenameMatches.Location = new System.Drawing.Point(8, 405);
            this.cbOnlyFullFilenameMatches.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbOnlyFullFilenameMatches.Name = "cbOnlyFullFilenameMatches";
            this.cbOnlyFullFilenameMatches.Size = new System.Drawing.Size(191, 20);
            this.cbOnlyFullFilenameMatches.TabIndex = 15;
            this.cbOnlyFullFilenameMatches.Text = "Matcha endast hela filnamn";
            this.toolTip1.SetToolTip(this.cbOnlyFullFilenameMatches, "Exklusive filändelse.");
            this.cbOnlyFullFilenameMatches.UseVisualStyleBackColor = true;
            // 
            // cbRegMotiv
            // 
            this.cbRegMotiv.AutoSize = true;
            this.cbRegMotiv.Location = new System.Drawing.Point(8, 480);
            this.cbRegMotiv.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbRegMotiv.Name = "cbRegMotiv";
            this.cbRegMotiv.Size = new System.Drawing.Size(94, 20);
            this.cbRegMotiv.TabIndex = 27;
            this.cbRegMotiv.Text = "Sök i motiv";
            this.toolTip1.SetToolTip(this.cbRegMotiv, "Exklusive filändelse.");
            this.cbRegMotiv.UseVisualStyleBackColor = true;
            // 
            // cbRegPlats
            // 
            this.cbRegPlats.AutoSize = true;
            this.cbRegPlats.Location = new System.Drawing.Point(8, 507);
            this.cbRegPlats.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbRegPlats.Name = "cbRegPlats";
            this.cbRegPlats.Size = new System.Drawing.Size(91, 20);
            this.cbRegPlats.TabIndex = 29;
            this.cbRegPlats.Text = "Sök i plats";
            this.toolTip1.SetToolTip(this.cbRegPlats, "Exklusive filändelse.");
            this.cbRegPlats.UseVisualStyleBackColor = true;
            // 
            // cbRegBeskrivning
            // 
            this.cbRegBeskrivning.AutoSize = true;
            this.cbRegBeskrivning.Location = new System.Drawing.Point(8, 533);
            this.cbRegBeskrivning.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbRegBeskrivning.Name = "cbRegBeskrivning";
            this.cbRegBeskrivning.Size = new System.Drawing.Size(131, 20);
            this.cbRegBeskrivning.TabIndex = 28;
            this.cbRegBeskrivning.Text = "Sök i beskrivning";
            this.toolTip1.SetToolTip(this.cbRegBeskrivning, "Exklusive filändelse.");
            this.cbRegBeskrivning.UseVisualStyleBackColor = true;
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSettings.AutoSize = true;
            this.btnSaveSettings.Location = new System.Drawing.Point(704, 815);
            this.btnSaveSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(171, 32);
            this.btnSaveSettings.TabIndex = 16;
            this.btnSaveSettings.Text = "Spara inställningar";
            this.toolTip1.SetToolTip(this.btnSaveSettings, "Checkrutor + mapp att söka i");
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // cbUseFolderNames
            // 
            this.cbUseFolderNames.AutoSize = true;
            this.cbUseFolderNames.Location = new System.Drawing.Point(8, 23);
            this.cbUseFolderNames.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbUseFolderNames.Name = "cbUseFolderNames";
            this.cbUseFolderNames.Size = new System.Drawing.Size(146, 20);
            this.cbUseFolderNames.TabIndex = 2;
            this.cbUseFolderNames.Text = "Använd mappnamn";
            this.toolTip1.SetToolTip(this.cbUseFolderNames, "Behandla mappnamn som inte inleds med något av der som specificerats i listan som artnamn");
            this.cbUseFolderNames.UseVisualStyleBackColor = true;
            // 
            // cbUseFileNames
            // 
            this.cbUseFileNames.AutoSize = true;
            this.cbUseFileNames.Location = new System.Drawing.Point(9, 23);
            this.cbUseFileNames.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbUseFileNames.Name = "cbUseFileNames";
            this.cbUseFileNames.Size = new System.Drawing.Size(120, 20);
            this.cbUseFileNames.TabIndex = 3;
            this.cbUseFileNames.Text = "Använd filnamn";
            this.toolTip1.SetToolTip(this.cbUseFileNames, "Behandla filnamn som inte inleds med något som specificerats i listan som arter");
            this.cbUseFileNames.UseVisualStyleBackColor = true;
            // 
            // cbBaraTaxa
            // 
            this.cbBaraTaxa.AutoSize = true;
            this.cbBaraTaxa.Location = new System.Drawing.Point(13, 7);
            this.cbBaraTaxa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbBaraTaxa.Name = "cbBaraTaxa";
            this.cbBaraTaxa.Size = new System.Drawing.Size(295, 20);
            this.cbBaraTaxa.TabIndex = 5;
            this.cbBaraTaxa.Text = "Hämta bara arter som hör till grupp(er) nedan";
            this.toolTip1.SetToolTip(this.cbBaraTaxa, "Ignorera de artnamn som i övrigt stämmer överens med specificerad");
            this.cbBaraTaxa.UseVisualStyleBackColor = true;
            // 
            // btnStartaBildspel
            // 
            this.btnStartaBildspel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartaBildspel.AutoSize = true;
            this.btnStartaBildspel.Location = new System.Drawing.Point(547, 178);
            this.btnStartaBildspel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStartaBildspel.Name = "btnStartaBildspel";
            this.btnStartaBildspel.Size = new System.Drawing.Size(137, 32);
            this.btnStartaBildspel.TabIndex = 3;
            this.btnStartaBildspel.Text = "Starta bildspel";
            this.btnStartaBildspel.UseVisualStyleBackColor = true;
            this.btnStartaBildspel.Click += new System.EventHandler(this.btnStartaBildspel_Click);
            // 
            // lbResults
            // 
            this.lbResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbResults.FormattingEnabled = true;
            this.lbResults.ItemHeight = 16;
            this.lbResults.Location = new System.Drawing.Point(8, 178);
            this.lbResults.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lbResults.Name = "lbResults";
            this.lbResults.Size = new System.Drawing.Size(531, 660);
            this.lbResults.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 543);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 16);
            this.label10.TabIndex = 25;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpSearch);
            this.tabControl1.Controls.Add(this.tpSettings);
            this.tabControl1.Controls.Add(this.tpArtlistaSettings);
            this.tabControl1.Controls.Add(this.tpHelp);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(896, 885);
            this.tabControl1.TabIndex = 38;
            // 
            // tpSearch
            // 
            this.tpSearch.BackColor = System.Drawing.SystemColors.Control;
            this.tpSearch.Controls.Add(this.btnShowMissingSpecies);
            this.tpSearch.Controls.Add(this.lblResultCount);
            this.tpSearch.Controls.Add(this.label1);
            this.tpSearch.Controls.Add(this.btnShowArtlista);
            this.tpSearch.Controls.Add(this.btnSearch);
            this.tpSearch.Controls.Add(this.btnOpen);
            this.tpSearch.Controls.Add(this.tbSearchFolder);
            this.tpSearch.Controls.Add(this.btnStartaBildspel);
            this.tpSearch.Controls.Add(this.lbResults);
            this.tpSearch.Controls.Add(this.label2);
            this.tpSearch.Controls.Add(this.btnCancel);
            this.tpSearch.Controls.Add(this.tbSearch);
            this.tpSearch.Location = new System.Drawing.Point(4, 25);
            this.tpSearch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpSearch.Size = new System.Drawing.Size(888, 856);
            this.tpSearch.TabIndex = 0;
            this.tpSearch.Text = "Sök";
            // 
            // btnShowMissingSpecies
            // 
            this.btnShowMissingSpecies.Location = new System.Drawing.Point(296, 136);
            this.btnShowMissingSpecies.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnShowMissingSpecies.Name = "btnShowMissingSpecies";
            this.btnShowMissingSpecies.Size = new System.Drawing.Size(244, 32);
            this.btnShowMissingSpecies.TabIndex = 36;
            this.btnShowMissingSpecies.Text = "Visa saknade arter ur artlista";
            this.btnShowMissingSpecies.UseCompatibleTextRendering = true;
            this.btnShowMissingSpecies.UseVisualStyleBackColor = true;
            this.btnShowMissingSpecies.Click += new System.EventHandler(this.btnShowMissingSpecies_Click);
            // 
            // lblResultCount
            // 
            this.lblResultCount.AutoSize = true;
            this.lblResultCount.Location = new System.Drawing.Point(116, 159);
            this.lblResultCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResultCount.Name = "lblResultCount";
            this.lblResultCount.Size = new System.Drawing.Size(44, 16);
            this.lblResultCount.TabIndex = 35;
            this.lblResultCount.Text = "label9";
            // 
            // tpSettings
            // 
            this.tpSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tpSettings.Controls.Add(this.groupBox1);
            this.tpSettings.Controls.Add(this.btnSaveSettings);
            this.tpSettings.Location = new System.Drawing.Point(4, 25);
            this.tpSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpSettings.Name = "tpSettings";
            this.tpSettings.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpSettings.Size = new System.Drawing.Size(888, 856);
            this.tpSettings.TabIndex = 1;
            this.tpSettings.Text = "Inställningar sök";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gbHelaMappnamn);
            this.groupBox1.Controls.Add(this.cbShowImages);
            this.groupBox1.Controls.Add(this.cbCloseThisAfterSearch);
            this.groupBox1.Controls.Add(this.cbMatchCase);
            this.groupBox1.Controls.Add(this.cbDoNotShowDuplicateNames);
            this.groupBox1.Controls.Add(this.cbFoldernames);
            this.groupBox1.Controls.Add(this.cbDoNotShowPath);
            this.groupBox1.Controls.Add(this.cbIgnoreWithStartingNumbers);
            this.groupBox1.Controls.Add(this.cbIgnoreResultsWithUnderscore);
            this.groupBox1.Controls.Add(this.cbFilenames);
            this.groupBox1.Controls.Add(this.cbOnlyFullFilenameMatches);
            this.groupBox1.Controls.Add(this.cbRegMotiv);
            this.groupBox1.Controls.Add(this.cbRegPlats);
            this.groupBox1.Controls.Add(this.cbRegister);
            this.groupBox1.Controls.Add(this.cbRegBeskrivning);
            this.groupBox1.Location = new System.Drawing.Point(8, 7);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(869, 801);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inställningar";
            // 
            // gbHelaMappnamn
            // 
            this.gbHelaMappnamn.Controls.Add(this.cbOnlyFullFoldernameMatches);
            this.gbHelaMappnamn.Controls.Add(this.cbExcludeDate);
            this.gbHelaMappnamn.Location = new System.Drawing.Point(7, 224);
            this.gbHelaMappnamn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbHelaMappnamn.Name = "gbHelaMappnamn";
            this.gbHelaMappnamn.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gbHelaMappnamn.Size = new System.Drawing.Size(339, 74);
            this.gbHelaMappnamn.TabIndex = 34;
            this.gbHelaMappnamn.TabStop = false;
            this.gbHelaMappnamn.Text = "Matchning av hela mappnamn";
            // 
            // cbOnlyFullFoldernameMatches
            // 
            this.cbOnlyFullFoldernameMatches.AutoSize = true;
            this.cbOnlyFullFoldernameMatches.Location = new System.Drawing.Point(7, 22);
            this.cbOnlyFullFoldernameMatches.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbOnlyFullFoldernameMatches.Name = "cbOnlyFullFoldernameMatches";
            this.cbOnlyFullFoldernameMatches.Size = new System.Drawing.Size(217, 20);
            this.cbOnlyFullFoldernameMatches.TabIndex = 11;
            this.cbOnlyFullFoldernameMatches.Text = "Matcha endast hela mappnamn";
            this.cbOnlyFullFoldernameMatches.UseVisualStyleBackColor = true;
            // 
            // cbShowImages
            // 
            this.cbShowImages.AutoSize = true;
            this.cbShowImages.Location = new System.Drawing.Point(7, 25);
            this.cbShowImages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbShowImages.Name = "cbShowImages";
            this.cbShowImages.Size = new System.Drawing.Size(234, 20);
            this.cbShowImages.TabIndex = 7;
            this.cbShowImages.Text = "Visa bilder direkt sökningen är klar";
            this.cbShowImages.UseVisualStyleBackColor = true;
            // 
            // cbCloseThisAfterSearch
            // 
            this.cbCloseThisAfterSearch.AutoSize = true;
            this.cbCloseThisAfterSearch.Location = new System.Drawing.Point(7, 50);
            this.cbCloseThisAfterSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbCloseThisAfterSearch.Name = "cbCloseThisAfterSearch";
            this.cbCloseThisAfterSearch.Size = new System.Drawing.Size(219, 20);
            this.cbCloseThisAfterSearch.TabIndex = 8;
            this.cbCloseThisAfterSearch.Text = "Stäng detta fönster efter sökning";
            this.cbCloseThisAfterSearch.UseVisualStyleBackColor = true;
            // 
            // cbMatchCase
            // 
            this.cbMatchCase.AutoSize = true;
            this.cbMatchCase.Location = new System.Drawing.Point(7, 98);
            this.cbMatchCase.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbMatchCase.Name = "cbMatchCase";
            this.cbMatchCase.Size = new System.Drawing.Size(183, 20);
            this.cbMatchCase.TabIndex = 9;
            this.cbMatchCase.Text = "Matcha versaler/gemener";
            this.cbMatchCase.UseVisualStyleBackColor = true;
            // 
            // cbFoldernames
            // 
            this.cbFoldernames.AutoSize = true;
            this.cbFoldernames.Location = new System.Drawing.Point(7, 145);
            this.cbFoldernames.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFoldernames.Name = "cbFoldernames";
            this.cbFoldernames.Size = new System.Drawing.Size(124, 20);
            this.cbFoldernames.TabIndex = 10;
            this.cbFoldernames.Text = "Sök mappnamn";
            this.cbFoldernames.UseVisualStyleBackColor = true;
            // 
            // cbIgnoreResultsWithUnderscore
            // 
            this.cbIgnoreResultsWithUnderscore.AutoSize = true;
            this.cbIgnoreResultsWithUnderscore.Location = new System.Drawing.Point(7, 171);
            this.cbIgnoreResultsWithUnderscore.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbIgnoreResultsWithUnderscore.Name = "cbIgnoreResultsWithUnderscore";
            this.cbIgnoreResultsWithUnderscore.Size = new System.Drawing.Size(299, 20);
            this.cbIgnoreResultsWithUnderscore.TabIndex = 13;
            this.cbIgnoreResultsWithUnderscore.Text = "Ignorera resultat med inledande underscore _";
            this.cbIgnoreResultsWithUnderscore.UseVisualStyleBackColor = true;
            // 
            // cbFilenames
            // 
            this.cbFilenames.AutoSize = true;
            this.cbFilenames.Location = new System.Drawing.Point(8, 382);
            this.cbFilenames.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilenames.Name = "cbFilenames";
            this.cbFilenames.Size = new System.Drawing.Size(98, 20);
            this.cbFilenames.TabIndex = 14;
            this.cbFilenames.Text = "Sök filnamn";
            this.cbFilenames.UseVisualStyleBackColor = true;
            // 
            // cbRegister
            // 
            this.cbRegister.AutoSize = true;
            this.cbRegister.Location = new System.Drawing.Point(8, 454);
            this.cbRegister.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbRegister.Name = "cbRegister";
            this.cbRegister.Size = new System.Drawing.Size(123, 20);
            this.cbRegister.TabIndex = 26;
            this.cbRegister.Text = "Sök i egen data";
            this.cbRegister.UseVisualStyleBackColor = true;
            // 
            // tpArtlistaSettings
            // 
            this.tpArtlistaSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tpArtlistaSettings.Controls.Add(this.groupBox3);
            this.tpArtlistaSettings.Controls.Add(this.groupBox2);
            this.tpArtlistaSettings.Controls.Add(this.lbTaxar);
            this.tpArtlistaSettings.Controls.Add(this.cbBaraTaxa);
            this.tpArtlistaSettings.Controls.Add(this.btnSaveArtSettings);
            this.tpArtlistaSettings.Location = new System.Drawing.Point(4, 25);
            this.tpArtlistaSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpArtlistaSettings.Name = "tpArtlistaSettings";
            this.tpArtlistaSettings.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpArtlistaSettings.Size = new System.Drawing.Size(888, 856);
            this.tpArtlistaSettings.TabIndex = 3;
            this.tpArtlistaSettings.Text = "Inställningar artlista";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.cbUseFolderNames);
            this.groupBox3.Controls.Add(this.cbSpecialMapp);
            this.groupBox3.Controls.Add(this.tbMappingresser);
            this.groupBox3.Controls.Add(this.cbSiffrorMapp);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(333, 7);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Size = new System.Drawing.Size(267, 800);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Mappar som arter";
            // 
            // cbSpecialMapp
            // 
            this.cbSpecialMapp.AutoSize = true;
            this.cbSpecialMapp.Location = new System.Drawing.Point(8, 50);
            this.cbSpecialMapp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSpecialMapp.Name = "cbSpecialMapp";
            this.cbSpecialMapp.Size = new System.Drawing.Size(208, 20);
            this.cbSpecialMapp.TabIndex = 8;
            this.cbSpecialMapp.Text = "Tillåt inledande specialtecken";
            this.cbSpecialMapp.UseVisualStyleBackColor = true;
            // 
            // tbMappingresser
            // 
            this.tbMappingresser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMappingresser.Location = new System.Drawing.Point(12, 134);
            this.tbMappingresser.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbMappingresser.Multiline = true;
            this.tbMappingresser.Name = "tbMappingresser";
            this.tbMappingresser.Size = new System.Drawing.Size(245, 250);
            this.tbMappingresser.TabIndex = 14;
            this.tbMappingresser.Text = "tbMappingresser";
            // 
            // cbSiffrorMapp
            // 
            this.cbSiffrorMapp.AutoSize = true;
            this.cbSiffrorMapp.Location = new System.Drawing.Point(8, 76);
            this.cbSiffrorMapp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSiffrorMapp.Name = "cbSiffrorMapp";
            this.cbSiffrorMapp.Size = new System.Drawing.Size(156, 20);
            this.cbSiffrorMapp.TabIndex = 9;
            this.cbSiffrorMapp.Text = "Tillåt inledande siffror";
            this.cbSiffrorMapp.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 114);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(218, 16);
            this.label9.TabIndex = 7;
            this.label9.Text = "Exkludera mappar som inleds med:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.tbFilingresser);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cbUseFileNames);
            this.groupBox2.Controls.Add(this.cbSiffrorFil);
            this.groupBox2.Controls.Add(this.cbSpecialFil);
            this.groupBox2.Location = new System.Drawing.Point(608, 7);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Size = new System.Drawing.Size(267, 800);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filer som arter";
            // 
            // tbFilingresser
            // 
            this.tbFilingresser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFilingresser.Location = new System.Drawing.Point(12, 134);
            this.tbFilingresser.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbFilingresser.Multiline = true;
            this.tbFilingresser.Name = "tbFilingresser";
            this.tbFilingresser.Size = new System.Drawing.Size(245, 250);
            this.tbFilingresser.TabIndex = 15;
            this.tbFilingresser.Text = "tbFilingresser";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 114);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(192, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Exkludera filer som inleds med:";
            // 
            // cbSiffrorFil
            // 
            this.cbSiffrorFil.AutoSize = true;
            this.cbSiffrorFil.Location = new System.Drawing.Point(9, 76);
            this.cbSiffrorFil.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSiffrorFil.Name = "cbSiffrorFil";
            this.cbSiffrorFil.Size = new System.Drawing.Size(156, 20);
            this.cbSiffrorFil.TabIndex = 11;
            this.cbSiffrorFil.Text = "Tillåt inledande siffror";
            this.cbSiffrorFil.UseVisualStyleBackColor = true;
            // 
            // cbSpecialFil
            // 
            this.cbSpecialFil.AutoSize = true;
            this.cbSpecialFil.Location = new System.Drawing.Point(9, 50);
            this.cbSpecialFil.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSpecialFil.Name = "cbSpecialFil";
            this.cbSpecialFil.Size = new System.Drawing.Size(208, 20);
            this.cbSpecialFil.TabIndex = 10;
            this.cbSpecialFil.Text = "Tillåt inledande specialtecken";
            this.cbSpecialFil.UseVisualStyleBackColor = true;
            // 
            // lbTaxar
            // 
            this.lbTaxar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTaxar.FormattingEnabled = true;
            this.lbTaxar.ItemHeight = 16;
            this.lbTaxar.Location = new System.Drawing.Point(12, 28);
            this.lbTaxar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lbTaxar.Name = "lbTaxar";
            this.lbTaxar.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbTaxar.Size = new System.Drawing.Size(296, 772);
            this.lbTaxar.TabIndex = 12;
            // 
            // btnSaveArtSettings
            // 
            this.btnSaveArtSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveArtSettings.Location = new System.Drawing.Point(775, 815);
            this.btnSaveArtSettings.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSaveArtSettings.Name = "btnSaveArtSettings";
            this.btnSaveArtSettings.Size = new System.Drawing.Size(100, 28);
            this.btnSaveArtSettings.TabIndex = 4;
            this.btnSaveArtSettings.Text = "Spara";
            this.btnSaveArtSettings.UseVisualStyleBackColor = true;
            this.btnSaveArtSettings.Click += new System.EventHandler(this.btnSaveArtSettings_Click);
            // 
            // tpHelp
            // 
            this.tpHelp.BackColor = System.Drawing.SystemColors.Control;
            this.tpHelp.Controls.Add(this.tbHelp);
            this.tpHelp.Location = new System.Drawing.Point(4, 25);
            this.tpHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tpHelp.Name = "tpHelp";
            this.tpHelp.Size = new System.Drawing.Size(888, 856);
            this.tpHelp.TabIndex = 2;
            this.tpHelp.Text = "Hjälp";
            // 
            // tbHelp
            // 
            this.tbHelp.BackColor = System.Drawing.SystemColors.Control;
            this.tbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHelp.Location = new System.Drawing.Point(0, 0);
            this.tbHelp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.Size = new System.Drawing.Size(888, 856);
            this.tbHelp.TabIndex = 39;
            this.tbHelp.TabStop = false;
            // 
            // FrmSearch2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 885);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblResults);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmSearch2";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Sök bilder";
            this.tabControl1.ResumeLayout(false);
            this.tpSearch.ResumeLayout(false);
            this.tpSearch.PerformLayout();
            this.tpSettings.ResumeLayout(false);
            this.tpSettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbHelaMappnamn.ResumeLayout(false);
            this.gbHelaMappnamn.PerformLayout();
            this.tpArtlistaSettings.ResumeLayout(false);
            this.tpArtlistaSettings.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tpHelp.ResumeLayout(false);
            this.tpHelp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSearchFolder;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnStartaBildspel;
        private System.Windows.Forms.ListBox lbResults;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnShowArtlista;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpSearch;
        private System.Windows.Forms.TabPage tpSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbShowImages;
        private System.Windows.Forms.CheckBox cbCloseThisAfterSearch;
        private System.Windows.Forms.CheckBox cbMatchCase;
        private System.Windows.Forms.CheckBox cbDoNotShowDuplicateNames;
        private System.Windows.Forms.CheckBox cbFoldernames;
        private System.Windows.Forms.CheckBox cbDoNotShowPath;
        private System.Windows.Forms.CheckBox cbOnlyFullFoldernameMatches;
        private System.Windows.Forms.CheckBox cbIgnoreWithStartingNumbers;
        private System.Windows.Forms.CheckBox cbIgnoreResultsWithUnderscore;
        private System.Windows.Forms.CheckBox cbFilenames;
        private System.Windows.Forms.CheckBox cbExcludeDate;
        private System.Windows.Forms.CheckBox cbOnlyFullFilenameMatches;
        private System.Windows.Forms.CheckBox cbRegMotiv;
        private System.Windows.Forms.CheckBox cbRegPlats;
        private System.Windows.Forms.CheckBox cbRegister;
        private System.Windows.Forms.CheckBox cbRegBeskrivning;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.TabPage tpHelp;
        private System.Windows.Forms.TabPage tpArtlistaSettings;
        private System.Windows.Forms.GroupBox gbHelaMappnamn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbUseFileNames;
        private System.Windows.Forms.CheckBox cbUseFolderNames;
        private System.Windows.Forms.Button btnSaveArtSettings;
        private System.Windows.Forms.CheckBox cbBaraTaxa;
        private System.Windows.Forms.Label lblResultCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbSiffrorFil;
        private System.Windows.Forms.CheckBox cbSpecialFil;
        private System.Windows.Forms.CheckBox cbSiffrorMapp;
        private System.Windows.Forms.CheckBox cbSpecialMapp;
        private System.Windows.Forms.TextBox tbFilingresser;
        private System.Windows.Forms.TextBox tbMappingresser;
        private System.Windows.Forms.ListBox lbTaxar;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tbHelp;
        private System.Windows.Forms.Button btnShowMissingSpecies;
    }
}
