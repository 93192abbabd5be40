/*
 * Copies settings between the static Conf class and this window's controls: the constructor sizes
 * the window and calls Init to fill the controls from Conf, and btnSave_Click parses them back
 * into Conf, announces the change, writes the config and closes. Apart from the defaults button,
 * only saving changes Conf. The defaults button snapshots Conf's static non-public fields by
 * reflection, applies the defaults and re-runs Init. A FormClosed handler puts the snapshot back,
 * and saving nulls the snapshot first so saved values are kept. The metadata check boxes are built
 * in pMetadata on the first Init and reused after that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Bildspel {
    public partial class FrmSettings : Form {
        /// <summary>
        /// -1 means "no position given", and both coordinates must be given: (100, -1) keeps the
        /// default start position, while (100, 200) places the window at that desktop point.
        /// </summary>
        public FrmSettings(int x = -1, int y = -1) {
            if ((x != -1) && (y != -1)) {
                StartPosition = FormStartPosition.Manual;
                this.SetDesktopLocation(x, y);
            }
            this.InitializeComponent();
            // remove resizing / zooming of form
            MinimumSize = this.Size;
            MaximumSize = this.Size;

            // Populate controls from conf file
            Init();
        }
        /// <summary>
        /// Runs from the constructor and again after "Återställ standard", so each step must also
        /// work when the controls already hold values.
        /// </summary>
        private void Init() {
            // Initialises data and controls for this form
            this.tbInterval.Text = Conf.interval.ToString();
            this.tbIntervalChange.Text = Conf.intervalChangeSize.ToString();

            // One file type per line; btnSave_Click reads them back line by line.
            this.tbImageTypes.Lines = Conf.imageTypes.ToArray();

            this.cbRandomOrder.Checked = Conf.showRandomOrder;
            this.cbShowFromSubFolders.Checked = Conf.showFromSubFolders;
            this.cbBeginCarousel.Checked = Conf.beginCarouselAutomatically;

            this.tbZoomStepSize.Text = Conf.zoomStepCount.ToString();
            this.tbMaxZoom.Text = Conf.maxZoomPercent.ToString();
            this.tbAntalPanoreringssteg.Text = Conf.antalPanoreringssteg.ToString();
            this.cbRememberZoom.Checked = Conf.rememberZoom;
            this.CbRememberPanorering.Checked = Conf.rememberPanorering;
            this.cbSkipHistoryAlways.Checked = Conf.getNewImageWhenForwardInHistory;
            this.cbSkipHistoryRandom.Checked = Conf.getNewImageWhenForwardInHistory_OnlyRandom;

            this.cbShowInfoOnBild.Checked = Conf.showInfoOnBild;
            this.cbFullscreen.Checked = Conf.fullscreen;

            this.cbUseScreensaver.Checked = Conf.useScreensaver;
            this.tbScreensaverDelay.Text = Conf.screensaverDelay.ToString();

            this.cbCloseForm1OnEscape.Checked = Conf.closeForm1OnEscapeBild;
            this.cbZoomTowardsMouse.Checked = Conf.zoomTowardsMouse;

            this.cbShowForm1InSystemTray.Checked = Conf.showForm1InSystemTray;
            this.cbShowForm1InTaskbar.Checked = Conf.showForm1InTaskbar;
            this.cbScreensaverOnAllScreens.Checked = Conf.screensaverOnAllScreens;
            this.cbKeepScreenActive.Checked = Conf.keepScreenActive;
            this.cbDifferentImagesOnScreens.Checked = Conf.showDifferentImagesOnDifferentScreens;
            this.cbDoNotCloseForm1OnEscape.Checked = Conf.neverCloseForm1OnEscape;

            this.cbCreateLogfile.Checked = Conf.createLogfile;
            this.tbLogpath.Text = Conf.logPath;

            this.cbShowUserInfoOnImage.Checked = Conf.showUserInfoOnImage;

            this.cbCheckForUpdatesOnStart.Checked = Conf.checkForUpdatesOnStart;

            #region Lista metadatafält som ska visas i shortinfo

            // Top position of the next metadata check box inside the scrolling panel.
            int y_pos = 0;
            // After "Återställ standard" the check boxes are there already and only show the values.
            foreach (CheckBox cb in this.pMetadata.Controls)
                cb.Checked = Conf.thingsToShowInShortInfo.Contains(cb.Text);
            // Loopa igenom metadatafälten och visa en kryssruta för varje
            if (this.pMetadata.Controls.Count == 0)
            foreach (String metadataString in Conf.metadatanamn) {
                // Boxes are stacked with no gap: if each is 17 pixels high, they get tops 0, 17,
                // 34 and so on. The box text is the metadata name, which btnSave_Click stores in
                // thingsToShowInShortInfo.
                CheckBox cb = new CheckBox { Text = metadataString, Checked = Conf.thingsToShowInShortInfo.Contains(metadataString), AutoSize = true, Left = 7, Top = y_pos};
                this.pMetadata.Controls.Add(cb);
                y_pos += cb.Height;
            }
            #endregion

            // Each Init call adds this handler again; the handler only sets Handled, so extra
            // subscriptions change nothing.
            this.KeyUp += FrmSettings_KeyUp;

        }


        private void FrmSettings_KeyUp(object sender, KeyEventArgs e) {
            // Every key release in this window is marked as handled.
            e.Handled = true;
        }

        private void btnSave_Click(object sender, EventArgs e) {
            // Save settings from form to file and global vars

            #region Interval
            int res = 0;
            // res is reused for every number; when parsing fails, the Conf value is left as it
            // was. For example, "abc" keeps the old interval, while "-5" or "0" is stored as is.
            if (int.TryParse(this.tbInterval.Text, out res))
                Conf.interval = res;

            if (int.TryParse(this.tbIntervalChange.Text, out res))
                Conf.intervalChangeSize = res;
            #endregion

            #region Filtyper
            // Blank lines are dropped, so the lines "jpg", "", "png" give the list [jpg, png].
            Conf.imageTypes = this.tbImageTypes.Lines.Where(x => x != "" && x != null).ToList();
            #endregion

            Conf.showRandomOrder = this.cbRandomOrder.Checked;
            Conf.showFromSubFolders = this.cbShowFromSubFolders.Checked;
            Conf.beginCarouselAutomatically = this.cbBeginCarousel.Checked;

            #region Zoomsteg, max zoom
            if (int.TryParse(this.tbZoomStepSize.Text, out res)) {
                Conf.zoomStepCount = res;
            }
            if (int.TryParse(this.tbMaxZoom.Text, out res)) {
                Conf.maxZoomPercent = res;
            }
            if (int.TryParse(this.tbAntalPanoreringssteg.Text, out res)) {
                Conf.antalPanoreringssteg = res;
            }
            #endregion

            Conf.rememberZoom = cbRememberZoom.Checked;
            Conf.rememberPanorering = CbRememberPanorering.Checked;
            Conf.getNewImageWhenForwardInHistory = cbSkipHistoryAlways.Checked;
            Conf.getNewImageWhenForwardInHistory_OnlyRandom = cbSkipHistoryRandom.Checked;

            Conf.showInfoOnBild = this.cbShowInfoOnBild.Checked;
            Conf.fullscreen = this.cbFullscreen.Checked;

            Conf.useScreensaver = cbUseScreensaver.Checked;
            if (int.TryParse(this.tbScreensaverDelay.Text, out res)) {
                Conf.screensaverDelay = res;
            }

            #region Metadata som ska visas i shortinfo
            // The list is cleared only when there are boxes to rebuild it from. With an empty
            // panel, the stored selection survives. Otherwise the list is rebuilt in panel order
            // from the checked boxes.
            if (this.pMetadata.Controls.Count > 0)
                Conf.thingsToShowInShortInfo.Clear();
            foreach (Control c in this.pMetadata.Controls) {
                if (c is CheckBox) {
                    var cb = c as CheckBox;
                    if (cb.Checked == true)
                        Conf.thingsToShowInShortInfo.Add(cb.Text);
                }
            }
            #endregion

            Conf.closeForm1OnEscapeBild = this.cbCloseForm1OnEscape.Checked;
            Conf.zoomTowardsMouse = this.cbZoomTowardsMouse.Checked;
            Conf.showForm1InTaskbar = this.cbShowForm1InTaskbar.Checked;
            Conf.showForm1InSystemTray = this.cbShowForm1InSystemTray.Checked;
            Conf.screensaverOnAllScreens = this.cbScreensaverOnAllScreens.Checked;
            Conf.keepScreenActive = this.cbKeepScreenActive.Checked;
            Conf.showDifferentImagesOnDifferentScreens = this.cbDifferentImagesOnScreens.Checked;
            Conf.neverCloseForm1OnEscape = this.cbDoNotCloseForm1OnEscape.Checked;

            Conf.createLogfile = this.cbCreateLogfile.Checked;
            Conf.logPath = this.tbLogpath.Text;

            Conf.showUserInfoOnImage = this.cbShowUserInfoOnImage.Checked;

            Conf.checkForUpdatesOnStart = this.cbCheckForUpdatesOnStart.Checked;

            // Form1.RaiseConfChanged is called while Conf already holds the new values and before
            // they are written to file.
            Form1.RaiseConfChanged();
            Conf.WriteConfig();
            // Without this, the FormClosed handler added by btnRestoreDefaullt_Click would write
            // the pre-default values back over the values just saved.
            this.confBeforeDefaults = null;
            this.Close();
        }

        /// <summary>
        /// Closing fires the FormClosed handler, if there is one, which restores the values from
        /// before "Återställ standard". Otherwise Conf was never changed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // Cancel, close form but do not save
            this.Close();
        }

        /// <summary>
        /// Conf's values from before "Återställ standard", put back unless the window is saved.
        /// </summary>
        private Dictionary<FieldInfo, object> confBeforeDefaults;

        /// <summary>
        /// Shows the default values; like every other change here they are kept only by "Spara".
        /// </summary>
        private void btnRestoreDefaullt_Click(object sender, EventArgs e) {
            // The snapshot is taken, and the close handler added, only on the first press. Later
            // presses keep the first values, so cancelling returns to the state from before any
            // press. Only static non-public fields that are neither readonly nor const are
            // recorded.
            if (this.confBeforeDefaults == null) {
                this.confBeforeDefaults = typeof(Conf).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
                this.FormClosed += (s, ev) => {
                    if (this.confBeforeDefaults != null)
                        foreach (var field in this.confBeforeDefaults) field.Key.SetValue(null, field.Value);
                };
            }
            // Conf itself now holds the defaults. Init copies them into the controls and updates
            // the existing metadata boxes.
            Conf.SetToDefault();
            Init();
        }

        private void btnSetLogPath_Click(object sender, EventArgs e) {
            using (OpenFileDialog ofd = new OpenFileDialog()) {
                ofd.DefaultExt = ".txt";
                ofd.AddExtension = true;
                // The named file does not have to exist, so a new log file can be chosen. If the
                // typed name has no extension, ".txt" is added.
                ofd.CheckFileExists = false;
                if (ofd.ShowDialog() == DialogResult.OK) {
                    this.tbLogpath.Text = ofd.FileName;
                }
            }
        }

        private void btnSetLogPathToProgramFolder_Click(object sender, EventArgs e) {
            // The path is the application base directory joined directly to "log.txt". Like the
            // browse button, this only fills the box, and Conf.logPath changes on save.
            this.tbLogpath.Text = AppDomain.CurrentDomain.BaseDirectory + "log.txt";
        }

    }
}
