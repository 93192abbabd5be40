using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;

namespace Bildspel
{
    public partial class Form1 : Form
    {
        private string dir = "";
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Idle seconds from the last timer tick.
        /// </summary>
        uint idleTime = 0;
        /// <summary>
        /// internal static, so the list is shared by every Form1 instance and can be reached from
        /// outside this class.
        /// </summary>
        internal static List<string> images = new List<string>();
        List<Bild> screensavers;
        private static string startUpImagepath;
        private static bool startedwithImage = false;
        internal static bool imageSearchComplete = false;

        /// <summary>
        /// These events are static so other forms can raise them through the Raise methods without
        /// holding a reference to this form.
        /// </summary>
        internal static event EventHandler ConfChanged;
        internal static event EventHandler ScreenSaverClosed;
        internal static event EventHandler ImageReadComplete;

        public Form1()
        {
            Init();
        }

        /// <summary>
        /// path must not be null, since ToLower is called on it. "auto" starts minimized with no
        /// show. A "bildspel:" prefix, in any case, takes a numeric ID. Anything else is treated as
        /// a file or folder and a show is started from it.
        /// </summary>
        public Form1(string path)
        {

            if (File.Exists(path))
                startUpImagepath = path;

            if (path == "auto")
            {
                Init();
                WindowState = FormWindowState.Minimized;
            }
            else if (path.ToLower().Contains("bildspel:"))
            {
                // Example: "Bildspel:42" becomes "42" and gives searchID 42. A non-numeric rest
                // such as "bildspel:abc" falls through to a plain Init.
                if (int.TryParse(path.ToLower().Replace("bildspel:", ""), out int searchID))
                {
                    string imgPath = "";
                    if (!string.IsNullOrEmpty(imgPath))
                    {
                        Conf.directory = Path.GetDirectoryName(imgPath);
                        Init();
                        StartaBildspel(imgPath, false);
                        startedwithImage = true;
                    }
                    else
                    {
                        MessageBox.Show("Det finns ingen bild kopplad till valt span (ID " + searchID.ToString() + ").");
                        Init();
                    }
                }
                else
                    Init();
            }
            else
            {
                // Marking startedwithImage lets BildspelClosing close this whole form with the
                // show when Conf.closeForm1OnEscapeBild is set.
                if (File.Exists(path))
                {
                    Conf.directory = Path.GetDirectoryName(path);
                    startedwithImage = true;
                }
                else if (Directory.Exists(path))
                {
                    Conf.directory = path;
                    startedwithImage = true;
                }
                // Init must run after Conf.directory is set, because it copies Conf.directory into
                // textBox1. It must also run before StartaBildspel, which needs the controls and
                // reads textBox1.Text for a folder.
                Init();
                WindowState = FormWindowState.Minimized;
                StartaBildspel(path);
            }
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor, not this one. The x and
        /// y given here survive only if the saved start coordinates fail the screen-bounds check in
        /// Init, since Init moves the window afterwards.
        /// </summary>
        public Form1(int x = 0, int y = 0)
        {
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(x, y);
            Init();
        }

        private void Init()
        {
            InitializeComponent();
            KeyUp += new KeyEventHandler(Form1_KeyUp);
            // The designer attaches no Click handler to btnStartScreensaver, so it is attached
            // here. Adding one in the designer as well would start the screensaver twice per
            // click.
            btnStartScreensaver.Click += new EventHandler(BtnStartScreensaver_Click);
            // One tick per second matches the whole-second countdown shown in
            // lblTimeUntilScreensaver.
            timer.Interval = 1000;
            timer.Tick += new EventHandler(Timer_CheckForScreensaver);
            // Setting Checked raises cbScreensaver_CheckedChanged when the value changes from the
            // designer's false. That handler is what starts the idle timer and shows the countdown
            // label, so Init has no timer.Start of its own.
            cbScreensaver.Checked = Conf.useScreensaver;
            if (Conf.useScreensaver && Conf.keepScreenActive)
                WinInteractions.KeepScreenActive();
            textBox1.Text = Conf.directory;
            Text = "Bildspel " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            FormClosed += new FormClosedEventHandler(Form1_FormClosed);
            ConfChanged += new EventHandler(Form1_ConfChanged);
            // The handler must be attached before the update-check thread below starts; otherwise
            // a change raised while that check runs would be lost.
            RT.UpdateAvailableChanged += new EventHandler(RT_UpdateAvailableChanged);
            Action act = new Action(() => { GH.CheckForUpdate(out string _); });

            if (Conf.checkForUpdatesOnStart)
            {
                // The check runs on its own thread so a slow network call does not hold up the
                // form's startup. Its result is discarded here.
                Thread update = new Thread(act.Invoke);
                update.Start();
            }

            // KeyPreview is not set, so the form's own KeyDown fires only when no child has focus.
            // Each direct child gets the handler so Escape, Ctrl+F and H work from any of them.
            // Controls nested inside these children are not covered.
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].KeyDown += new KeyEventHandler(Form1_KeyDown);
            }
            // The test button appears only for a Windows user name containing "devuser", compared
            // in lower case.
            if (RT.WindowUser.ToLower().Contains("devuser"))
                btnTest.Visible = true;
            else
                btnTest.Hide();

            // The saved corner is used only when a ClientSize rectangle placed there passes the
            // screen-bounds check. After a display change the window keeps its default position
            // instead.
            if (RT.GetCheckWithinScreenBounds(new Rectangle(new Point(Conf.form1StartCoordinates.X, Conf.form1StartCoordinates.Y), ClientSize)))
            {

                StartPosition = FormStartPosition.Manual;
                SetDesktopLocation(Conf.form1StartCoordinates.X, Conf.form1StartCoordinates.Y);
            }

            notifyIcon1.Visible = Conf.showForm1InSystemTray;
            ShowInTaskbar = Conf.showForm1InTaskbar;
            ContextMenu ctm = new ContextMenu();
            // The tray menu offers restore and exit, so the form can be reached even when it is
            // not shown in the taskbar.
            var mnu = new MenuItem("Visa", (x, y) => WindowState = FormWindowState.Normal);
            ctm.MenuItems.Add(mnu);
            mnu = new MenuItem("Avsluta", (x, y) => Close());
            ctm.MenuItems.Add(mnu);
            notifyIcon1.ContextMenu = ctm;
        }

        private void StartaBildspel(bool asScreensaver = false)
        {
            // The idle timer is stopped first so the next tick cannot call StartaBildspel(true)
            // again while a show is open. BildspelClosing and the screensaver close handlers start
            // it again.
            timer.Stop();
            dir = textBox1.Text;
            if (dir == "")
            {
                return;
            }
            // This replaces the shared static list that all shows read from.
            images = RT.GetAllImages(dir, true);

            if (images == null || images.Count == 0)
                MessageBox.Show("Hittade inga bilder");
            else if (asScreensaver)
            {
                if (Conf.screensaverOnAllScreens)
                {
                    screensavers = new List<Bild>();
                    foreach (Screen screen in Screen.AllScreens)
                    {
                        Bild s = Bild.CreateBild(images, "", screen.Bounds.Left, screen.Bounds.Top, true);
                        screensavers.Add(s);
                        s.Show();
                        // Closing any one screensaver runs Screensaver_FormClosed, which closes
                        // all of them.
                        s.FormClosed += new FormClosedEventHandler(Screensaver_FormClosed);
                    }
                    // When every screen should show the same image, the first screensaver drives
                    // the others through ShowAlsoOn.
                    if (!Conf.showDifferentImagesOnDifferentScreens)
                        foreach (Bild s in screensavers.Skip(1))
                            screensavers[0].ShowAlsoOn(s);
                    // Removing before adding keeps exactly one subscription on this static event,
                    // however many times the multi-screen screensaver is started.
                    ScreenSaverClosed -= Form1_ScreenSaverClosed;
                    ScreenSaverClosed += new EventHandler(Form1_ScreenSaverClosed);
                }
                else
                {
                    // The single screensaver opens at the top-left of the screen this form is on.
                    Bild b = Bild.CreateBild(asScreensaver);
                    b.StartPosition = FormStartPosition.Manual;
                    Screen current = Screen.FromControl(this);
                    b.SetDesktopLocation(current.Bounds.X, current.Bounds.Y);
                    b.Show();
                    b.FormClosing += new FormClosingEventHandler(BildspelClosing);
                    b.Activate();
                }

            }
            else
            {
                // A normal show opens on the same screen as this form.
                Screen cScreen = Screen.FromControl(this);
                Bild b = Bild.CreateBild(textBox1.Text, asScreensaver, false, cScreen.Bounds.X, cScreen.Bounds.Y);
                b.Show();
                b.FormClosing += new FormClosingEventHandler(BildspelClosing);
                b.Activate();
            }
        }

        /// <summary>
        /// Starts a picture in a Bild-form using a path
        /// </summary>
        /// <param name="imagePath">Path to an image or a directory</param>
        /// <param name="continuing">Marks the current image to be the one to start with if not in random order</param>
        private void StartaBildspel(string imagePath, bool continuing = false)
        {
            // For a folder, imagePath is only tested for existence. The list is read from
            // textBox1.Text, so callers must put the folder there first, as the path constructor
            // does through Conf.directory and Init.
            bool isFolder = Directory.Exists(imagePath);
            if ((File.Exists(imagePath) | isFolder))
            {
                timer.Stop();
                // The shared list is emptied before any new window opens, so the old list is never
                // mixed with the new one.
                images.Clear();

                Bild b = null;
                if (!continuing && !isFolder)
                {
                    b = Bild.CreateBild(imagePath);
                    b.Show();
                    b.FormClosing += new FormClosingEventHandler(BildspelClosing);
                    // textBox1 follows the opened image's folder, so a later start or continue
                    // uses that folder.
                    dir = Path.GetDirectoryName(imagePath);
                    textBox1.Text = dir;
                }
                else if (continuing)
                {
                    b = Bild.CreateBild(imagePath, false, continuing);
                    b.Show();
                    b.FormClosing += new FormClosingEventHandler(BildspelClosing);
                    string tempDir = Path.GetDirectoryName(imagePath);
                    // Example: with textBox1 at C:\Foto and subfolders on, an image in
                    // C:\Foto\2024 keeps C:\Foto as the show's folder, so the whole tree is
                    // listed.
                    if (Conf.showFromSubFolders && tempDir.Contains(textBox1.Text))
                        dir = textBox1.Text;
                    else
                        dir = tempDir;
                }
                else
                {
                    dir = textBox1.Text;
                }

                images = RT.GetAllImages(dir, true);
                // For a file, stop when it is not in the reloaded list. A window already opened
                // above stays open.
                if (!isFolder && !images.Contains(imagePath))
                {
                    return;
                }

                if (images.Count == 0)
                    MessageBox.Show("Hittade inga bilder");
                else if (b == null)
                {
                    if (isFolder)
                        b = Bild.CreateBild(false);
                    else
                        b = Bild.CreateBild(imagePath);

                    b.Show();
                    b.FormClosing += new FormClosingEventHandler(BildspelClosing);
                }
            }
        }

        private void FindAllImagesDeprecated(string directory, bool firstCall)
        {
            if (!Directory.Exists(directory))
            {
                MessageBox.Show("Mappen finns inte");
                return;
            }
            var dirs = Directory.GetFileSystemEntries(directory).ToList();
            string dir = "";
            foreach (var d in dirs)
            {
                if (Conf.showFromSubFolders && Directory.Exists(d))
                    FindAllImagesDeprecated(d, false);
                else
                {
                    dir = d.ToLower();
                    for (int i = 0; i < Conf.imageTypes.Count; i++)
                        if (dir.EndsWith(Conf.imageTypes[i].ToLower()))
                            images.Add(d);
                }
            }
            // Only the outermost call has firstCall set, so ImageReadComplete is raised once per
            // search and not once per subfolder.
            if (firstCall)
            {
                imageSearchComplete = true;
                ImageReadComplete?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Closes the whole form when it was started from a file or folder and the setting allows
        /// it. Otherwise it restores the form and resumes idle checking.
        /// </summary>
        internal void BildspelClosing(object sender, EventArgs e)
        {

            if (Conf.closeForm1OnEscapeBild && startedwithImage)
                Close();
            else
            {
                WindowState = FormWindowState.Normal;
                timer.Start();
            }

            // Saved so that btnContinue_Click can restore the same random or ordered mode later.
            Conf.wasLastShowRandom = Conf.showRandomOrder;
        }

        private void Timer_CheckForScreensaver(object sender, EventArgs e)
        {
            // With the screensaver off, the tick returns without touching idleTime or the label.
            if (!Conf.useScreensaver)
                return;

            idleTime = WinInteractions.Screensaver();

            // screensaverDelay is in minutes and idleTime in seconds. Example: a delay of 5 gives
            // 300; at 280 idle seconds the label reads "Tid till skärmsläckare: 20s".
            if (idleTime >= Conf.screensaverDelay * 60)
                StartaBildspel(true);
            lblTimeUntilScreensaver.Text = "Tid till skärmsläckare: " + ((Conf.screensaverDelay * 60) - idleTime).ToString() + "s";
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.RootFolder = Environment.SpecialFolder.Desktop;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    dir = fbd.SelectedPath;
                    textBox1.Text = dir;
                }
            }
        }

        private void btnOpenImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (Directory.Exists(textBox1.Text))
                    ofd.InitialDirectory = textBox1.Text;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string fileName = ofd.FileName;
                    StartaBildspel(fileName);
                }
            }
        }

        internal static void RaiseConfChanged()
        {
            // A new object is passed as sender; handlers must not depend on it.
            ConfChanged?.Invoke(new object(), new EventArgs());
        }
        private void Form1_ConfChanged(object sender, EventArgs e)
        {
            notifyIcon1.Visible = Conf.showForm1InSystemTray;
            ShowInTaskbar = Conf.showForm1InTaskbar;
            // Setting Checked here runs cbScreensaver_CheckedChanged, so a settings change also
            // starts or stops the idle timer.
            cbScreensaver.Checked = Conf.useScreensaver;
        }

        internal static void RaiseScreensaverClosed()
        {
            ScreenSaverClosed?.Invoke(new object(), new EventArgs());
        }

        private void Form1_ScreenSaverClosed(object sender, EventArgs e)
        {
            // The list is cleared once the screensaver is gone, so the next show starts from a
            // fresh read.
            timer.Start();
            images.Clear();
        }

        private void Screensaver_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (Bild s in screensavers)
                s.Close();
            // Idle checking resumes after the screensavers are closed.
            timer.Start();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            StartaBildspel();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The settings window opens 50 px right of and 20 px below this form's corner, the
            // same offset used for search and sorting.
            FrmSettings f_setting = new FrmSettings(this.Left + 50, this.Top + 20);
            f_setting.ShowDialog();
        }

        private void btnSetDirectoryAsDefault_Click(object sender, EventArgs e)
        {
            // The folder is set for this session and also written out, so it becomes the startup
            // folder next time.
            Conf.directory = textBox1.Text;
            Conf.startupDirectory = textBox1.Text;
            Conf.WriteDirectory(Conf.startupDirectory);
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                StartaBildspel();
                // SuppressKeyPress keeps Enter from reaching the single-line box, which would
                // otherwise beep.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer.Stop();
            // Unsubscribing the static event stops it from calling into this closed form.
            ScreenSaverClosed -= Form1_ScreenSaverClosed;
            // The icon is hidden before disposal so it does not stay in the notification area
            // after exit.
            notifyIcon1.Visible = false;
            notifyIcon1.Dispose();
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form unless Conf.neverCloseForm1OnEscape is set.
            if (e.KeyCode == Keys.Escape && !Conf.neverCloseForm1OnEscape)
            {
                Close();
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F && ModifierKeys == Keys.Control)
            {
                Search();
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.H && sender != textBox1)
                FrmMsgBox.ShowHelp();
        }

        private void cbScreensaver_CheckedChanged(object sender, EventArgs e)
        {
            // Conf is written back only on a real change. Init and Form1_ConfChanged set Checked
            // from Conf, and the assignment is skipped for them.
            if (cbScreensaver.Checked != Conf.useScreensaver)
                Conf.useScreensaver = cbScreensaver.Checked;

            if (Conf.useScreensaver)
            {
                timer.Start();
                lblTimeUntilScreensaver.Visible = true;
            }
            else
            {
                timer.Stop();
                lblTimeUntilScreensaver.Visible = false;
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // No image has been shown yet, so there is nothing to continue from.
            if (Conf.lastShownImage == "")
                return;
            // The random mode is restored before the show starts, so the new Bild is created with
            // it.
            Conf.showRandomOrder = Conf.wasLastShowRandom;
            StartaBildspel(Conf.lastShownImage, true);
        }

        private void uppdateraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateBildspel();
        }

        private void tangentgenvägarIBildspelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmMsgBox.ShowHelp();
        }

        private void saveCoordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window's top-left corner is stored; Init applies it at the next start only if it
            // is still within a screen.
            Point p = Location;
            Conf.form1StartCoordinates = p;
            Conf.WriteConfig();
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void autostartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WinInteractions.CreateAutostartShortcut())
                MessageBox.Show("Klart!");
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSettings f_setting = new FrmSettings(this.Left + 50, this.Top + 20);
            f_setting.ShowDialog();
        }

        private void registerForURLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WinInteractions.AddRegistryStartProgramByUrl())
                MessageBox.Show("Klart!");
        }
        
        private void openLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(Conf.logPath))
                RT.Open(Conf.logPath);
        }

        private void BtnStartScreensaver_Click(object sender, EventArgs e)
        {
            StartaBildspel(true);
        }

        private void bördsfåvitskoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RT.Open("https://sightings.example/");
        }

        private void artfaktaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RT.Open("https://artfakta.se");
        }

        private void bildsökToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RT.Open("https://artfakta.se/sok-med-bild");
        }

        private void fjärilarPåNRMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RT.Open("http://www3.nrm.se/en/svenska_fjarilar/svenska_fjarilar.html");
        }

        private void vilkenArtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RT.Open("https://vilkenart.se");
        }

        private void nyttSpanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RT.Open("https://sightings.example/sighting/new");
        }

        private void nyttBulkspanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RT.Open("https://sightings.example/sighting/bulk");
        }

        private void addToContextMenuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WinInteractions.AddToFolderContextMenu();
        }

        private void sorteraMappEnligtDatumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Disposed on leaving the using block, after the modal dialog closes.
            using (FrmSorteraTillDatummappar f_setting = new FrmSorteraTillDatummappar(this.Left + 50, this.Top + 20))
            {
                f_setting.ShowDialog();
            }
        }

        private void kollaEfterUppdateringarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This check runs on the UI thread and blocks the form until it returns.
            var updateExists = GH.CheckForUpdate(out string tagName);
            if (updateExists)
            {
                if (MessageBox.Show("Det finns en uppdatering!\n" +
                                "Din programversion är " + Assembly.GetExecutingAssembly().GetName().Version.ToString()
                                + ", senaste version är " + tagName + ".\n" +
                                "Uppdatera?", "Uppdatering", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    UpdateBildspel();
                }
            }
            else
                MessageBox.Show("Programmet är aktuellt.", "Uppdatering");
        }

        private void UpdateBildspel()
        {
            try
            {
                GH.Update();
            }
            catch (FileNotFoundException ex)
            {
                // The null-conditional with == true lets a missing FileName count as "not ghreg".
                // The name is compared in lower case.
                if (ex.FileName?.ToLower().Contains("ghreg") == true)
                {
                    if (RT.WindowUser.Contains("helperuser"))
                        MessageBox.Show("Du måste ha med dll-filen där du har skrivit halva uppdateringskoden för att uppdatering ska fungera.");
                    else
                        MessageBox.Show("Saknar GHReg.dll för att kunna genomföra uppdateringen. Lägg filen i programmappen och prova igen. Har du tappat bort den så kontakta någon som inte har gjort det.");
                }
                else
                    MessageBox.Show("Uppdatering misslyckades.\n" + ex.Message);
            }
            catch (Exception ex)
            {
                // TargetSite can be null, in which case the last line is empty.
                MessageBox.Show("Uppdatering misslyckades.\n" + ex.Message + "\n" + ex.TargetSite?.ToString());
            }
        }

        private void exporteraBildinfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Spara register-fil";
                sfd.FileName = "Bilddata";
                sfd.AddExtension = true;
                sfd.DefaultExt = ".reg";
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The export runs only when a file name was confirmed; cancelling writes nothing.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    WinInteractions.ExportBilddata(sfd.FileName);
                    MessageBox.Show("Klar!");
                }
            }
        }

        private void importeraBildinfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelperForms.FrmImportRegister.ShowForm();
        }

        private void RT_UpdateAvailableChanged(object sender, EventArgs e)
        {
            //This is on a background thread so we need to invoke
            if (InvokeRequired)
            {
                Action action = () =>
                {
                    SetUpdateText();
                };
                // Invoke blocks the calling thread until SetUpdateText has run on the UI thread.
                Invoke(action);
            }
        }

        private void SetUpdateText()
        {
            //Enable notice
            lblUpdates.Visible = RT.UpdateAvailable;
            lblUpdates.Text = $"Uppdatering tillgänglig: Bildspel {RT.LatestAvailableUpdate} går att ladda ner.";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void tsmGetTaxonomi_Click(object sender, EventArgs e)
        {
            GH.GetTaxafiler();
        }

        private void changlogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s = "";


            // Entries run newest first. Each starts with version, a tab and its date, and ends
            // with a blank line; the last entry has no trailing break.
            s += "2.20.2.0\t2026-06-06\n" +
                 "Kortkommando M öppnar Google Maps om bilder innehåller GPS-information. Tillgänglig GPS-information indikeras via kompassros i övre högra hörnet.\n" +
                 "Låser inte längre sökfönstret under sökning, lagt till möjlighet att avbryta sökningar som tar för lång tid.\n" +
                 "Fixat högerklicksmenyn på artlistor i sökformulär.\n" +
                 "Lagt till gå till första och sista bild i aktuellt bildspel (Shift + pil vänster resp. höger).\n" +
                 "Ändrat så det inte är markerad text i filsökvägen vid Kopiera med Info.\n" +
                 "Kan lista de arter som INTE hittas till en artlista.\n" +
                 "Bugfix: Sökfunktion i bilder med egen data.\n" +
                 "Bugfix: Artlista tar med vetenskapliga namn.\n" +
                 "Bugfix: Artmappar vars namn avslutas med siffror kommer med i artlisteresultat. Siffror visas inte i resultatlista.\n" +
                 "Bugfix: Programmet behöver inte startas om för att ny-nedladdade taxonomier ska läsas in till sökformuläret.\n" +
                 "Bugfix: Zoom med scrollhjul fungerar åter även utan panorering mot muspekaren.\n\n";
            s += "2.20.1.0\t2026-03-03\n" +
                "Kan lista vilka arter från en artlista som inte finns i bildsystemet.\n\n";
            s += "2.20.0.0\t2026-02-07\n" +
                "Kan öppna arter i Artfakta eller VilkenArt om filen (via mapp, filnamn eller bildinfo) har en art kopplad.\n" +
                "Alla genvägar är med i hjälpen.\n" +
                "Lagt till kommando H för öppna hjälp i startfönster och bildvisare.\n" +
                "Bugfix: Om man startat programmet utan att spara en defaultmapp kraschar det inte längre vid andra uppstart.\n" +
                "Bugfix: Det går att bara skriva \"måsten\" i sökningar och ändå få resultat.\n\n";
            s += "2.19.1.0\t2025-10-28\n" +
                "Sortering av mappar kan välja att bara hantera specifika filtyper. Tar då inte bort mappar.\n\n";
            s += "2.19.0.0\t2025-10-20\n" +
                "Nytt sökformulär med möjlighet att lista alla arter som sparats med antingen fil- eller mappnamn enligt definitioner i sökinställningarna.\n" +
                "Möjlighet att automatiskt kolla efter uppdateringar.\n" +
                "Visar en varningstext istället för en dialogruta i bildkopieringsdialogen om man försöker döpa bilden till ett namn det redan finns info knuten till.\n" +
                "Lagt till en knapp \"Autofyll bildnamn\" i \"Kopiera med info\"-fönstret som fyller i det nya bildnamnet utifrån motiv och plats.\n" +
                "Snabbat upp bildsök i egen information.\n" +
                "Snabbat upp inläsning av filer.\n" +
                "Bugfix: Rutan med egen info ligger kvar längst ner på skärmen vid zoom och panorering.\n" +
                "Bugfix: Högerklicksmenyer ska fungera igen.\n" +
                "Bugfix: Att starta ett nytt bildspel från sökfönstret påverkar inte längre bildlistan i andra öppna bildspel.\n\n";
            s += "2.18.0.0\t2025-06-26\n" +
                 "Ctrl+F i sökfönstret sätter markören i sökrutan.\n" +
                 "Kan kopiera bildinfo från en matchande bild (filnamn eller filnamn+datum) i kopiera-fönstret.\n" +
                 "Programmet kan starta direkt i sökfönstret genom att \"search\" skickas som parameter.\n" +
                 "Kan tanka hem och spara förberedda taxa-filer (för framtida visning av artlistor).\n" +
                 "Preview på artlistningsfunktion i sökformuläret.\n" +
                 "Tagit bort dependency till GHReg.dll.\n\n";
            s += "2.17.6.0\t2025-06-08\n" +
                 "Kan visa artlista på pappavis i sökfönster.\n\n";
            s += "2.17.5.0\t2025-01-27\n" +
                "Snyggat till tabordning i \"Kopiera med info\"-fönstret.\n" +
                "Kan flytta bilder med Ctrl + Shift + F.\n\n";
            s += "2.17.4.0\t2025-01-08\n" +
                "Kan exportera egen bildinfo till .reg-fil.\n" +
                "Kopiera med bildinfo sparar bilder med små bokstäver i filändelse.\n" +
                "Kan spara defaultmapp för kopierade bilder.\n\n";
            s += "2.17.3.0\t2024-12-31\n" +
                 "Möjligt att söka i egenskriven bildinfo.\n" +
                 "\r\n" +
                 "Högerklick på filer och mappar i sökresultat för att öppna i utforskaren.\n\n";
            s += "2.17.2.0\t2024-11-27\n" +
                 "Bugfix: Skärmsläckare kan starta mer än en gång per programstart.\n" +
                 "Kan öppna startfönster från bildspel.\n" +
                 "Fönster startar oftare på rätt ställe.\r\n" +
                 "Ctrl + F öppnar Sök från startfönstret också.\n\n";
            s += "2.17.1.0\t2024-11-07\n" +
                "Bildspel startat från startfönster startar på samma skärm som detta.\r\n" +
                "Bugfix: Lagat startkoordinater\r\n" +
                "Bugfix: Om man startar bildspel i mapp från sök börjar bildspelet i den mappen man klickade på, inte den som är överst i listan.\n" +
                "Felmeddelande, troligen, om något blir fel i storteringen \n\t(det verkar vara problem med win 11 (åtminstone?) och sortering av specialmappar men det är nog inte konstigt egentligen...)\n\n";
            s += "2.17.0.0\t2024-10-27\n" +
                 "Bugfix: Zoom to mouse fungerar även med flera skärmar.\n" +
                 "Bugfix: \"Knyt till bild\" i \"Egen bildinfo\"-fönstret ska inte vara icheckad default.\n" +
                 "Bugfix: Bildkopior skriver inte över existerande bildinformation på aktuell nyckel om ingen info fylls i när bilden kopieras.\n" +
                 "Alla fönstar går att stänga med escape.\n" +
                 "Kopiera-fönster kan visa existerande info i eget fönster, kan stängas med escape.\n" +
                 "Att öppna bilder från sökresultat påverkar inte andra bildfönsters fillistor.\n" +
                 "Flerskärmsskärmsläckare agerar helt separat från varandra.\n" +
                 "Lagt till timglas under datumsortering för att indikera att programmet jobbar.\n" +
                 "Bugfix: Lagat så bilder kan öppnas med alla program som föreslås i utforskaren, inte bara windows egna\n\n";
            s += "2.16.1.0\t2024-09-05\n" +
                 "Gjort text i infofönstret mer läsbar, lagt till bildnamn.\n\n";
            s += "2.16.0.0\t2024-08-26\n" +
                 "Förklarande text i sorteringsfönstret.\n" +
                 "Sökfunktion, inklusive \"måsten\"\n" +
                 "Avståndsmätning (Ctrl+klick för avståndspunkter, Shift+klick för ta bort ruta).\n\n";
            s += "2.15.1.0\t2024-08-24\n" +
                 "Lagt till länkar till VilkenArt och fjärilar på naturhistoriska.\n" +
                 "\"Kolla automatiskt efter redan existerande bildinformation på namnet\" är automatiskt ibockad på Kopiera bild.\n" +
                 "Kortkommando \"a\" för öppna bildsök i artportalen och \"v\" för vilkenart från Bild.\n" +
                 "\"Knyt till bildinfo\" är korrekt ibockad vid redigering av bildinfo.\n" +
                 "Bugfix: Växlar numer ordentligt och på rätt sätt mellan bildinfo knutet till bildnamn och bildnamn+datum.\n\n";
            s += "2.15.0.0\t2024-08-05\n" +
                 "Bugfix Registerdata om man sparat med datum först och sedan bockat ur det så tas nu det gamla bort, för att det nya ska kunna visas i bildspelet.\r\n" +
                 "Bugfix: Hanterar flera filer från samma datum med samma namn vid sortering.\r\n" +
                 "Kan sortera på Fotodatum, för ifall man har mycket tid på sig. Sorterar på senast ändrad ifall fotodatum saknas.\r\n" +
                 "Bugfix: Programmet kraschar inte när man stänger en av skärmsläckarna om man har haft på flera skärmar.\r\n" +
                 "Kan pausa en bild i taget om man har skärmsläckare med olika bilder på olika skärmar.\r\n" +
                 "Kan dubbelklicka för att öppna bild från, bläddra i flerskärmsskärmsläckaren.\r\n\n";
            s += "2.14.1.0\t2024-07-22\n" +
                 "Sorteringsfixar. Sparande av inställningar, bugfix.\n\n";
            s += "2.14.0.0\t2024-07-17\n" +
                 "Småfixar.\n" +
                 "Kan sortera på YYYYMM\n" +
                 "Säkert mer.\n\n";
            s += "2.13.2.0\t2024-06-16\n" +
                 "Det går att kolla ifall det finns uppdateringar.\n" +
                 "Snyggat till och byggt ut hur man delar upp en mapp efter datum.\n" +
                 "Sorterat om menyerna i Bildspel.\n" +
                 "Kommer ihåg ifall bildspelsordning var slumpmässig när man väljer Fortsätt.\n\n";
            s += "2.13.0.0\t2024-06-08\n" +
                 "Kan skapa undermappar döpta efter fotodatum för alla filer i en mapp.\n\n";
            s += "2.12.1.0\t2024-06-05\n" +
                 "\"Fortsätt bildspel\" startar med de sparade inställningarna för \"starta bildspel automatiskt\" och \"visa i slumpmässig ordning.\"\n";
            s += "2.12.0.0\t2024-05-24\n" +
                 "\"Fortsätt bildspel\" fungerar även om senast visade bild inte ligger i förvald mapp.\n\n";
            s += "2.11.0.0\t2024-05-09\n" +
                 "Kan lägga till i högerklicksmeny att öppna mappar i bildspel.\n\n";
            s += "2.10.0.0\t2024-05-08\n" +
                 "Kan kopiera egen filinformation till annan bild.\n" +
                 "Länkar till Artfakta och Börds.\n" +
                 "Bugfix: Om panorering inte koms ihåg mellan bilder blir bild centrerad vid byte.\n" +
                 "Bildinformation kan knytas till bara bildnamnet istället för kombinationen bild+datumtid.\n\n";
            s += "2.9.0.0\t2024-04-22\n" +
                 "Kan byta namn på filer via Bildspel, vilket tar med sparad egen bildinformation.\n" +
                 "Kan kopiera bild med bildinformation behållen.\n\n";
            s += "2.8.5.0\t2024-04-19\n" +
                 "Städat.\n" +
                 "Utforskaren öppnas med den bild man var på markerad.\n" +
                 "Kan ta bort registernycklar från bilder.\n\n";
            s += "2.8.4.0\t2024-04-18\n" +
                 "Designfixar på egen bildinfo.\n\n";
            s += "2.8.3.0\t2024-04-17\n" +
                 "Kan toggla egen information i bild med B.\n" +
                 "Kan öppna fönster för redigering av egen bildinformation med Ctrl + B.\n\n";
            s += "2.8.2.0\t2024-04-14\n" +
                 "Kan öppna logfil från programmet.\n" +
                 "Bugfix: Egen bildinfo visades på första bilden oavsett om det var aktiverat eller inte.\n\n";
            s += "2.8.1.0\t2024-04-10\n" +
                 "Bugfix: Bilddata fungerar även om det inte lagts in något tidigare\n\n";
            s += "2.8.0.0\t2024-04-06\n" +
                 "Fix: Lagat ännu mer flimrande.\n" +
                 "Snyggat till bildinformation minus att den inte följer med vid zoom.\n" +
                 "Gjort bildinformation platsoberoende - nyckeln är datum och bildnamn.\n\n";
            s += "2.7.2.0\t2024-04-05\n" +
                 "Bugfix: Lagt tillbaka funktion på menyalternativ Changelog och Visa tangentgenvägar\n" +
                 "Fix: autostartar inte Bild efter uppdatering\n" +
                 "Preview: Kan spara bildinformation i registret + hämta för att visa i redigera-info-fönster och i bild.\n\n";
            s += "2.7.1.0\t2024-03-28\n" +
                 "Fix: Minskat flimrandet på inforuta.\n" +
                 "Bugfix: Bilder återtas i rätt ordning även om de tagits bort samma sekund.\n" +
                 "Bugfix: Sansat men inte stoppat blinkandet vid zoomning.\n\n";
            s += "2.7.0.0\t2024-03-24\n" +
                 "Bugfix: Bild hamnar där den ska när bildspel startas, även om det är via \"Öppna bild\"\n" +
                 "Bugfix: slutar panorera med mushjul när vi nått max inzoomning.\n" +
                 "Lagt upp möjlighet att registrera programmet för att öppna \"bildspel:<ID>\"-urler + strukturerat om menyn lite.\n" +
                 "Bugfix: Det går att bläddra tio bilder i taget framåt igen.\n\n";
            s += "2.6.1.0\t2024-03-21\n" +
                 "Fixat icke-slumpmässig bläddring efter asynkfilinläsningen.\n\n";
            s += "2.6.0.0\t2024-03-20\n" +
                 "Lagat krash om man stänger programmet efter att bara ha visat ny bild, från asynkroniseringen i 2.5.0.0.\n" +
                 "Möjlighet att hindra Bildspel från att stänga med Escape.\n" +
                 "Loggmöjlighet.\n" +
                 "Lagt till contextmenu så det går att avsluta programmet eller få tillbara Bildspel-fönstret genom högerklick på ikonen i meddelandefältet.\n\n";
            s += "2.5.1.0\t2024-03-15\n" +
                 "Fixat minnesläcka i flerskärmsskärmsläckaren.\n\n";
            s += "2.5.0.0\t2024-03-13\n" +
                 "Gjort inläsning av bilder mer asynkron för att undvika extremt långa starttider om programmet startar i mappar med fyra miljarder filer och/ eller undermappar.\n" +
                 "Städat bort fler låsningar av filer som hindrade flytt/borttagning/namnbyte.\n" +
                 "Möjlighet att starta skärmsläckaren manuellt\n" +
                 "Möjlighet att den enklare skärmsläckaren visar olika bilder på alla skärmar.\n" +
                 "Kan lägga till programmet i autostart.\n\n";
            s += "2.4.0.0\t2024-03-06\n" +
                 "Bildspel som skärmsläckare hamnar överst även om det låg bakom andra program när skärmsläckaren startade\n" +
                 "Möjligt att ha huvudfönstret i aktivitetsfältet, systray, inget eller båda. Rekommenderar inte inget, men om man vill...\n" +
                 "Kan spara vart på skärmen huvudfönstret ska öppnas. Övre vänstra hörnet måste vara inom någon skärm för att platsen ska sparas.\n" +
                 "\tOm skärmkonfigurationen ändrats så att sparad plats hamnar utanför skärmen används defaultplacering tills det att ny plats sparas.\n" +
                 "Lagt till möjlighet till enkel skärmsläckare på alla skärmar + tillfällig möjlighet att välja denna eller den vanliga med alla andra funktioner tillgängliga.\n" +
                 "Möjlighet att hindra skärmen från att släckas helt, även utan att skärmsläckaren hinner starta. Kräver omstart av programmet för att ändringar ska träda i kraft.\n\n";
            s += "2.3.7.0\t2024-02-11\n" +
                 "Kan återställa borttagna (i aktuellt bildspel - fungerar inte efter att bilden stängts) bilder med Ctrl + Z.\n\n";
            s += "2.3.6.1\t2024-02-10\n" +
                 "Kan stänga huvudfönster med escape oavsett vilken Control som är markerad.\n" +
                 "Förtydligat felmeddelande om uppdatering misslyckas.\n\n";
            s += "2.3.6.0\t2024-01-22\n" +
                 "Bugfix: Skärmsläckartimer startar även efter att man har öppnat och stängt ett bildspel.\n" +
                 "Städat vilka program som kommer med i \"Öppna med\"\n" +
                 "Knappen \"Öppna bild\" startar öppnafildialogen i den mapp som står i textrutan.\n" +
                 "Bugfix: Senast visade bilden förblir inte låst när bildspelet stängs utan att programmet avslutas.\n" +
                 "Centrering av bild.\n" +
                 "Bugfix: Inforuta i bild ligger kvar på rätt plats när man biter bild i inzoomat läge.\n\n";
            s += "2.3.5.1\t2024-01-15\n" +
                 "Bugfix: Vläddrande och historik vid slump och borttagning av bilder.\n\n";
            s += "2.3.5.0\t2024-01-14\n" +
                 "Bugfix: Kollar om programmet startats via fil innan det stängs av genom bildspelet, istället för att bara sluta.\n" +
                 "Ändrat hanteringen av bildhistorik för att förhoppningsvis lösa pappas mystiska bläddringsproblem.\n" +
                 "Info på bild-panelen flyttar med bilden om man zoomar/panorerar.\n" +
                 "Bild flyttas inte längre kontinuerligt vid panorering med mus för att minska det hysteriska hoppandet.\n" +
                 "Inzoomning med muspekare kan panorera åt det håll man pekar.\n" +
                 "\"Avsluta bildspel\" tillagt i högerklicksmeny i bildspel.\n\n";
            s += "2.3.4.1\t2024-01-13\n" +
                 "Lagat inläsning av config igen.\n\n";
            s += "2.3.4.0\t2024-01-08\n" +
                 "Skapat möjlighet att stänga hela Bildspel ihop med bilden om programmet startats via fil.\n" +
                 "Sett till att nya inställningar får rätt defaultvärden även om man inte vet om dem.\n\n";
            s += "2.3.3.0\t2024-01-04\n" +
                 "Flyttat åtkomst till uppdatering.\n" +
                 "Lagt till hjälpfönster med alla tillgängliga kortkommandon.\n" +
                 "Lagt till synlig changlog.\n\n";
            s += "2.3.2.0\t2024-01-03\n" +
                 "Bugfix: Rotation av bilder fungerar som den ska.\n" +
                 "Bugfix: Det går åter att tabba mellan bildspel och huvudfönster, huvudfönster mimimeras när programmet startas via bild.\n" +
                 "Uppdatering via internet fungerar.\n\n";
            s += "2.3.1.0\t2023-12-31\n" +
                 "Bugfix: Om bildspel startas från en bild i utforskaren börjar det inte längre från början när man visar nästa bild.\n" +
                 "Programversion visas i huvudfönster.\n" +
                 "Senast visade bilden sparas så att bildspel kan återupptas efter omstart av program.\n" +
                 "Bugfix: Det fungerar som det ska att bläddra baklänges oavsett hur programmet startas.\n\n";
            s += "2.3.0.0\t2023-12-17\n" +
                 "Kan stega tio bilder i taget med pil upp/pil ned, om bildspel inte står i slumpmässigt läge. Intervalländring flyttat till Alt+piltangent.\n" +
                 "Möjlighet att starta bildspelet genom att öppna en bild istället för en mapp, för att slippa använda folderbrowser.\n\n";
            s += "2.2.0.0\t2023-12-16\n" +
                 "Bugfix: Bildinfo som visas i bild anpassar sin storlek som den ska.\n" +
                 "Valbart vilken info som ska visas i bild.\n\n";
            s += "2.1.0.0\t2023-12-05\n" +
                 "Kan byta bild med fram-/tillbakaknappar på musen.\n" +
                 "Kan zooma med scrollhjulet.\n" +
                 "Kan panorera, typ, med musen.\n\n";
            s += "2.0.0.0\t2023-11-26\n" +
                 "Möjlighet att visa info på bilder i bildspelet.\n" +
                 "Bugfix: Lagat zoom.\n" +
                 "Möjlihet att växla till/från helskärmsläge.\n" +
                 "Möjlighet att använda Bildspel som skärmsläckare.";
            FrmMsgBox.ShowMsg(s);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            Test();
        }

        private void Test()
        {
        }

        private void Search()
        {
            RT.OpenSearch(this.Left + 50, this.Top + 20);
        }
    }
}
