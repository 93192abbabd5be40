namespace Bildspel
{
    partial class FrmSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettings));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbImageTypes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbInterval = new System.Windows.Forms.TextBox();
            this.tbIntervalChange = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnRestoreDefaullt = new System.Windows.Forms.Button();
            this.cbRandomOrder = new System.Windows.Forms.CheckBox();
            this.cbShowFromSubFolders = new System.Windows.Forms.CheckBox();
            this.cbBeginCarousel = new System.Windows.Forms.CheckBox();
            this.tbZoomStepSize = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMaxZoom = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbAntalPanoreringssteg = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbRememberZoom = new System.Windows.Forms.CheckBox();
            this.CbRememberPanorering = new System.Windows.Forms.CheckBox();
            this.cbSkipHistoryAlways = new System.Windows.Forms.CheckBox();
            this.cbSkipHistoryRandom = new System.Windows.Forms.CheckBox();
            this.cbShowInfoOnBild = new System.Windows.Forms.CheckBox();
            this.cbFullscreen = new System.Windows.Forms.CheckBox();
            this.tbScreensaverDelay = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbUseScreensaver = new System.Windows.Forms.CheckBox();
            this.pMetadata = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbCloseForm1OnEscape = new System.Windows.Forms.CheckBox();
            this.cbZoomTowardsMouse = new System.Windows.Forms.CheckBox();
            this.cbShowForm1InTaskbar = new System.Windows.Forms.CheckBox();
            this.cbShowForm1InSystemTray = new System.Windows.Forms.CheckBox();
            this.cbScreensaverOnAllScreens = new System.Windows.Forms.CheckBox();
            this.cbKeepScreenActive = new System.Windows.Forms.CheckBox();
            this.cbDifferentImagesOnScreens = new System.Windows.Forms.CheckBox();
            this.cbDoNotCloseForm1OnEscape = new System.Windows.Forms.CheckBox();
            this.tbLogpath = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbCreateLogfile = new System.Windows.Forms.CheckBox();
            this.btnSetLogPath = new System.Windows.Forms.Button();
            this.btnSetLogPathToProgramFolder = new System.Windows.Forms.Button();
            this.cbShowUserInfoOnImage = new System.Windows.Forms.CheckBox();
            this.cbCheckForUpdatesOnStart = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(828, 487);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(827, 516);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Filtyper";
            // 
            // tbImageTypes
            // 
            this.tbImageTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbImageTypes.Location = new System.Drawing.Point(11, 23);
            this.tbImageTypes.Margin = new System.Windows.Forms.Padding(2);
            this.tbImageTypes.Multiline = true;
            this.tbImageTypes.Name = "tbImageTypes";
            this.tbImageTypes.Size = new System.Drawing.Size(76, 293);
            this.tbImageTypes.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(91, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(138, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Intervall mellan bildbyte [ms]";
            // 
            // tbInterval
            // 
            this.tbInterval.Location = new System.Drawing.Point(93, 24);
            this.tbInterval.Margin = new System.Windows.Forms.Padding(2);
            this.tbInterval.Name = "tbInterval";
            this.tbInterval.Size = new System.Drawing.Size(76, 20);
            this.tbInterval.TabIndex = 5;
            // 
            // tbIntervalChange
            // 
            this.tbIntervalChange.Location = new System.Drawing.Point(93, 60);
            this.tbIntervalChange.Margin = new System.Windows.Forms.Padding(2);
            this.tbIntervalChange.Name = "tbIntervalChange";
            this.tbIntervalChange.Size = new System.Drawing.Size(76, 20);
            this.tbIntervalChange.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(91, 44);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(176, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Intervalländring via piltangenter [ms]";
            // 
            // btnRestoreDefaullt
            // 
            this.btnRestoreDefaullt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestoreDefaullt.AutoSize = true;
            this.btnRestoreDefaullt.Location = new System.Drawing.Point(828, 460);
            this.btnRestoreDefaullt.Margin = new System.Windows.Forms.Padding(2);
            this.btnRestoreDefaullt.Name = "btnRestoreDefaullt";
            this.btnRestoreDefaullt.Size = new System.Drawing.Size(111, 25);
            this.btnRestoreDefaullt.TabIndex = 8;
            this.btnRestoreDefaullt.Text = "Återställ standard";
            this.btnRestoreDefaullt.UseVisualStyleBackColor = true;
            this.btnRestoreDefaullt.Visible = true;
            this.btnRestoreDefaullt.Click += new System.EventHandler(this.btnRestoreDefaullt_Click);
            // 
            // cbRandomOrder
            // 
            this.cbRandomOrder.AutoSize = true;
            this.cbRandomOrder.Location = new System.Drawing.Point(339, 12);
            this.cbRandomOrder.Name = "cbRandomOrder";
            this.cbRandomOrder.Size = new System.Drawing.Size(179, 17);
            this.cbRandomOrder.TabIndex = 9;
            this.cbRandomOrder.Text = "Visa bilder i slumpmässig ordning";
            this.cbRandomOrder.UseVisualStyleBackColor = true;
            // 
            // cbShowFromSubFolders
            // 
            this.cbShowFromSubFolders.AutoSize = true;
            this.cbShowFromSubFolders.Location = new System.Drawing.Point(339, 35);
            this.cbShowFromSubFolders.Name = "cbShowFromSubFolders";
            this.cbShowFromSubFolders.Size = new System.Drawing.Size(160, 17);
            this.cbShowFromSubFolders.TabIndex = 10;
            this.cbShowFromSubFolders.Text = "Visa bilder från undermappar";
            this.cbShowFromSubFolders.UseVisualStyleBackColor = true;
            // 
            // cbBeginCarousel
            // 
            this.cbBeginCarousel.AutoSize = true;
            this.cbBeginCarousel.Location = new System.Drawing.Point(339, 57);
            this.cbBeginCarousel.Name = "cbBeginCarousel";
            this.cbBeginCarousel.Size = new System.Drawing.Size(145, 17);
            this.cbBeginCarousel.TabIndex = 11;
            this.cbBeginCarousel.Text = "Börja bildspel automatiskt";
            this.cbBeginCarousel.UseVisualStyleBackColor = true;
            // 
            // tbZoomStepSize
            // 
            this.tbZoomStepSize.Location = new System.Drawing.Point(93, 96);
            this.tbZoomStepSize.Margin = new System.Windows.Forms.Padding(2);
            this.tbZoomStepSize.Name = "tbZoomStepSize";
            this.tbZoomStepSize.Size = new System.Drawing.Size(76, 20);
            this.tbZoomStepSize.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(91, 80);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Antal zoomsteg";
            // 
            // tbMaxZoom
            // 
            this.tbMaxZoom.Location = new System.Drawing.Point(93, 132);
            this.tbMaxZoom.Margin = new System.Windows.Forms.Padding(2);
            this.tbMaxZoom.Name = "tbMaxZoom";
            this.tbMaxZoom.Size = new System.Drawing.Size(76, 20);
            this.tbMaxZoom.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(91, 117);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Max inzoomning [%]";
            // 
            // tbAntalPanoreringssteg
            // 
            this.tbAntalPanoreringssteg.Location = new System.Drawing.Point(93, 169);
            this.tbAntalPanoreringssteg.Margin = new System.Windows.Forms.Padding(2);
            this.tbAntalPanoreringssteg.Name = "tbAntalPanoreringssteg";
            this.tbAntalPanoreringssteg.Size = new System.Drawing.Size(76, 20);
            this.tbAntalPanoreringssteg.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(91, 154);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(170, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Antal panoreringssteg (per riktning)";
            // 
            // cbRememberZoom
            // 
            this.cbRememberZoom.AutoSize = true;
            this.cbRememberZoom.Location = new System.Drawing.Point(339, 96);
            this.cbRememberZoom.Name = "cbRememberZoom";
            this.cbRememberZoom.Size = new System.Drawing.Size(157, 17);
            this.cbRememberZoom.TabIndex = 18;
            this.cbRememberZoom.Text = "Kom ihåg zoom när bild byts";
            this.cbRememberZoom.UseVisualStyleBackColor = true;
            // 
            // CbRememberPanorering
            // 
            this.CbRememberPanorering.AutoSize = true;
            this.CbRememberPanorering.Location = new System.Drawing.Point(339, 119);
            this.CbRememberPanorering.Name = "CbRememberPanorering";
            this.CbRememberPanorering.Size = new System.Drawing.Size(182, 17);
            this.CbRememberPanorering.TabIndex = 19;
            this.CbRememberPanorering.Text = "Kom ihåg panorering när bild byts";
            this.CbRememberPanorering.UseVisualStyleBackColor = true;
            // 
            // cbSkipHistoryAlways
            // 
            this.cbSkipHistoryAlways.AutoSize = true;
            this.cbSkipHistoryAlways.Location = new System.Drawing.Point(339, 165);
            this.cbSkipHistoryAlways.Name = "cbSkipHistoryAlways";
            this.cbSkipHistoryAlways.Size = new System.Drawing.Size(221, 17);
            this.cbSkipHistoryAlways.TabIndex = 20;
            this.cbSkipHistoryAlways.Text = "Hoppa över visade bilder när går till nästa";
            this.cbSkipHistoryAlways.UseVisualStyleBackColor = true;
            // 
            // cbSkipHistoryRandom
            // 
            this.cbSkipHistoryRandom.AutoSize = true;
            this.cbSkipHistoryRandom.Location = new System.Drawing.Point(339, 188);
            this.cbSkipHistoryRandom.Name = "cbSkipHistoryRandom";
            this.cbSkipHistoryRandom.Size = new System.Drawing.Size(299, 17);
            this.cbSkipHistoryRandom.TabIndex = 21;
            this.cbSkipHistoryRandom.Text = "Hoppa över visade bilder, endast vid slumpmässig ordning";
            this.cbSkipHistoryRandom.UseVisualStyleBackColor = true;
            // 
            // cbShowInfoOnBild
            // 
            this.cbShowInfoOnBild.AutoSize = true;
            this.cbShowInfoOnBild.Location = new System.Drawing.Point(339, 256);
            this.cbShowInfoOnBild.Name = "cbShowInfoOnBild";
            this.cbShowInfoOnBild.Size = new System.Drawing.Size(136, 17);
            this.cbShowInfoOnBild.TabIndex = 22;
            this.cbShowInfoOnBild.Text = "Visa metadata i bildspel";
            this.cbShowInfoOnBild.UseVisualStyleBackColor = true;
            // 
            // cbFullscreen
            // 
            this.cbFullscreen.AutoSize = true;
            this.cbFullscreen.Location = new System.Drawing.Point(339, 279);
            this.cbFullscreen.Name = "cbFullscreen";
            this.cbFullscreen.Size = new System.Drawing.Size(132, 17);
            this.cbFullscreen.TabIndex = 23;
            this.cbFullscreen.Text = "Använd fullskärmsläge";
            this.cbFullscreen.UseVisualStyleBackColor = true;
            // 
            // tbScreensaverDelay
            // 
            this.tbScreensaverDelay.Location = new System.Drawing.Point(93, 208);
            this.tbScreensaverDelay.Margin = new System.Windows.Forms.Padding(2);
            this.tbScreensaverDelay.Name = "tbScreensaverDelay";
            this.tbScreensaverDelay.Size = new System.Drawing.Size(76, 20);
            this.tbScreensaverDelay.TabIndex = 25;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(91, 192);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(179, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Tid innan skärmsläckare startar [min]";
            // 
            // cbUseScreensaver
            // 
            this.cbUseScreensaver.AutoSize = true;
            this.cbUseScreensaver.Location = new System.Drawing.Point(94, 233);
            this.cbUseScreensaver.Name = "cbUseScreensaver";
            this.cbUseScreensaver.Size = new System.Drawing.Size(134, 17);
            this.cbUseScreensaver.TabIndex = 26;
            this.cbUseScreensaver.Text = "Använd skärmsläckare";
            this.cbUseScreensaver.UseVisualStyleBackColor = true;
            // 
            // pMetadata
            // 
            this.pMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pMetadata.AutoScroll = true;
            this.pMetadata.Location = new System.Drawing.Point(751, 37);
            this.pMetadata.Margin = new System.Windows.Forms.Padding(2);
            this.pMetadata.Name = "pMetadata";
            this.pMetadata.Size = new System.Drawing.Size(189, 420);
            this.pMetadata.TabIndex = 27;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(748, 15);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 13);
            this.label8.TabIndex = 28;
            this.label8.Text = "Metadata som visas i bildspel";
            // 
            // cbCloseForm1OnEscape
            // 
            this.cbCloseForm1OnEscape.AutoSize = true;
            this.cbCloseForm1OnEscape.Location = new System.Drawing.Point(339, 302);
            this.cbCloseForm1OnEscape.Name = "cbCloseForm1OnEscape";
            this.cbCloseForm1OnEscape.Size = new System.Drawing.Size(234, 17);
            this.cbCloseForm1OnEscape.TabIndex = 29;
            this.cbCloseForm1OnEscape.Text = "Stäng Bildspel ihop med bild om startat via fil";
            this.cbCloseForm1OnEscape.UseVisualStyleBackColor = true;
            // 
            // cbZoomTowardsMouse
            // 
            this.cbZoomTowardsMouse.AutoSize = true;
            this.cbZoomTowardsMouse.Location = new System.Drawing.Point(339, 142);
            this.cbZoomTowardsMouse.Name = "cbZoomTowardsMouse";
            this.cbZoomTowardsMouse.Size = new System.Drawing.Size(244, 17);
            this.cbZoomTowardsMouse.TabIndex = 30;
            this.cbZoomTowardsMouse.Text = "Panorera bilden mot muspekare vid scrollzoom";
            this.cbZoomTowardsMouse.UseVisualStyleBackColor = true;
            // 
            // cbShowForm1InTaskbar
            // 
            this.cbShowForm1InTaskbar.AutoSize = true;
            this.cbShowForm1InTaskbar.Location = new System.Drawing.Point(339, 365);
            this.cbShowForm1InTaskbar.Name = "cbShowForm1InTaskbar";
            this.cbShowForm1InTaskbar.Size = new System.Drawing.Size(193, 17);
            this.cbShowForm1InTaskbar.TabIndex = 31;
            this.cbShowForm1InTaskbar.Text = "Visa fönster Bildspel i aktivitetsfältet";
            this.cbShowForm1InTaskbar.UseVisualStyleBackColor = true;
            // 
            // cbShowForm1InSystemTray
            // 
            this.cbShowForm1InSystemTray.AutoSize = true;
            this.cbShowForm1InSystemTray.Location = new System.Drawing.Point(339, 388);
            this.cbShowForm1InSystemTray.Name = "cbShowForm1InSystemTray";
            this.cbShowForm1InSystemTray.Size = new System.Drawing.Size(209, 17);
            this.cbShowForm1InSystemTray.TabIndex = 32;
            this.cbShowForm1InSystemTray.Text = "Visa fönster Bildspel i meddelandefältet";
            this.cbShowForm1InSystemTray.UseVisualStyleBackColor = true;
            // 
            // cbScreensaverOnAllScreens
            // 
            this.cbScreensaverOnAllScreens.AutoSize = true;
            this.cbScreensaverOnAllScreens.Location = new System.Drawing.Point(94, 256);
            this.cbScreensaverOnAllScreens.Name = "cbScreensaverOnAllScreens";
            this.cbScreensaverOnAllScreens.Size = new System.Drawing.Size(170, 17);
            this.cbScreensaverOnAllScreens.TabIndex = 33;
            this.cbScreensaverOnAllScreens.Text = "Skärmsläckare på alla skärmar";
            this.cbScreensaverOnAllScreens.UseVisualStyleBackColor = true;
            // 
            // cbKeepScreenActive
            // 
            this.cbKeepScreenActive.AutoSize = true;
            this.cbKeepScreenActive.Location = new System.Drawing.Point(94, 279);
            this.cbKeepScreenActive.Name = "cbKeepScreenActive";
            this.cbKeepScreenActive.Size = new System.Drawing.Size(124, 17);
            this.cbKeepScreenActive.TabIndex = 34;
            this.cbKeepScreenActive.Text = "Släck aldrig skärmen";
            this.cbKeepScreenActive.UseVisualStyleBackColor = true;
            // 
            // cbDifferentImagesOnScreens
            // 
            this.cbDifferentImagesOnScreens.AutoSize = true;
            this.cbDifferentImagesOnScreens.Location = new System.Drawing.Point(94, 299);
            this.cbDifferentImagesOnScreens.Name = "cbDifferentImagesOnScreens";
            this.cbDifferentImagesOnScreens.Size = new System.Drawing.Size(204, 17);
            this.cbDifferentImagesOnScreens.TabIndex = 35;
            this.cbDifferentImagesOnScreens.Text = "Visa olika bilder på alla skärmsläckare";
            this.cbDifferentImagesOnScreens.UseVisualStyleBackColor = true;
            // 
            // cbDoNotCloseForm1OnEscape
            // 
            this.cbDoNotCloseForm1OnEscape.AutoSize = true;
            this.cbDoNotCloseForm1OnEscape.Location = new System.Drawing.Point(339, 325);
            this.cbDoNotCloseForm1OnEscape.Name = "cbDoNotCloseForm1OnEscape";
            this.cbDoNotCloseForm1OnEscape.Size = new System.Drawing.Size(183, 17);
            this.cbDoNotCloseForm1OnEscape.TabIndex = 36;
            this.cbDoNotCloseForm1OnEscape.Text = "Stäng INTE Bildspel med Escape";
            this.cbDoNotCloseForm1OnEscape.UseVisualStyleBackColor = true;
            // 
            // tbLogpath
            // 
            this.tbLogpath.Location = new System.Drawing.Point(12, 488);
            this.tbLogpath.Margin = new System.Windows.Forms.Padding(2);
            this.tbLogpath.Name = "tbLogpath";
            this.tbLogpath.Size = new System.Drawing.Size(536, 20);
            this.tbLogpath.TabIndex = 38;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 473);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "Sökväg till loggfil";
            // 
            // cbCreateLogfile
            // 
            this.cbCreateLogfile.AutoSize = true;
            this.cbCreateLogfile.Location = new System.Drawing.Point(13, 453);
            this.cbCreateLogfile.Name = "cbCreateLogfile";
            this.cbCreateLogfile.Size = new System.Drawing.Size(78, 17);
            this.cbCreateLogfile.TabIndex = 39;
            this.cbCreateLogfile.Text = "Logga till fil";
            this.cbCreateLogfile.UseVisualStyleBackColor = true;
            // 
            // btnSetLogPath
            // 
            this.btnSetLogPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetLogPath.AutoSize = true;
            this.btnSetLogPath.Location = new System.Drawing.Point(11, 512);
            this.btnSetLogPath.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetLogPath.Name = "btnSetLogPath";
            this.btnSetLogPath.Size = new System.Drawing.Size(111, 25);
            this.btnSetLogPath.TabIndex = 40;
            this.btnSetLogPath.Text = "Bläddra till loggfil";
            this.btnSetLogPath.UseVisualStyleBackColor = true;
            this.btnSetLogPath.Click += new System.EventHandler(this.btnSetLogPath_Click);
            // 
            // btnSetLogPathToProgramFolder
            // 
            this.btnSetLogPathToProgramFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetLogPathToProgramFolder.AutoSize = true;
            this.btnSetLogPathToProgramFolder.Location = new System.Drawing.Point(122, 512);
            this.btnSetLogPathToProgramFolder.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetLogPathToProgramFolder.Name = "btnSetLogPathToProgramFolder";
            this.btnSetLogPathToProgramFolder.Size = new System.Drawing.Size(115, 25);
            this.btnSetLogPathToProgramFolder.TabIndex = 41;
            this.btnSetLogPathToProgramFolder.Text = "Sätt till programmapp";
            this.btnSetLogPathToProgramFolder.UseVisualStyleBackColor = true;
            this.btnSetLogPathToProgramFolder.Click += new System.EventHandler(this.btnSetLogPathToProgramFolder_Click);
            // 
            // cbShowUserInfoOnImage
            // 
            this.cbShowUserInfoOnImage.AutoSize = true;
            this.cbShowUserInfoOnImage.Location = new System.Drawing.Point(339, 233);
            this.cbShowUserInfoOnImage.Name = "cbShowUserInfoOnImage";
            this.cbShowUserInfoOnImage.Size = new System.Drawing.Size(224, 17);
            this.cbShowUserInfoOnImage.TabIndex = 42;
            this.cbShowUserInfoOnImage.Text = "Visa användarens bildinformation i bildspel";
            this.cbShowUserInfoOnImage.UseVisualStyleBackColor = true;
            // 
            // cbCheckForUpdatesOnStart
            // 
            this.cbCheckForUpdatesOnStart.AutoSize = true;
            this.cbCheckForUpdatesOnStart.Location = new System.Drawing.Point(339, 422);
            this.cbCheckForUpdatesOnStart.Name = "cbCheckForUpdatesOnStart";
            this.cbCheckForUpdatesOnStart.Size = new System.Drawing.Size(256, 17);
            this.cbCheckForUpdatesOnStart.TabIndex = 43;
            this.cbCheckForUpdatesOnStart.Text = "Kolla automatiskt efter uppdateringar vid uppstart";
            this.cbCheckForUpdatesOnStart.UseVisualStyleBackColor = true;
            // 
            // FrmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 548);
            this.Controls.Add(this.cbCheckForUpdatesOnStart);
            this.Controls.Add(this.cbShowUserInfoOnImage);
            this.Controls.Add(this.btnSetLogPathToProgramFolder);
            this.Controls.Add(this.btnSetLogPath);
            this.Controls.Add(this.cbCreateLogfile);
            this.Controls.Add(this.tbLogpath);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbDoNotCloseForm1OnEscape);
            this.Controls.Add(this.cbDifferentImagesOnScreens);
            this.Controls.Add(this.cbKeepScreenActive);
            this.Controls.Add(this.cbScreensaverOnAllScreens);
            this.Controls.Add(this.cbShowForm1InSystemTray);
            this.Controls.Add(this.cbShowForm1InTaskbar);
            this.Controls.Add(this.cbZoomTowardsMouse);
            this.Controls.Add(this.cbCloseForm1OnEscape);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pMetadata);
            this.Controls.Add(this.cbUseScreensaver);
            this.Controls.Add(this.tbScreensaverDelay);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbFullscreen);
            this.Controls.Add(this.cbShowInfoOnBild);
            this.Controls.Add(this.cbSkipHistoryRandom);
            this.Controls.Add(this.cbSkipHistoryAlways);
            this.Controls.Add(this.CbRememberPanorering);
            this.Controls.Add(this.cbRememberZoom);
            this.Controls.Add(this.tbAntalPanoreringssteg);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbMaxZoom);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbZoomStepSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbBeginCarousel);
            this.Controls.Add(this.cbShowFromSubFolders);
            this.Controls.Add(this.cbRandomOrder);
            this.Controls.Add(this.btnRestoreDefaullt);
            this.Controls.Add(this.tbIntervalChange);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbInterval);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbImageTypes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettings";
            this.Text = "Inställningar";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbImageTypes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbInterval;
        private System.Windows.Forms.TextBox tbIntervalChange;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnRestoreDefaullt;
        private System.Windows.Forms.CheckBox cbRandomOrder;
        private System.Windows.Forms.CheckBox cbShowFromSubFolders;
        private System.Windows.Forms.CheckBox cbBeginCarousel;
        private System.Windows.Forms.TextBox tbZoomStepSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbMaxZoom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbAntalPanoreringssteg;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbRememberZoom;
        private System.Windows.Forms.CheckBox CbRememberPanorering;
        private System.Windows.Forms.CheckBox cbSkipHistoryAlways;
        private System.Windows.Forms.CheckBox cbSkipHistoryRandom;
        private System.Windows.Forms.CheckBox cbShowInfoOnBild;
        private System.Windows.Forms.CheckBox cbFullscreen;
        private System.Windows.Forms.TextBox tbScreensaverDelay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbUseScreensaver;
        private System.Windows.Forms.Panel pMetadata;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbCloseForm1OnEscape;
        private System.Windows.Forms.CheckBox cbZoomTowardsMouse;
        private System.Windows.Forms.CheckBox cbShowForm1InTaskbar;
        private System.Windows.Forms.CheckBox cbShowForm1InSystemTray;
        private System.Windows.Forms.CheckBox cbScreensaverOnAllScreens;
        private System.Windows.Forms.CheckBox cbKeepScreenActive;
        private System.Windows.Forms.CheckBox cbDifferentImagesOnScreens;
        private System.Windows.Forms.CheckBox cbDoNotCloseForm1OnEscape;
        private System.Windows.Forms.TextBox tbLogpath;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbCreateLogfile;
        private System.Windows.Forms.Button btnSetLogPath;
        private System.Windows.Forms.Button btnSetLogPathToProgramFolder;
        private System.Windows.Forms.CheckBox cbShowUserInfoOnImage;
        private System.Windows.Forms.CheckBox cbCheckForUpdatesOnStart;
    }
}
