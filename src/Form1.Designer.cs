namespace Bildspel
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnQuit = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnSetDirectoryAsDefault = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnStartScreensaver = new System.Windows.Forms.Button();
            this.cbScreensaver = new System.Windows.Forms.CheckBox();
            this.lblTimeUntilScreensaver = new System.Windows.Forms.Label();
            this.btnOpenImage = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.hjälpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uppdateraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sorteraMappEnligtDatumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGetTaxonomi = new System.Windows.Forms.ToolStripMenuItem();
            this.gåTillInternetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bördsfåvitskoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bördsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nyttSpanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nyttBulkspanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.artfaktaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startsidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bildsökToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fjärilarPåNRMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vilkenArtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsfunktionerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCoordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autostartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerForURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToContextMenuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exporteraBildinfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importeraBildinfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hjälpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tangentgenvägarIBildspelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changlogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kollaEfterUppdateringarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTest = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblUpdates = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(16, 52);
            this.textBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(643, 22);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.AutoSize = true;
            this.btnQuit.Location = new System.Drawing.Point(540, 229);
            this.btnQuit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(119, 31);
            this.btnQuit.TabIndex = 4;
            this.btnQuit.Text = "Avsluta";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.AutoSize = true;
            this.btnOpen.Location = new System.Drawing.Point(540, 81);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(119, 31);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Öppna mapp";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.AutoSize = true;
            this.btnStart.Location = new System.Drawing.Point(395, 229);
            this.btnStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(140, 31);
            this.btnStart.TabIndex = 3;
            this.btnStart.Text = "Starta bildspel";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.AutoSize = true;
            this.btnSettings.Location = new System.Drawing.Point(16, 80);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(112, 31);
            this.btnSettings.TabIndex = 5;
            this.btnSettings.Text = "Inställningar";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnSetDirectoryAsDefault
            // 
            this.btnSetDirectoryAsDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDirectoryAsDefault.AutoSize = true;
            this.btnSetDirectoryAsDefault.Location = new System.Drawing.Point(395, 81);
            this.btnSetDirectoryAsDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetDirectoryAsDefault.Name = "btnSetDirectoryAsDefault";
            this.btnSetDirectoryAsDefault.Size = new System.Drawing.Size(140, 31);
            this.btnSetDirectoryAsDefault.TabIndex = 1;
            this.btnSetDirectoryAsDefault.Text = "Sätt som default";
            this.toolTip1.SetToolTip(this.btnSetDirectoryAsDefault, "Sätter aktuell sökväg som defaultsökväg ");
            this.btnSetDirectoryAsDefault.UseVisualStyleBackColor = true;
            this.btnSetDirectoryAsDefault.Click += new System.EventHandler(this.btnSetDirectoryAsDefault_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.AutoSize = true;
            this.btnContinue.Location = new System.Drawing.Point(252, 229);
            this.btnContinue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(137, 31);
            this.btnContinue.TabIndex = 9;
            this.btnContinue.Text = "Fortsätt bildspel";
            this.toolTip1.SetToolTip(this.btnContinue, "Fortsätter från den senast stängda bilden. ");
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnStartScreensaver
            // 
            this.btnStartScreensaver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartScreensaver.AutoSize = true;
            this.btnStartScreensaver.Location = new System.Drawing.Point(16, 229);
            this.btnStartScreensaver.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStartScreensaver.Name = "btnStartScreensaver";
            this.btnStartScreensaver.Size = new System.Drawing.Size(176, 31);
            this.btnStartScreensaver.TabIndex = 12;
            this.btnStartScreensaver.Text = "Starta skärmsläckare";
            this.toolTip1.SetToolTip(this.btnStartScreensaver, "Skärmsläckare är ett bildspel per skärm, med automatisk bläddring och slumpmäsig b" +
        "ildordning.");
            this.btnStartScreensaver.UseVisualStyleBackColor = true;
            // 
            // cbScreensaver
            // 
            this.cbScreensaver.AutoSize = true;
            this.cbScreensaver.Location = new System.Drawing.Point(16, 122);
            this.cbScreensaver.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbScreensaver.Name = "cbScreensaver";
            this.cbScreensaver.Size = new System.Drawing.Size(196, 20);
            this.cbScreensaver.TabIndex = 6;
            this.cbScreensaver.Text = "Använd som skärmsläckare";
            this.cbScreensaver.UseVisualStyleBackColor = true;
            this.cbScreensaver.CheckedChanged += new System.EventHandler(this.cbScreensaver_CheckedChanged);
            // 
            // lblTimeUntilScreensaver
            // 
            this.lblTimeUntilScreensaver.AutoSize = true;
            this.lblTimeUntilScreensaver.Location = new System.Drawing.Point(13, 145);
            this.lblTimeUntilScreensaver.Name = "lblTimeUntilScreensaver";
            this.lblTimeUntilScreensaver.Size = new System.Drawing.Size(11, 16);
            this.lblTimeUntilScreensaver.TabIndex = 7;
            this.lblTimeUntilScreensaver.Text = "-";
            this.lblTimeUntilScreensaver.Visible = false;
            // 
            // btnOpenImage
            // 
            this.btnOpenImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenImage.AutoSize = true;
            this.btnOpenImage.Location = new System.Drawing.Point(540, 117);
            this.btnOpenImage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenImage.Name = "btnOpenImage";
            this.btnOpenImage.Size = new System.Drawing.Size(119, 31);
            this.btnOpenImage.TabIndex = 8;
            this.btnOpenImage.Text = "Öppna bild";
            this.btnOpenImage.UseVisualStyleBackColor = true;
            this.btnOpenImage.Click += new System.EventHandler(this.btnOpenImage_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hjälpToolStripMenuItem,
            this.gåTillInternetToolStripMenuItem,
            this.windowsfunktionerToolStripMenuItem,
            this.hjälpToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(671, 28);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // hjälpToolStripMenuItem
            // 
            this.hjälpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uppdateraToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.openLogToolStripMenuItem,
            this.sorteraMappEnligtDatumToolStripMenuItem,
            this.tsmGetTaxonomi});
            this.hjälpToolStripMenuItem.Name = "hjälpToolStripMenuItem";
            this.hjälpToolStripMenuItem.Size = new System.Drawing.Size(56, 24);
            this.hjälpToolStripMenuItem.Text = "Arkiv";
            // 
            // uppdateraToolStripMenuItem
            // 
            this.uppdateraToolStripMenuItem.Name = "uppdateraToolStripMenuItem";
            this.uppdateraToolStripMenuItem.Size = new System.Drawing.Size(376, 26);
            this.uppdateraToolStripMenuItem.Text = "Uppdatera";
            this.uppdateraToolStripMenuItem.Click += new System.EventHandler(this.uppdateraToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(376, 26);
            this.settingsToolStripMenuItem.Text = "Inställningar";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // openLogToolStripMenuItem
            // 
            this.openLogToolStripMenuItem.Name = "openLogToolStripMenuItem";
            this.openLogToolStripMenuItem.Size = new System.Drawing.Size(376, 26);
            this.openLogToolStripMenuItem.Text = "Öppna loggfil";
            this.openLogToolStripMenuItem.Click += new System.EventHandler(this.openLogToolStripMenuItem_Click);
            // 
            // sorteraMappEnligtDatumToolStripMenuItem
            // 
            this.sorteraMappEnligtDatumToolStripMenuItem.Name = "sorteraMappEnligtDatumToolStripMenuItem";
            this.sorteraMappEnligtDatumToolStripMenuItem.Size = new System.Drawing.Size(376, 26);
            this.sorteraMappEnligtDatumToolStripMenuItem.Text = "Sortera mapp till nya mappar enligt datum";
            this.sorteraMappEnligtDatumToolStripMenuItem.Click += new System.EventHandler(this.sorteraMappEnligtDatumToolStripMenuItem_Click);
            // 
            // tsmGetTaxonomi
            // 
            this.tsmGetTaxonomi.Name = "tsmGetTaxonomi";
            this.tsmGetTaxonomi.Size = new System.Drawing.Size(376, 26);
            this.tsmGetTaxonomi.Text = "Hämta taxonomi";
            this.tsmGetTaxonomi.Click += new System.EventHandler(this.tsmGetTaxonomi_Click);
            // 
            // gåTillInternetToolStripMenuItem
            // 
            this.gåTillInternetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bördsfåvitskoToolStripMenuItem,
            this.artfaktaToolStripMenuItem,
            this.fjärilarPåNRMToolStripMenuItem,
            this.vilkenArtToolStripMenuItem});
            this.gåTillInternetToolStripMenuItem.Name = "gåTillInternetToolStripMenuItem";
            this.gåTillInternetToolStripMenuItem.Size = new System.Drawing.Size(117, 24);
            this.gåTillInternetToolStripMenuItem.Text = "Gå till internet";
            // 
            // bördsfåvitskoToolStripMenuItem
            // 
            this.bördsfåvitskoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bördsToolStripMenuItem,
            this.nyttSpanToolStripMenuItem,
            this.nyttBulkspanToolStripMenuItem});
            this.bördsfåvitskoToolStripMenuItem.Name = "bördsfåvitskoToolStripMenuItem";
            this.bördsfåvitskoToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.bördsfåvitskoToolStripMenuItem.Text = "Sightings.example";
            // 
            // bördsToolStripMenuItem
            // 
            this.bördsToolStripMenuItem.Name = "bördsToolStripMenuItem";
            this.bördsToolStripMenuItem.Size = new System.Drawing.Size(183, 26);
            this.bördsToolStripMenuItem.Text = "Börds";
            this.bördsToolStripMenuItem.Click += new System.EventHandler(this.bördsfåvitskoToolStripMenuItem_Click);
            // 
            // nyttSpanToolStripMenuItem
            // 
            this.nyttSpanToolStripMenuItem.Name = "nyttSpanToolStripMenuItem";
            this.nyttSpanToolStripMenuItem.Size = new System.Drawing.Size(183, 26);
            this.nyttSpanToolStripMenuItem.Text = "Nytt span";
            this.nyttSpanToolStripMenuItem.Click += new System.EventHandler(this.nyttSpanToolStripMenuItem_Click);
            // 
            // nyttBulkspanToolStripMenuItem
            // 
            this.nyttBulkspanToolStripMenuItem.Name = "nyttBulkspanToolStripMenuItem";
            this.nyttBulkspanToolStripMenuItem.Size = new System.Drawing.Size(183, 26);
            this.nyttBulkspanToolStripMenuItem.Text = "Nytt bulkspan";
            this.nyttBulkspanToolStripMenuItem.Click += new System.EventHandler(this.nyttBulkspanToolStripMenuItem_Click);
            // 
            // artfaktaToolStripMenuItem
            // 
            this.artfaktaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startsidaToolStripMenuItem,
            this.bildsökToolStripMenuItem});
            this.artfaktaToolStripMenuItem.Name = "artfaktaToolStripMenuItem";
            this.artfaktaToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.artfaktaToolStripMenuItem.Text = "Artfakta";
            // 
            // startsidaToolStripMenuItem
            // 
            this.startsidaToolStripMenuItem.Name = "startsidaToolStripMenuItem";
            this.startsidaToolStripMenuItem.Size = new System.Drawing.Size(150, 26);
            this.startsidaToolStripMenuItem.Text = "Startsida";
            this.startsidaToolStripMenuItem.Click += new System.EventHandler(this.artfaktaToolStripMenuItem_Click);
            // 
            // bildsökToolStripMenuItem
            // 
            this.bildsökToolStripMenuItem.Name = "bildsökToolStripMenuItem";
            this.bildsökToolStripMenuItem.Size = new System.Drawing.Size(150, 26);
            this.bildsökToolStripMenuItem.Text = "Bildsök";
            this.bildsökToolStripMenuItem.Click += new System.EventHandler(this.bildsökToolStripMenuItem_Click);
            // 
            // fjärilarPåNRMToolStripMenuItem
            // 
            this.fjärilarPåNRMToolStripMenuItem.Name = "fjärilarPåNRMToolStripMenuItem";
            this.fjärilarPåNRMToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.fjärilarPåNRMToolStripMenuItem.Text = "Fjärilar på NRM";
            this.fjärilarPåNRMToolStripMenuItem.Click += new System.EventHandler(this.fjärilarPåNRMToolStripMenuItem_Click);
            // 
            // vilkenArtToolStripMenuItem
            // 
            this.vilkenArtToolStripMenuItem.Name = "vilkenArtToolStripMenuItem";
            this.vilkenArtToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.vilkenArtToolStripMenuItem.Text = "VilkenArt";
            this.vilkenArtToolStripMenuItem.Click += new System.EventHandler(this.vilkenArtToolStripMenuItem_Click);
            // 
            // windowsfunktionerToolStripMenuItem
            // 
            this.windowsfunktionerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCoordsToolStripMenuItem,
            this.autostartToolStripMenuItem,
            this.registerForURLToolStripMenuItem,
            this.addToContextMenuesToolStripMenuItem,
            this.exporteraBildinfoToolStripMenuItem,
            this.importeraBildinfoToolStripMenuItem});
            this.windowsfunktionerToolStripMenuItem.Name = "windowsfunktionerToolStripMenuItem";
            this.windowsfunktionerToolStripMenuItem.Size = new System.Drawing.Size(151, 24);
            this.windowsfunktionerToolStripMenuItem.Text = "Windowsfunktioner";
            // 
            // saveCoordsToolStripMenuItem
            // 
            this.saveCoordsToolStripMenuItem.Name = "saveCoordsToolStripMenuItem";
            this.saveCoordsToolStripMenuItem.Size = new System.Drawing.Size(588, 26);
            this.saveCoordsToolStripMenuItem.Text = "Spara aktuella koordinater för detta fönster";
            this.saveCoordsToolStripMenuItem.Click += new System.EventHandler(this.saveCoordsToolStripMenuItem_Click);
            // 
            // autostartToolStripMenuItem
            // 
            this.autostartToolStripMenuItem.Name = "autostartToolStripMenuItem";
            this.autostartToolStripMenuItem.Size = new System.Drawing.Size(588, 26);
            this.autostartToolStripMenuItem.Text = "Lägg till i autostart (kräver administratörsrättigheter)";
            this.autostartToolStripMenuItem.Click += new System.EventHandler(this.autostartToolStripMenuItem_Click);
            // 
            // registerForURLToolStripMenuItem
            // 
            this.registerForURLToolStripMenuItem.Name = "registerForURLToolStripMenuItem";
            this.registerForURLToolStripMenuItem.Size = new System.Drawing.Size(588, 26);
            this.registerForURLToolStripMenuItem.Text = "Registrera för att ta emot Bildspel:-URLer (kräver administratörsrättigheter)";
            this.registerForURLToolStripMenuItem.Click += new System.EventHandler(this.registerForURLToolStripMenuItem_Click);
            // 
            // addToContextMenuesToolStripMenuItem
            // 
            this.addToContextMenuesToolStripMenuItem.Name = "addToContextMenuesToolStripMenuItem";
            this.addToContextMenuesToolStripMenuItem.Size = new System.Drawing.Size(588, 26);
            this.addToContextMenuesToolStripMenuItem.Text = "Lägg till i högerklicksmenyer";
            this.addToContextMenuesToolStripMenuItem.Click += new System.EventHandler(this.addToContextMenuesToolStripMenuItem_Click);
            // 
            // exporteraBildinfoToolStripMenuItem
            // 
            this.exporteraBildinfoToolStripMenuItem.Name = "exporteraBildinfoToolStripMenuItem";
            this.exporteraBildinfoToolStripMenuItem.Size = new System.Drawing.Size(588, 26);
            this.exporteraBildinfoToolStripMenuItem.Text = "Exportera bildinfo";
            this.exporteraBildinfoToolStripMenuItem.ToolTipText = "Skapar en .reg-fil med all egeninskriven bildinformation som sparats, att använda" +
    "s exempelvis som säkerhetskopia eller vid datorbyte.";
            this.exporteraBildinfoToolStripMenuItem.Click += new System.EventHandler(this.exporteraBildinfoToolStripMenuItem_Click);
            // 
            // importeraBildinfoToolStripMenuItem
            // 
            this.importeraBildinfoToolStripMenuItem.Name = "importeraBildinfoToolStripMenuItem";
            this.importeraBildinfoToolStripMenuItem.Size = new System.Drawing.Size(588, 26);
            this.importeraBildinfoToolStripMenuItem.Text = "Importera bildinfo";
            this.importeraBildinfoToolStripMenuItem.ToolTipText = "Importerar en .reg-fil med egeninskriven bildinformation (exempelvis skapad genom" +
    " exportfunktionen). Ger möjlighet att se om det finns krockar, så att ingen info" +
    "rmation skrivs över.";
            this.importeraBildinfoToolStripMenuItem.Visible = true;
            this.importeraBildinfoToolStripMenuItem.Click += new System.EventHandler(this.importeraBildinfoToolStripMenuItem_Click);
            // 
            // hjälpToolStripMenuItem1
            // 
            this.hjälpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tangentgenvägarIBildspelToolStripMenuItem,
            this.changlogToolStripMenuItem,
            this.kollaEfterUppdateringarToolStripMenuItem});
            this.hjälpToolStripMenuItem1.Name = "hjälpToolStripMenuItem1";
            this.hjälpToolStripMenuItem1.Size = new System.Drawing.Size(59, 24);
            this.hjälpToolStripMenuItem1.Text = "Hjälp";
            // 
            // tangentgenvägarIBildspelToolStripMenuItem
            // 
            this.tangentgenvägarIBildspelToolStripMenuItem.Name = "tangentgenvägarIBildspelToolStripMenuItem";
            this.tangentgenvägarIBildspelToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.tangentgenvägarIBildspelToolStripMenuItem.Text = "Tangentgenvägar i bildspel";
            this.tangentgenvägarIBildspelToolStripMenuItem.Click += new System.EventHandler(this.tangentgenvägarIBildspelToolStripMenuItem_Click);
            // 
            // changlogToolStripMenuItem
            // 
            this.changlogToolStripMenuItem.Name = "changlogToolStripMenuItem";
            this.changlogToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.changlogToolStripMenuItem.Text = "Changelog";
            this.changlogToolStripMenuItem.Click += new System.EventHandler(this.changlogToolStripMenuItem_Click);
            // 
            // kollaEfterUppdateringarToolStripMenuItem
            // 
            this.kollaEfterUppdateringarToolStripMenuItem.Name = "kollaEfterUppdateringarToolStripMenuItem";
            this.kollaEfterUppdateringarToolStripMenuItem.Size = new System.Drawing.Size(271, 26);
            this.kollaEfterUppdateringarToolStripMenuItem.Text = "Kolla efter uppdateringar";
            this.kollaEfterUppdateringarToolStripMenuItem.Click += new System.EventHandler(this.kollaEfterUppdateringarToolStripMenuItem_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(313, 82);
            this.btnTest.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 30);
            this.btnTest.TabIndex = 11;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Bildspel/skärmsläckare";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.AutoSize = true;
            this.btnSearch.Location = new System.Drawing.Point(541, 153);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(119, 31);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Text = "Sök";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblUpdates
            // 
            this.lblUpdates.AutoSize = true;
            this.lblUpdates.ForeColor = System.Drawing.Color.Maroon;
            this.lblUpdates.Location = new System.Drawing.Point(17, 186);
            this.lblUpdates.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUpdates.Name = "lblUpdates";
            this.lblUpdates.Size = new System.Drawing.Size(344, 16);
            this.lblUpdates.TabIndex = 14;
            this.lblUpdates.Text = "Uppdatering tillgänglig: Bildspel 18.0.0.1 går att ladda ner";
            this.lblUpdates.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 271);
            this.Controls.Add(this.lblUpdates);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnStartScreensaver);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnOpenImage);
            this.Controls.Add(this.lblTimeUntilScreensaver);
            this.Controls.Add(this.cbScreensaver);
            this.Controls.Add(this.btnSetDirectoryAsDefault);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.menuStrip1);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Bildspel";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnSetDirectoryAsDefault;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbScreensaver;
        private System.Windows.Forms.Label lblTimeUntilScreensaver;
        private System.Windows.Forms.Button btnOpenImage;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem hjälpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uppdateraToolStripMenuItem;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Button btnStartScreensaver;
        private System.Windows.Forms.ToolStripMenuItem hjälpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tangentgenvägarIBildspelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changlogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gåTillInternetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bördsfåvitskoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem artfaktaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bildsökToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nyttSpanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nyttBulkspanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sorteraMappEnligtDatumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bördsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startsidaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsfunktionerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCoordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autostartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerForURLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToContextMenuesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kollaEfterUppdateringarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fjärilarPåNRMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vilkenArtToolStripMenuItem;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolStripMenuItem exporteraBildinfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmGetTaxonomi;
        private System.Windows.Forms.Label lblUpdates;
        private System.Windows.Forms.ToolStripMenuItem importeraBildinfoToolStripMenuItem;
    }
}
