/*
 * Holds every program setting in static fields and saves them to config.txt, a text file of one
 * key::value pair per line in the application's base directory. Init has two paths: with no file
 * it assigns the private default constants, may ask for a picture folder and creates the file
 * through WriteConfig; with a file it runs ReadConfig, which parses each line into the matching
 * field and falls back to defaults for some missing or unparsable values. WriteConfig replaces the
 * file with the main block and then passes the same file to WriteLastImage (when an image is
 * recorded) and to the four section writers. Each of those re-reads the file, rewrites the lines
 * holding its own keys and appends any keys that are missing. The form start position goes through
 * a screen-bounds check on both get and set, and WriteLog appends text to a log file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Bildspel
{
    /// <summary>
    /// Every member is static, so the whole program shares one copy of each setting; assignments
    /// take effect in memory at once and reach disk only through the Write methods.
    /// </summary>
    internal static class Conf
    {
        #region Variabler

        /// <summary>
        /// Display names of metadata fields. The two default short-info entries, Namn and
        /// Fotodatum, come from this list, but ReadConfig fills thingsToShowInShortInfo with the
        /// comma-separated tokens from the file without checking them against it.
        /// </summary>
        internal static  List<string> metadatanamn = new List<string>() { "Namn", "Storlek", "Senast ändrad", "Skapad den", "Fotodatum", "Kameramodell", "Bildstorlek", "Kameratillverkare", "Mapp", "Sökväg",  "Exponeringsbias", "Exponeringstid", "Bländartal", "Blixt", "Brännvidd", "ISO-hastighet", "Orientering", "Programläge", "Vitbalans" };
        /// <summary>
        /// saveRotation and nrOfImagesInBigSkip keep their initial values as far as this class
        /// goes: no key in config.txt reads or writes them.
        /// </summary>
        internal static bool saveRotation = true;
        internal static int nrOfImagesInBigSkip = 10;
        /// <summary>
        /// ReadConfig gives intervalChangeSize and interval a fallback: a value that fails to parse
        /// or equals 0 becomes 200 or 3000 respectively, while negative numbers pass through
        /// unchanged.
        /// </summary>
        internal static int intervalChangeSize;
        internal static int interval;
        /// <summary>
        /// The folder in current use. ReadConfig takes a saved value without checking that the
        /// folder still exists; only when the Directory line has no value does it pick the default
        /// folder if present, else the user's Pictures folder.
        /// </summary>
        internal static string directory;
        /// <summary>
        /// WriteConfig saves this field, not directory, under the Directory key. ReadConfig and
        /// SetToDefault assign it together with directory. When it is null, the string
        /// concatenation writes 'Directory::' with no value, which ReadConfig treats as missing.
        /// </summary>
        internal static string startupDirectory;
        /// <summary>
        /// Saved as one comma-separated ImageTypes line and rebuilt from an empty list on each
        /// ReadConfig, so reading twice does not duplicate entries.
        /// </summary>
        internal static List<string> imageTypes;
        internal static bool showRandomOrder;
        internal static bool showFromSubFolders;
        /// <summary>
        /// zoomStepCount, maxZoomPercent and antalPanoreringssteg have no fallback in ReadConfig:
        /// int.TryParse leaves 0 in the field when the saved text does not parse.
        /// </summary>
        internal static int zoomStepCount;
        internal static int maxZoomPercent;
        internal static bool beginCarouselAutomatically;
        internal static bool pauseWhileOpeningSmthElse;
        internal static int antalPanoreringssteg;
        internal static bool rememberZoom;
        internal static bool rememberPanorering;
        internal static bool getNewImageWhenForwardInHistory;
        internal static bool getNewImageWhenForwardInHistory_OnlyRandom;
        internal static bool showInfoOnBild;
        internal static bool fullscreen;
        internal static bool useScreensaver;
        /// <summary>
        /// Falls back to 20 only when the saved value fails to parse; a saved 0 is kept as 0.
        /// </summary>
        internal static int screensaverDelay;
        internal static List<string> thingsToShowInShortInfo;
        internal static bool closeForm1OnEscapeBild;
        internal static bool zoomTowardsMouse;
        /// <summary>
        /// An empty string means nothing to save: WriteConfig calls WriteLastImage only when this
        /// is not empty. ReadConfig leaves the field unchanged when the LastShownImage line has no
        /// value.
        /// </summary>
        internal static string lastShownImage = "";
        /// <summary>
        /// Only read from the file. WriteConfig stores the current showRandomOrder under the
        /// wasLastShowRandom key, so after a save and reload this field equals the showRandomOrder
        /// that was saved.
        /// </summary>
        internal static bool wasLastShowRandom;
        internal static bool showForm1InTaskbar;
        internal static bool showForm1InSystemTray;
        /// <summary>
        /// screensaverOnAllScreens and keepScreenActive are saved and read, but ReadConfig has no
        /// missing-key fallback for them; a file without the key leaves the initializer value true.
        /// SetToDefault resets screensaverOnAllScreens but not keepScreenActive.
        /// </summary>
        internal static bool screensaverOnAllScreens = true;
        internal static bool keepScreenActive = true;
        internal static bool autostartaMimimerat;
        internal static bool showDifferentImagesOnDifferentScreens = false;
        internal static bool neverCloseForm1OnEscape = false;
        /// <summary>
        /// WriteLog does not look at this flag, so the decision to log rests with whoever calls it.
        /// </summary>
        internal static bool createLogfile = false;
        /// <summary>
        /// Defaults to log.txt in the base directory. WriteConfig trims surrounding white space
        /// before saving, while ReadConfig assigns the text after '::' exactly as found.
        /// </summary>
        internal static string logPath = System.AppDomain.CurrentDomain.BaseDirectory + "log.txt";
        internal static bool showUserInfoOnImage;

        /// <summary>
        /// Backing field for form1StartCoordinates. It starts as (0,0), the default Point, and only
        /// the setter changes it, and only for points that pass IsPointOnScreen.
        /// </summary>
        private static Point actForm1StartCoords;
        /// <summary>
        /// Filters in both directions. Get: a stored point that is not on any current screen yields
        /// (130,130) without changing the field. Set: an off-screen value is ignored and the
        /// previous point stays. Both ReadConfig and Init assign through the setter.
        /// </summary>
        internal static Point form1StartCoordinates
        {
            get
            {
                if (IsPointOnScreen(actForm1StartCoords)) return actForm1StartCoords; else return defaultForm1StartCoordinates;
            }
            set
            {
                if (IsPointOnScreen(value)) actForm1StartCoords = value;
            }
        }
        internal static bool checkForAlreadyExistingBildinfo = true;
        /// <summary>
        /// Both update flags and the update server are written in WriteConfig's main block rather
        /// than by a section writer, so every full save rewrites them.
        /// </summary>
        internal static bool checkForUpdatesOnStart = true;
        /// <summary>
        /// Base address of the update server, where the program finds update.txt, the updater and
        /// the taxonomy files.
        /// </summary>
        internal static string updateServer = "https://www.alronix.se/update10/";

        // Skapa sorterade bilder
        internal static string sortedByDateFolderLocationDefault = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Stored and read back as plain text; ReadConfig assigns the value without checking its
        /// form.
        /// </summary>
        internal static string datumformat = "YYYYMMDD";
        internal static bool sortSubfolders = true;
        /// <summary>
        /// When the line for this key or for sortedByDateFolderLocationDefault has no value,
        /// ReadConfig sets an empty string, not the Desktop-based default.
        /// </summary>
        internal static string folderToSortPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\100EOSR7";
        internal static bool copyInsteadOfMove = false; // senaste ska vara false
        internal static bool deleteSortedFolder = false; // senaste ska vara false
        internal static bool sortByFotodatum = false; // senaste ska vara false
        internal static bool sortOnlySpecifiedFiletypes = false;
        /// <summary>
        /// ReadConfig does not clear this list, so each sortFiletypes line adds its tokens to what
        /// it already holds, and a line with no value changes nothing.
        /// </summary>
        internal static List<string> sortFiletypes = new List<string>();

        // Sök i metadata
        internal static bool matchCase = false;
        /// <summary>
        /// Like the other path settings, a searchFolder line with no value makes this an empty
        /// string rather than restoring the initial folder.
        /// </summary>
        internal static string searchFolder = "D:\\Bilder";
        internal static bool showImagesImmediately = false;
        internal static bool closeSearchWindowWhenDone = false;
        internal static bool searchFoldernames = true;
        internal static bool matchOnlyCompleteFoldername = false;
        internal static bool excludeDateOnCompleteFoldername = true;
        internal static bool excludeFoldersWithInitialUnderscore = true;
        internal static bool searchFilenames = true;
        internal static bool matchOnlyCompleteFilename = false;
        internal static bool searchRegistry = false;
        internal static bool searchRegMotiv = true;
        internal static bool searchRegPlats = true;
        internal static bool searchRegBeskrivning = false;
        /// <summary>
        /// Ends with a path separator. A copyToDefaultPath line with no value sets it to an empty
        /// string.
        /// </summary>
        internal static string copyToDefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) +"\\";
        internal static bool copyToUseDefaultPath = true;
        internal static bool searchIgnoreFoldersWithInitialNumbers = false;
        internal static bool searchHideFolderPath = true;
        internal static bool searchHideDuplicateFolderNames = true;


        // Hämta artlistan

        internal static bool alBaraTaxa = false;
        /// <summary>
        /// An alSelectedTaxar line with a value adds its tokens to the current list, while a line
        /// with no value replaces the list with a new empty one; the two disallowed-beginnings
        /// lists behave the same way.
        /// </summary>
        internal static List<string> alSelectedTaxar = new List<string>();
        internal static bool alUseFolder = true;
        internal static bool alFolderAllowSpecial = false;
        internal static bool alFolderAllowNumber = false;
        internal static List<string> alFolderDisallowedBeginnings = new List<string>();
        internal static bool alUseFile = true;
        internal static bool alFileAllowSpecial = false;
        internal static bool alFileAllowNumber = false;
        internal static List<string> alFileDisallowedBeginnings = new List<string>();

        /// <summary>
        /// No key in config.txt reads or writes this folder; it keeps its initializer value as far
        /// as this class goes.
        /// </summary>
        internal static string alArtlistDirectory = System.AppDomain.CurrentDomain.BaseDirectory + "Artinfo";


        /// <summary>
        /// Every read and write in this class works on this one file. The section writers open it
        /// with ReadAllLines, so it must already exist when they run; WriteConfig creates it before
        /// calling them.
        /// </summary>
        private static readonly string configPath = AppDomain.CurrentDomain.BaseDirectory + "config.txt";
        /// <summary>
        /// The default constants are used by Init when there is no file, by SetToDefault, and as
        /// fallbacks in ReadConfig. showUserInfoOnImage and screensaverOnAllScreens have no
        /// constant and use the literal true in those places instead.
        /// </summary>
        private static readonly int defaultChangeSize = 200;
        private static readonly int defaultInterval = 3000;
        private static readonly string defaultDirectory = "D:\\Bilder";
        private static readonly string[] defaultTypes = new[] { ".png", ".jpg", ".jpeg" };
        private static readonly bool defaultShowRandomOrder = false;
        private static readonly bool defaultShowFromSubFolders = true;
        private static readonly int defaultZoomStepCount = 4;
        private static readonly int defaultMaxZoomPercent = 100;
        private static readonly bool defaultCarousel = true;
        private static readonly bool defaultPauseWhileOpening = true;
        private static readonly int defaultAntalPanoreringssteg = 5;
        private static readonly bool defaultRememberZoom = false;
        private static readonly bool defaultRememberPanorering = false;
        private static readonly bool defaultGetNewImageWhenForwardInHistory = false;
        private static readonly bool defaultGetNewImageWhenForwardInHistory_OnlyRandom = false;
        private static readonly bool defaultShowInfoOnBild = false;
        private static readonly bool defaultFullscreen = true;
        private static readonly int defaultScreensaverDelay = 20;
        private static readonly bool defaultUseScreensaver = true;
        private static readonly string[] defaultThingsToShowInShortInfo = new string[] {"Namn", "Fotodatum"};
        private static readonly bool defaultCloseForm1OnEscapeBild = true;
        private static readonly bool defaultZoomTowardsMouse = true;
        /// <summary>
        /// Also what the form1StartCoordinates getter returns whenever the stored point is off
        /// screen.
        /// </summary>
        private static readonly Point defaultForm1StartCoordinates = new Point(130, 130);
        
        private static readonly bool defaultShowForm1InTaskbar = true;
        private static readonly bool defaultShowForm1InSystemTray = false;
        private static readonly bool defaultAutostartaMimimerat = true;
        private static readonly bool defaultShowDifferentImagesOnDifferentScreens = false;
        private static readonly bool defaultNeverCloseForm1OnEscape = false;
        #endregion


        /// <summary>
        /// Without config.txt it assigns defaults and calls WriteConfig, which creates the file;
        /// with the file it calls ReadConfig and then gives the two display lists their defaults if
        /// either is still null.
        /// </summary>
        internal static void Init()
        {
            if (!File.Exists(configPath))
            {
                // Only part of the settings are assigned in this branch; the others keep their
                // field initializers, and WriteConfig saves those values as they are.
                intervalChangeSize = defaultChangeSize;
                interval = defaultInterval;
                // If the default folder is missing the user is asked to pick one, with the dialog
                // rooted at the Desktop; if the dialog is cancelled, directory keeps whatever
                // value it had.
                if (Directory.Exists(defaultDirectory)) directory = defaultDirectory;
                else
                {
                    using (FolderBrowserDialog f = new FolderBrowserDialog())
                    {
                        f.RootFolder = Environment.SpecialFolder.Desktop;
                        if (f.ShowDialog() == DialogResult.OK)
                            directory = f.SelectedPath;
                    }
                }
                // ToList builds a new list, so later changes to imageTypes leave the default array
                // untouched; the same holds for the short-info list below.
                imageTypes = defaultTypes.ToList();
                showFromSubFolders = defaultShowFromSubFolders;
                showRandomOrder = defaultShowRandomOrder;
                zoomStepCount = defaultZoomStepCount;
                maxZoomPercent = defaultMaxZoomPercent;
                beginCarouselAutomatically = defaultCarousel;
                pauseWhileOpeningSmthElse = defaultPauseWhileOpening;
                antalPanoreringssteg = defaultAntalPanoreringssteg;
                rememberZoom = defaultRememberZoom;
                rememberPanorering = defaultRememberPanorering;
                getNewImageWhenForwardInHistory = defaultGetNewImageWhenForwardInHistory;
                getNewImageWhenForwardInHistory_OnlyRandom = defaultGetNewImageWhenForwardInHistory_OnlyRandom;
                showInfoOnBild = defaultShowInfoOnBild;
                fullscreen = defaultFullscreen;
                useScreensaver = defaultUseScreensaver;
                screensaverDelay = defaultScreensaverDelay;
                thingsToShowInShortInfo = defaultThingsToShowInShortInfo.ToList();
                closeForm1OnEscapeBild = defaultCloseForm1OnEscapeBild;
                zoomTowardsMouse = defaultZoomTowardsMouse;
                // Goes through the setter, so (130,130) is stored only if IsPointOnScreen accepts
                // it; the getter returns it either way.
                form1StartCoordinates = defaultForm1StartCoordinates;
                showForm1InTaskbar = defaultShowForm1InTaskbar;
                showForm1InSystemTray = defaultShowForm1InSystemTray;
                autostartaMimimerat = defaultAutostartaMimimerat;

                // There is no default constant for this setting, so the literal true is used here
                // and in SetToDefault.
                showUserInfoOnImage = true;

                // WriteConfig writes the main block and then the section keys, so the new file
                // holds every key. Its Directory line comes from startupDirectory, which this
                // branch does not assign.
                WriteConfig();
            }
            else
            {
                ReadConfig();
                // ReadConfig creates both lists before parsing, so these checks take effect only
                // if it returned early because the file was gone by then.
                if (imageTypes == null) imageTypes = defaultTypes.ToList();
                if (thingsToShowInShortInfo == null) thingsToShowInShortInfo = defaultThingsToShowInShortInfo.ToList();
            }
        }

        /// <summary>
        /// Rebuilds config.txt in a fixed order. The first write replaces the whole file, dropping
        /// LastShownImage and every section key; WriteLastImage and the four section writers then
        /// read it back and append those keys from the current fields. File exceptions are not
        /// caught here.
        /// </summary>
        internal static void WriteConfig()
        {
            // Lines are separated by '\n' only. ReadConfig splits on that, and ReadAllLines in the
            // later writers does too; their WriteAllLines calls then write the system line ending.
            string text = "IntervalChangeSize::" + intervalChangeSize.ToString() + "\nInterval::" +
                          interval.ToString() + "\nDirectory::" + startupDirectory + "\nImageTypes::";
            // Items are joined with commas and no trailing comma, so [.png, .jpg] becomes
            // '.png,.jpg' and ReadConfig splits it back on ','. Items must not contain ',' or '::'
            // to read back unchanged.
            for (int i = 0; i < imageTypes.Count; i++)
            {
                text += imageTypes[i];
                if (i < imageTypes.Count - 1) text += ",";
            }

            // bool.ToString writes True or False, which bool.TryParse in ReadConfig accepts in any
            // letter case.
            text += "\nShowRandomOrder::" + showRandomOrder.ToString() +
                    "\nShowFromSubFolders::" + showFromSubFolders.ToString() +
                    "\nZoomStepCount::" + zoomStepCount.ToString() +
                    "\nMaxZoomPercent::" + maxZoomPercent.ToString() +
                    "\nBeginCarouselAutomatically::" + beginCarouselAutomatically.ToString() +
                    "\nPauseWhileOpeningSmthElse::" + pauseWhileOpeningSmthElse.ToString() +
                    "\nAntalPanoreringssteg::" + antalPanoreringssteg.ToString() +
                    "\nRememberZoom::" + rememberZoom.ToString() +
                    "\nRememberPanorering::" + rememberPanorering.ToString() +
                    "\nGetNewImageWhenForwardInHistory::" + getNewImageWhenForwardInHistory.ToString() +
                    "\nGetNewImageWhenForwardInHistory_OnlyRandom::" + getNewImageWhenForwardInHistory_OnlyRandom.ToString() +
                    "\nShowInfoOnBild::" + showInfoOnBild.ToString() +
                    "\nFullscreen::" + fullscreen.ToString() +
                    "\nUseScreensaver::" + useScreensaver.ToString()+
                    "\nScreensaverDelay::" + screensaverDelay.ToString() +
                    "\nThingsToShowInShortInfo::";
            // Same comma join as the image types; an empty list writes
            // 'ThingsToShowInShortInfo::', which reads back as an empty list.
            for (int i = 0; i < thingsToShowInShortInfo.Count; i++)
            {
                text += thingsToShowInShortInfo[i];
                if (i < thingsToShowInShortInfo.Count - 1) text += ",";
            }
            text += "\nCloseForm1OnEscapeBild::" + closeForm1OnEscapeBild.ToString();
            text += "\nZoomTowardsMouse::" + zoomTowardsMouse.ToString();
            // Uses the getter, so an off-screen stored point is saved as 130,130. The X,Y form
            // matches the two-token parse in ReadConfig.
            text += "\nForm1StartCoordinates::" + form1StartCoordinates.X.ToString()+","+form1StartCoordinates.Y.ToString();
            text += "\nShowForm1InTaskbar::" + showForm1InTaskbar.ToString();
            text += "\nShowForm1InSystemTray::" + showForm1InSystemTray.ToString();
            text += "\nscreensaverOnAllScreens::" + screensaverOnAllScreens.ToString();
            text += "\nkeepScreenActive::" + keepScreenActive.ToString();
            text += "\nautostartaMimimerat::" + autostartaMimimerat.ToString();
            text += "\nshowDifferentImagesOnDifferentScreens::" + showDifferentImagesOnDifferentScreens.ToString();
            text += "\nneverCloseForm1OnEscape::" + neverCloseForm1OnEscape.ToString();
            text += "\ncreateLogfile::" + createLogfile.ToString();
            text += "\nlogPath::" + logPath.Trim();
            text += "\nshowUserInfoOnImage::" + showUserInfoOnImage.ToString();
            // The value written under this key is showRandomOrder, not the wasLastShowRandom
            // field.
            text += "\nwasLastShowRandom::" + showRandomOrder.ToString();
            text += "\ncheckForAlreadyExistingBildinfo::" + checkForAlreadyExistingBildinfo.ToString();
            text += "\ncheckForUpdatesOnStart::" + checkForUpdatesOnStart.ToString();
            text += "\nupdateServer::" + updateServer;
            // After this write, keys that only the following calls produce are absent until those
            // calls append them.
            File.WriteAllText(configPath, text);

            // The main text never contains LastShownImage, so WriteLastImage finds no line and
            // appends one at the end.
            if (lastShownImage != "") WriteLastImage(lastShownImage);

            // Each of these reads the file that was just written, patches its own keys and writes
            // it back, so all of them must run after the WriteAllText above.
            WriteSorteringsDefaults();
            WriteSearchSettings();
            WriteArtlistaSettings();
            WriteCopySettings();
        }

        /// <summary>
        /// Parses config.txt line by line. Lines are split on any mix of \r\n, \n and \r, and each
        /// line is split on "::" with empty parts removed. So "Key::" gives a one-element array,
        /// and a value that itself contains "::" keeps only the text before it. Cases that read
        /// keyValue[1] without a length check need a non-empty value on that line. Unknown keys are
        /// ignored. For a repeated scalar key the last line wins, while a repeated list key adds
        /// its items again.
        /// </summary>
        private static void ReadConfig()
        {
            // ReadConfig is private and Init checks the file first, so this returns early only if
            // the file disappeared in between; the two lists then stay as they were.
            if (!File.Exists(configPath))
                return;
            // These two lists start empty on every read, unlike sortFiletypes and the species-list
            // lists, which keep their items and take more.
            imageTypes = new List<string>();
            thingsToShowInShortInfo = new List<string>();
            string text = File.ReadAllText(configPath);
            string[] lines = text.Split(new[] {"\r\n", "\n", "\r"}, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] keyValue = lines[i].Split(new[] {"::"}, StringSplitOptions.RemoveEmptyEntries);
                // Keys match exactly and case-sensitively, so 'interval::3000' falls through and
                // is ignored. Keys written by the section writers must be spelled the same as
                // these labels.
                switch (keyValue[0])
                {
                    // A value that fails to parse, or 0, becomes 200: 'IntervalChangeSize::abc'
                    // gives 200, while 'IntervalChangeSize::-50' keeps -50.
                    case "IntervalChangeSize":
                        if (!int.TryParse(keyValue[1], out intervalChangeSize) || intervalChangeSize == 0)
                            intervalChangeSize = defaultChangeSize;
                        break;
                    case "Interval":
                        if (!int.TryParse(keyValue[1], out interval) || interval == 0)
                            interval = defaultInterval;
                        break;
                    // startupDirectory is assigned only in the branch where the line carries a
                    // value, so a 'Directory::' line with nothing after it leaves startupDirectory
                    // as it was.
                    case "Directory":
                        if (keyValue.Length == 1)
                        {
                            if (Directory.Exists(defaultDirectory)) directory = defaultDirectory;
                            else directory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                        }
                        else
                        {
                            directory = keyValue[1];
                            if (directory == "")
                            {
                                if (Directory.Exists(defaultDirectory)) directory = defaultDirectory;
                                else directory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                            }

                            startupDirectory = directory;
                        }

                        break;
                    case "ImageTypes":
                        // A single type such as ".jpg" is a list of one. The null check in Init
                        // does not refill an empty list.
                        if (keyValue.Length > 1)
                        {
                            foreach (string imageType in keyValue[1].Split(','))
                            {
                                imageTypes.Add(imageType);
                            }
                        }

                        break;
                    case "ShowRandomOrder":
                        // When the text does not parse, bool.TryParse sets the field to false
                        // rather than leaving its default; 'ShowRandomOrder::yes' gives false. The
                        // same holds for every bool key below.
                        bool.TryParse(keyValue[1], out showRandomOrder);
                        break;
                    case "ShowFromSubFolders":
                        bool.TryParse(keyValue[1], out showFromSubFolders);
                        break;
                    case "ZoomStepCount":
                        // A value that fails to parse leaves 0 here, with no fallback.
                        int.TryParse(keyValue[1], out zoomStepCount);
                        break;
                    case "MaxZoomPercent":
                        int.TryParse(keyValue[1], out maxZoomPercent);
                        break;
                    case "BeginCarouselAutomatically":
                        bool.TryParse(keyValue[1], out beginCarouselAutomatically);
                        break;
                    case "PauseWhileOpeningSmthElse":
                        bool.TryParse(keyValue[1], out pauseWhileOpeningSmthElse);
                        break;
                    case "AntalPanoreringssteg":
                        int.TryParse(keyValue[1], out antalPanoreringssteg);
                        break;
                    case "RememberZoom":
                        bool.TryParse(keyValue[1], out rememberZoom);
                        break;
                    case "RememberPanorering":
                        bool.TryParse(keyValue[1], out rememberPanorering);
                        break;
                    case "GetNewImageWhenForwardInHistory":
                        bool.TryParse(keyValue[1], out getNewImageWhenForwardInHistory);
                        break;
                    case "GetNewImageWhenForwardInHistory_OnlyRandom":
                        bool.TryParse(keyValue[1], out getNewImageWhenForwardInHistory_OnlyRandom);
                        break;
                    case "ShowInfoOnBild":
                        bool.TryParse(keyValue[1], out showInfoOnBild);
                        break;
                    case "Fullscreen":
                        bool.TryParse(keyValue[1], out fullscreen);
                        break;
                    case "ScreensaverDelay":
                        // Only a parse failure restores 20; 'ScreensaverDelay::0' keeps 0.
                        if (!int.TryParse(keyValue[1], out screensaverDelay)) screensaverDelay = defaultScreensaverDelay;
                        break;
                    case "UseScreensaver":
                        bool.TryParse(keyValue[1], out useScreensaver);
                        break;
                    case "ThingsToShowInShortInfo":
                        // Every comma-separated token is added as is, including empty tokens from
                        // doubled commas. An empty list leaves the value empty.
                        if (keyValue.Length > 1)
                            foreach (string token in keyValue[1].Split(','))
                            {
                                thingsToShowInShortInfo.Add(token);
                            }
                        break;
                    case "LastShownImage":
                        // This key is written by WriteLastImage, not by WriteConfig's main block,
                        // so it may sit anywhere in the file.
                        if (keyValue.Length > 1)
                            lastShownImage = keyValue[1];
                        break;
                    case "CloseForm1OnEscapeBild":
                        bool.TryParse(keyValue[1], out closeForm1OnEscapeBild);
                        break;
                    case "ZoomTowardsMouse":
                        bool.TryParse(keyValue[1], out zoomTowardsMouse);
                        break;
                    case "Form1StartCoordinates":
                        // Needs a value with a comma: '130,130' splits into two tokens that both
                        // parse, and the setter then drops the point if it is off screen. Values
                        // such as '1,2,3' or '5,x' are ignored and leave the position unchanged.
                        if (!string.IsNullOrEmpty(keyValue[1]) && keyValue[1].Contains(","))
                        {
                            string[] coordtoken = keyValue[1].Split(',');
                            if (coordtoken.Length == 2 && int.TryParse(coordtoken[0], out int x) && int.TryParse(coordtoken[1], out int y))
                                form1StartCoordinates = new Point(x,y);
                        }
                        break;
                    case "ShowForm1InTaskbar":
                        bool.TryParse(keyValue[1], out showForm1InTaskbar);
                        break;
                    case "ShowForm1InSystemTray":
                        bool.TryParse(keyValue[1], out showForm1InSystemTray);
                        break;
                    case "screensaverOnAllScreens":
                        bool.TryParse(keyValue[1], out screensaverOnAllScreens);
                        break;
                    case "keepScreenActive":
                        bool.TryParse(keyValue[1], out keepScreenActive);
                        break;
                    case "autostartaMimimerat":
                        bool.TryParse(keyValue[1], out autostartaMimimerat);
                        break;
                    case "showDifferentImagesOnDifferentScreens":
                        bool.TryParse(keyValue[1], out showDifferentImagesOnDifferentScreens);
                        break;
                    case "neverCloseForm1OnEscape":
                        bool.TryParse(keyValue[1], out neverCloseForm1OnEscape);
                        break;
                    case "createLogfile":
                        bool.TryParse(keyValue[1], out createLogfile);
                        break;
                    case "logPath":
                        // Taken as found; WriteConfig trims only on the way out.
                        logPath = keyValue[1];
                        break;
                    case "showUserInfoOnImage":
                        bool.TryParse(keyValue[1], out showUserInfoOnImage);
                        break;
                    case "wasLastShowRandom":
                        bool.TryParse(keyValue[1], out wasLastShowRandom);
                        break;
                    case "sortedByDateFolderLocationDefault":
                        // A line with no value yields an empty path rather than the Desktop-based
                        // default.
                        sortedByDateFolderLocationDefault = keyValue.Length > 1 ? keyValue[1] : "";
                        break;
                    case "folderToSortPath":
                        folderToSortPath = keyValue.Length > 1 ? keyValue[1] : "";
                        break;
                    case "datumformat":
                        datumformat = keyValue[1];
                        break;
                    case "sortSubfolders":
                        bool.TryParse(keyValue[1], out sortSubfolders);
                        break;
                    case "checkForAlreadyExistingBildinfo":
                        bool.TryParse(keyValue[1], out checkForAlreadyExistingBildinfo);
                        break;
                    case "deleteSortedFolder":
                        bool.TryParse(keyValue[1], out deleteSortedFolder);
                        break;
                    case "sortByFotodatum":
                        bool.TryParse(keyValue[1], out sortByFotodatum);
                        break;
                    case "copyInsteadOfMove":
                        bool.TryParse(keyValue[1], out copyInsteadOfMove);
                        break;
                    case "sortOnlySpecifiedFiletypes":
                        bool.TryParse(keyValue[1], out sortOnlySpecifiedFiletypes);
                        break;
                    case "sortFiletypes":
                        // Tokens are added to the current list; a line with no value leaves the
                        // list unchanged, as there is no else branch here.
                        if (keyValue.Length > 1 && (!string.IsNullOrEmpty(keyValue[1]) || !keyValue[1].Contains(",")))
                        {
                            foreach (string ft in keyValue[1].Split(','))
                            {
                                sortFiletypes.Add(ft);
                            }
                        }

                        break;
                    case "searchFolder":
                      searchFolder = keyValue.Length > 1 ? keyValue[1] : "";
                        break;
                    case "matchCase":
                        bool.TryParse(keyValue[1], out matchCase);
                        break;
                    case "showImagesImmediately":
                        bool.TryParse(keyValue[1], out showImagesImmediately);
                        break;
                    case "closeSearchWindowWhenDone":
                        bool.TryParse(keyValue[1], out closeSearchWindowWhenDone);
                        break;
                    case "searchFoldernames":
                        bool.TryParse(keyValue[1], out searchFoldernames);
                        break;
                    case "matchOnlyCompleteFoldername":
                        bool.TryParse(keyValue[1], out matchOnlyCompleteFoldername);
                        break;
                    case "excludeDateOnCompleteFoldername":
                        bool.TryParse(keyValue[1], out excludeDateOnCompleteFoldername);
                        break;
                    case "excludeFoldersWithInitialUnderscore":
                        bool.TryParse(keyValue[1], out excludeFoldersWithInitialUnderscore);
                        break;
                    case "searchFilenames":
                        bool.TryParse(keyValue[1], out searchFilenames);
                        break;
                    case "matchOnlyCompleteFilename":
                        bool.TryParse(keyValue[1], out matchOnlyCompleteFilename);
                        break;
                    case "searchRegistry":
                        bool.TryParse(keyValue[1], out searchRegistry);
                        break;
                    case "searchRegMotiv":
                        bool.TryParse(keyValue[1], out searchRegMotiv);
                        break;
                    case "searchRegPlats":
                        bool.TryParse(keyValue[1], out searchRegPlats);
                        break;
                    case "searchRegBeskrivning":
                        bool.TryParse(keyValue[1], out searchRegBeskrivning);
                        break;
                    case "copyToDefaultPath":
                        copyToDefaultPath = keyValue.Length > 1 ? keyValue[1] : "";
                        break;
                    case "copyToUseDefaultPath":
                        bool.TryParse(keyValue[1], out copyToUseDefaultPath);
                        break;
                    case "searchIgnoreFoldersWithInitialNumbers":
                        bool.TryParse(keyValue[1], out searchIgnoreFoldersWithInitialNumbers);
                        break;
                    case "searchHideFolderPath":
                        bool.TryParse(keyValue[1], out searchHideFolderPath);
                        break;
                    case "searchHideDuplicateFolderNames":
                        bool.TryParse(keyValue[1], out searchHideDuplicateFolderNames);
                        break;
                    case "checkForUpdatesOnStart":
                        bool.TryParse(keyValue[1], out checkForUpdatesOnStart);
                        break;
                    case "updateServer":
                        updateServer = keyValue[1];
                        break;
                    case "alBaraTaxa":
                        bool.TryParse(keyValue[1], out alBaraTaxa);
                        break;
                    case "alSelectedTaxar":
                        // A line with no value resets the list to empty; otherwise its tokens are
                        // appended to the current contents, so 'alSelectedTaxar::A,B' read into a
                        // list holding [A] gives [A, A, B].
                        if (keyValue.Length > 1 && (!string.IsNullOrEmpty(keyValue[1]) || !keyValue[1].Contains(",")))
                        {
                            foreach (string taxon in keyValue[1].Split(','))
                            {
                                alSelectedTaxar.Add(taxon);
                            }
                        }
                        else
                        {
                            alSelectedTaxar = new List<string>();
                        }

                        break;
                    case "alUseFolder":
                        bool.TryParse(keyValue[1], out alUseFolder);
                        break;
                    case "alFolderAllowSpecial":
                        bool.TryParse(keyValue[1], out alFolderAllowSpecial);
                        break;
                    case "alFolderAllowNumber":
                        bool.TryParse(keyValue[1], out alFolderAllowNumber);
                        break;
                    case "alFolderDisallowedBeginnings":
                        // Same pattern as alSelectedTaxar: tokens are appended, and a line with no
                        // value gives a new empty list.
                        if (keyValue.Length > 1 && (!string.IsNullOrEmpty(keyValue[1]) || !keyValue[1].Contains(",")))
                        {
                            foreach (string taxon in keyValue[1].Split(','))
                            {
                                alFolderDisallowedBeginnings.Add(taxon);
                            }
                        }
                        else
                        {
                            alFolderDisallowedBeginnings = new List<string>();
                        }

                        break;
                    case "alUseFile":
                        bool.TryParse(keyValue[1], out alUseFile);
                        break;
                    case "alFileAllowSpecial":
                        bool.TryParse(keyValue[1], out alFileAllowSpecial);
                        break;
                    case "alFileAllowNumber":
                        bool.TryParse(keyValue[1], out alFileAllowNumber);
                        break;
                    case "alFileDisallowedBeginnings":
                        // Same pattern again, for the file-name beginnings.
                        if (keyValue.Length > 1 && (!string.IsNullOrEmpty(keyValue[1]) || !keyValue[1].Contains(",")))
                        {
                            foreach (string taxon in keyValue[1].Split(','))
                            {
                                alFileDisallowedBeginnings.Add(taxon);
                            }
                        }
                        else
                        {
                            alFileDisallowedBeginnings = new List<string>();
                        }

                        break;

                }
            }
            // Keys absent from the file fall back to defaults here; other keys keep their
            // initializers or earlier values when absent. The test is a substring search over the
            // whole text, so the key name appearing anywhere, even inside a value, counts as
            // present.
            if (!text.Contains("CloseForm1OnEscapeBild")) closeForm1OnEscapeBild = defaultCloseForm1OnEscapeBild;
            if (!text.Contains("ZoomTowardsMouse")) zoomTowardsMouse = defaultZoomTowardsMouse;
            // Goes through the setter, so the default is stored only if it is on screen.
            if (!text.Contains("Form1StartCoordinates")) form1StartCoordinates = defaultForm1StartCoordinates;
            if (!text.Contains("ShowForm1InTaskbar")) showForm1InTaskbar = defaultShowForm1InTaskbar;
            if (!text.Contains("ShowForm1InSystemTray"))showForm1InSystemTray = defaultShowForm1InSystemTray;
            if (!text.Contains("showDifferentImagesOnDifferentScreens")) showDifferentImagesOnDifferentScreens = defaultShowDifferentImagesOnDifferentScreens;
            if (!text.Contains("neverCloseForm1OnEscape")) neverCloseForm1OnEscape = defaultNeverCloseForm1OnEscape;
            if (!text.Contains("showUserInfoOnImage")) showUserInfoOnImage = true;
        }

        /// <summary>
        /// Updates only the Directory line in the file, not the directory or startupDirectory
        /// fields. If no line holds 'Directory::', the entry is appended directly to the end of the
        /// text, with no newline added before it; otherwise only the first matching line is
        /// replaced.
        /// </summary>
        internal static void WriteDirectory(string dir)
        {
            dir = dir.Trim();
            string text = File.ReadAllText(configPath);
            if (!text.Contains("Directory::"))
            {
                text += "Directory::" + dir;
                File.WriteAllText(configPath, text);
            }
            else
            {
                // Splitting on '\n' leaves any '\r' at the end of the other lines. ReadConfig also
                // splits on '\r' and drops empty entries, so those lines still read back as
                // separate keys.
                string[] txtLines = text.Split('\n');
                for (int i = 0; i < txtLines.Length; i++)
                {
                    if (txtLines[i].Contains("Directory::"))
                    {
                        txtLines[i] = "Directory::" + dir;
                        // Setting i to the array length ends the loop after the first match.
                        i = txtLines.Length;
                    }
                }

                File.WriteAllLines(configPath, txtLines);
            }
        }
        /// <summary>
        /// Replaces the first LastShownImage line or appends one. Setting i to Length+1 ends the
        /// loop and marks a match: with 5 lines and a match at index 2, i becomes 6, the loop's i++
        /// makes it 7, and 7 != 5 skips the append. Without a match the loop ends with i == 5 and
        /// the line is added.
        /// </summary>
        internal static void WriteLastImage(string imagepath)
        {
            string[] txtLines = File.ReadAllLines(configPath);
            int i = -1;
            for (i = 0; i < txtLines.Length; i++)
            {
                if (txtLines[i].Contains("LastShownImage::"))
                {
                    txtLines[i] = "LastShownImage::" + imagepath;
                    i = txtLines.Length + 1;
                }
            }

            if (i == txtLines.Length)
            {
                List<string> li = new List<string>(txtLines);
                li.Add("LastShownImage::" + imagepath);
                txtLines = li.ToArray();
            }

            File.WriteAllLines(configPath, txtLines);
        }
        /// <summary>
        /// Brings the nine sorting keys in the file up to date. Each line is tested against every
        /// key marker in turn, a matching line is rewritten whole with the current field value, and
        /// a flag records the key as present. The loop has no break, so it always ends with i equal
        /// to the length and the append step runs for every key whose flag is still false.
        /// </summary>
        internal static void WriteSorteringsDefaults()
        {
            string[] txtLines = File.ReadAllLines(configPath);
            bool alreadyStoredTargetFolder = false;
            bool alreadyStoredDatumformat = false;
            bool alreadyStoredSortSubfolders = false;
            bool alreadyStoredSourceFolder = false;
            bool alreadyStoredDeleteOldFolder = false;
            bool alreadyStoredCopyInstead = false;
            bool alreadyStoredSortByFotodatum = false;
            bool alreadyStoredFiletypeSorting = false;
            bool alreadyStoredSortFiletypes = false;
            int i;
            for (i = 0; i < txtLines.Length; i++)
            {
                if (i < txtLines.Length && txtLines[i].Contains("sortedByDateFolderLocationDefault::"))
                {
                    txtLines[i] = "sortedByDateFolderLocationDefault::" + sortedByDateFolderLocationDefault;
                    alreadyStoredTargetFolder = true;
                }

                if (i < txtLines.Length && txtLines[i].Contains("datumformat::"))
                {
                    txtLines[i] = "datumformat::" + datumformat;
                    alreadyStoredDatumformat = true;
                }

                if (i < txtLines.Length && txtLines[i].Contains("sortSubfolders::"))
                {
                    txtLines[i] = "sortSubfolders::" + sortSubfolders.ToString();
                    alreadyStoredSortSubfolders = true;
                }

                if (i < txtLines.Length && txtLines[i].Contains("folderToSortPath::"))
                {
                    txtLines[i] = "folderToSortPath::" + folderToSortPath;
                    alreadyStoredSourceFolder = true;
                }

                if (i < txtLines.Length && txtLines[i].Contains("deleteSortedFolder::"))
                {
                    txtLines[i] = "deleteSortedFolder::" + deleteSortedFolder.ToString();
                    alreadyStoredDeleteOldFolder = true;
                }

                if (i < txtLines.Length && txtLines[i].Contains("copyInsteadOfMove::"))
                {
                    txtLines[i] = "copyInsteadOfMove::" + copyInsteadOfMove.ToString();
                    alreadyStoredCopyInstead = true;
                }

                if (i < txtLines.Length && txtLines[i].Contains("sortByFotodatum::"))
                {
                    txtLines[i] = "sortByFotodatum::" + sortByFotodatum.ToString();
                    alreadyStoredSortByFotodatum = true;
                }
                if (i < txtLines.Length && txtLines[i].Contains("sortOnlySpecifiedFiletypes::"))
                {
                    txtLines[i] = "sortOnlySpecifiedFiletypes::" + sortOnlySpecifiedFiletypes.ToString();
                    alreadyStoredFiletypeSorting = true;
                }

                // Written comma-joined; an empty list gives 'sortFiletypes::', which ReadConfig
                // reads as no value and so leaves the list untouched.
                if (txtLines[i].Contains("sortFiletypes::"))
                {
                    txtLines[i] = "sortFiletypes::";
                    for (int ib = 0; ib < sortFiletypes.Count; ib++)
                    {
                        txtLines[i] += sortFiletypes[ib];
                        if (ib < sortFiletypes.Count - 1)
                            txtLines[i] += ",";
                    }
                    alreadyStoredSortFiletypes = true;
                }
            }

            if (i == txtLines.Length)
            {
                List<string> li = txtLines.ToList();
                // Missing keys are appended in this order, which differs from the check order
                // above; ReadConfig does not depend on line order.
                if (!alreadyStoredDatumformat) li.Add("datumformat::" + datumformat);
                if (!alreadyStoredTargetFolder) li.Add("sortedByDateFolderLocationDefault::" + sortedByDateFolderLocationDefault); 
                if (!alreadyStoredSortSubfolders) li.Add("sortSubfolders::" + sortSubfolders.ToString());
                if (!alreadyStoredSourceFolder) li.Add("folderToSortPath::" + folderToSortPath);
                if (!alreadyStoredDeleteOldFolder) li.Add("deleteSortedFolder::" + deleteSortedFolder.ToString());
                if (!alreadyStoredCopyInstead) li.Add("copyInsteadOfMove::" + copyInsteadOfMove.ToString());
                if (!alreadyStoredSortByFotodatum) li.Add("sortByFotodatum::" + sortByFotodatum.ToString());
                if (!alreadyStoredFiletypeSorting) li.Add("sortOnlySpecifiedFiletypes::" + sortOnlySpecifiedFiletypes.ToString());
                if (!alreadyStoredSortFiletypes)
                {
                    string sortFiletypesLine = "sortFiletypes::";
                    for (int ib = 0; ib < sortFiletypes.Count; ib++)
                    {
                        sortFiletypesLine += sortFiletypes[ib];
                        if (ib < sortFiletypes.Count - 1)
                            sortFiletypesLine += ",";
                    }
                    li.Add(sortFiletypesLine);
                }

                txtLines = li.ToArray();
            }

            File.WriteAllLines(configPath, txtLines);
        }
        /// <summary>
        /// Same patch-and-append scheme as the sorting writer, for the seventeen search keys, but
        /// the checks form an else-if chain, so each line is rewritten for at most one key, the
        /// first in the chain whose marker it contains.
        /// </summary>
        internal static void WriteSearchSettings()
        {
            string[] txtLines = File.ReadAllLines(configPath);
            bool alreadyStoredMatchCase = false;
            bool alreadyStoredSearchfolder = false;
            bool alreadyStoredShowImagesImmediately = false;
            bool alreadyStoredCloseDone = false;
            bool alreadyStoredSearchFoldernames = false;
            bool alreadyStoreMatchOnlyCompleteFoldername = false;
            bool alreadyStoredExcludeDate = false;
            bool alreadyStoredExcludeUnderscore = false;
            bool alreadyStoredSearchFilenames = false;
            bool alreadyStoredMatchOnlyCompleteFilename = false;
            bool alreadyStoredSearchRegistry = false;
            bool alreadyStoredSearchRegmotiv = false;
            bool alreadyStoredSearchRegplats = false;
            bool alreadyStoredSearchRegbeskrivning = false;
            bool alreadyStoredIgnoreInitialnumbers = false;
            bool alreadyStoredHidefolderpath = false;
            bool alreadyStoredHideDuplicatefoldernames = false;
            int i;
            for (i = 0; i < txtLines.Length; i++)
            {
                if (txtLines[i].Contains("matchCase::"))
                {
                    txtLines[i] = "matchCase::" + matchCase.ToString();
                    alreadyStoredMatchCase = true;
                    
                }
                else if (txtLines[i].Contains("searchFolder::"))
                {
                    txtLines[i] = "searchFolder::" + searchFolder;
                    alreadyStoredSearchfolder = true;
                }
                else if (txtLines[i].Contains("showImagesImmediately::"))
                {
                    txtLines[i] = "showImagesImmediately::" + showImagesImmediately.ToString();
                    alreadyStoredShowImagesImmediately = true;
                }
                else if (txtLines[i].Contains("closeSearchWindowWhenDone::"))
                {
                    txtLines[i] = "closeSearchWindowWhenDone::" + closeSearchWindowWhenDone.ToString();
                    alreadyStoredCloseDone = true;
                }
                else if (txtLines[i].Contains("searchFoldernames::"))
                {
                    txtLines[i] = "searchFoldernames::" + searchFoldernames.ToString();
                    alreadyStoredSearchFoldernames = true;
                }
                else if (txtLines[i].Contains("matchOnlyCompleteFoldername::"))
                {
                    txtLines[i] = "matchOnlyCompleteFoldername::" + matchOnlyCompleteFoldername.ToString();
                    alreadyStoreMatchOnlyCompleteFoldername = true;
                }
                else if (txtLines[i].Contains("excludeDateOnCompleteFoldername::"))
                {
                    txtLines[i] = "excludeDateOnCompleteFoldername::" + excludeDateOnCompleteFoldername.ToString();
                    alreadyStoredExcludeDate = true;
                }
                else if (txtLines[i].Contains("excludeFoldersWithInitialUnderscore::"))
                {
                    txtLines[i] = "excludeFoldersWithInitialUnderscore::" + excludeFoldersWithInitialUnderscore.ToString();
                    alreadyStoredExcludeUnderscore = true;
                }
                else if (txtLines[i].Contains("searchIgnoreFoldersWithInitialNumbers::"))
                {
                    txtLines[i] = "searchIgnoreFoldersWithInitialNumbers::" + searchIgnoreFoldersWithInitialNumbers.ToString();
                    alreadyStoredIgnoreInitialnumbers = true;
                }
                else if (txtLines[i].Contains("searchHideFolderPath::"))
                {
                    txtLines[i] = "searchHideFolderPath::" + searchHideFolderPath.ToString();
                    alreadyStoredHidefolderpath = true;
                }
                else if (txtLines[i].Contains("searchHideDuplicateFolderNames::"))
                {
                    txtLines[i] = "searchHideDuplicateFolderNames::" + searchHideDuplicateFolderNames.ToString();
                    alreadyStoredHideDuplicatefoldernames = true;
                }
                else if (txtLines[i].Contains("searchFilenames::"))
                {
                    txtLines[i] = "searchFilenames::" + searchFilenames.ToString();
                    alreadyStoredSearchFilenames = true;
                }
                else if (txtLines[i].Contains("matchOnlyCompleteFilename::"))
                {
                    txtLines[i] = "matchOnlyCompleteFilename::" + matchOnlyCompleteFilename.ToString();
                    alreadyStoredMatchOnlyCompleteFilename = true;
                }
                
                else if (txtLines[i].Contains("searchRegistry::"))
                {
                    txtLines[i]="searchRegistry::" + searchRegistry.ToString();
                    alreadyStoredSearchRegistry = true;
                }
                else if (txtLines[i].Contains("searchRegMotiv::"))
                {
                    txtLines[i]="searchRegMotiv::" + searchRegMotiv.ToString();
                    alreadyStoredSearchRegmotiv = true;
                }
                else if (txtLines[i].Contains("searchRegPlats::"))
                {
                    txtLines[i]="searchRegPlats::" + searchRegPlats.ToString();
                    alreadyStoredSearchRegplats = true;
                }
                else if (txtLines[i].Contains("searchRegBeskrivning::"))
                {
                    txtLines[i]="searchRegBeskrivning::" + searchRegBeskrivning.ToString();
                    alreadyStoredSearchRegbeskrivning = true;
                }
            }

            // The loop has no break, so this holds after it and every key whose flag is still
            // false is appended.
            if (i == txtLines.Length)
            {
                List<string> li = txtLines.ToList();
                if (!alreadyStoredMatchCase) li.Add("matchCase::" + matchCase.ToString());
                if (!alreadyStoredSearchfolder) li.Add("searchFolder::" + searchFolder);
                if (!alreadyStoredShowImagesImmediately) li.Add("showImagesImmediately::" + showImagesImmediately.ToString());
                if (!alreadyStoredCloseDone) li.Add("closeSearchWindowWhenDone::" + closeSearchWindowWhenDone.ToString());
                if (!alreadyStoredSearchFoldernames) li.Add("searchFoldernames::" + searchFoldernames.ToString());
                if (!alreadyStoreMatchOnlyCompleteFoldername) li.Add("matchOnlyCompleteFoldername::" + matchOnlyCompleteFoldername.ToString());
                if (!alreadyStoredExcludeDate) li.Add("excludeDateOnCompleteFoldername::" + excludeDateOnCompleteFoldername.ToString());
                if (!alreadyStoredExcludeUnderscore) li.Add("excludeFoldersWithInitialUnderscore::" + excludeFoldersWithInitialUnderscore.ToString());
                if (!alreadyStoredIgnoreInitialnumbers) li.Add("searchIgnoreFoldersWithInitialNumbers::" + searchIgnoreFoldersWithInitialNumbers.ToString());
                if (!alreadyStoredSearchFilenames) li.Add("searchFilenames::" + searchFilenames.ToString());
                if (!alreadyStoredMatchOnlyCompleteFilename) li.Add("matchOnlyCompleteFilename::" + matchOnlyCompleteFilename.ToString());

                if (!alreadyStoredSearchRegistry) li.Add("searchRegistry::" + searchRegistry.ToString());
                if (!alreadyStoredSearchRegmotiv) li.Add("searchRegMotiv::" + searchRegMotiv.ToString());
                if (!alreadyStoredSearchRegplats) li.Add("searchRegPlats::" + searchRegPlats.ToString());
                if (!alreadyStoredSearchRegbeskrivning) li.Add("searchRegBeskrivning::" + searchRegBeskrivning.ToString());
                if (!alreadyStoredHidefolderpath) li.Add("searchHideFolderPath::" + searchHideFolderPath.ToString());
                if (!alreadyStoredHideDuplicatefoldernames) li.Add("searchHideDuplicateFolderNames::" + searchHideDuplicateFolderNames.ToString());
                txtLines = li.ToArray();
            }

            File.WriteAllLines(configPath, txtLines);
        }

        /// <summary>
        /// Patches the species-list keys in place and appends the missing ones. It works on a List,
        /// so the missing keys are added directly without a separate copy. WriteConfig calls this
        /// too, so the species-list keys survive an ordinary save.
        /// </summary>
        internal static void WriteArtlistaSettings()
        {
            List<string> txtLines = File.ReadAllLines(configPath).ToList();
            bool alreadyStoredAlBaraTaxa = false;
            bool alreadyStoredAlSelectedTaxar = false;
            bool alreadyStoredAlUseFolder = false;
            bool alreadyStoredAlFolderAllowSpecial = false;
            bool alreadyStoredAlFolderAllowNumber = false;
            bool alreadyStoredAlFolderDisallowedBeginnings = false;

            bool alreadyStoredAlUseFile= false;
            bool alreadyStoredAlFileAllowSpecial= false;
            bool alreadyStoredAlFileAllowNumber= false;
            bool alreadyStoredAlFileDisallowedBeginnings = false;

            int i;
            for (i = 0; i < txtLines.Count; i++)
            {
                // Each check is a separate if, so a line that was just rewritten is still tested
                // against the later markers.
                if (txtLines[i].Contains("alBaraTaxa::"))
                {
                    txtLines[i] = "alBaraTaxa::" + alBaraTaxa.ToString();
                    alreadyStoredAlBaraTaxa = true;
                }
                if (txtLines[i].Contains("alSelectedTaxar::"))
                {
                    // The list is joined with commas; an empty list writes 'alSelectedTaxar::',
                    // which ReadConfig turns back into a new empty list.
                    txtLines[i] = "alSelectedTaxar::";
                    for (int ib = 0; ib < alSelectedTaxar.Count; ib++)
                    {
                        txtLines[i] += alSelectedTaxar[ib];
                        if (ib < alSelectedTaxar.Count - 1)
                            txtLines[i] += ",";
                    }
                    alreadyStoredAlSelectedTaxar = true;
                }
                if (txtLines[i].Contains("alUseFolder::"))
                {
                    txtLines[i] = "alUseFolder::" + alUseFolder.ToString();
                    alreadyStoredAlUseFolder = true;
                }
                if (txtLines[i].Contains("alFolderAllowSpecial::"))
                {
                    txtLines[i] = "alFolderAllowSpecial::" + alFolderAllowSpecial.ToString();
                    alreadyStoredAlFolderAllowSpecial = true;
                }
                if (txtLines[i].Contains("alFolderAllowNumber::"))
                {
                    txtLines[i] = "alFolderAllowNumber::" + alFolderAllowNumber.ToString();
                    alreadyStoredAlFolderAllowNumber = true;
                }
                if (txtLines[i].Contains("alFolderDisallowedBeginnings::"))
                {
                    txtLines[i] = "alFolderDisallowedBeginnings::";
                    for (int ib = 0; ib < alFolderDisallowedBeginnings.Count; ib++)
                    {
                        txtLines[i] += alFolderDisallowedBeginnings[ib];
                        if (ib < alFolderDisallowedBeginnings.Count - 1)
                            txtLines[i] += ",";
                    }
                    alreadyStoredAlFolderDisallowedBeginnings = true;
                }

                if (txtLines[i].Contains("alUseFile::"))
                {
                    txtLines[i] = "alUseFile::" + alUseFile.ToString();
                    alreadyStoredAlUseFile = true;
                }
                if (txtLines[i].Contains("alFileAllowSpecial::"))
                {
                    txtLines[i] = "alFileAllowSpecial::" + alFileAllowSpecial.ToString();
                    alreadyStoredAlFileAllowSpecial = true;
                }
                if (txtLines[i].Contains("alFileAllowNumber::"))
                {
                    txtLines[i] = "alFileAllowNumber::" + alFileAllowNumber.ToString();
                    alreadyStoredAlFileAllowNumber = true;
                }
                if (txtLines[i].Contains("alFileDisallowedBeginnings::"))
                {
                    txtLines[i] = "alFileDisallowedBeginnings::";
                    for (int ib = 0; ib < alFileDisallowedBeginnings.Count; ib++)
                    {
                        txtLines[i] += alFileDisallowedBeginnings[ib];
                        if (ib < alFileDisallowedBeginnings.Count - 1)
                            txtLines[i] += ",";
                    }

                    alreadyStoredAlFileDisallowedBeginnings = true;
                }
            }

            // Missing keys go straight onto the end of the List, which WriteAllLines then writes
            // out in full.
            if (!alreadyStoredAlBaraTaxa)
            {
                txtLines.Add("alBaraTaxa::" + alBaraTaxa.ToString());
            }
            if (!alreadyStoredAlSelectedTaxar)
            {
                string selectedTaxarLine = "alSelectedTaxar::";
                for (int ib = 0; ib < alSelectedTaxar.Count; ib++)
                {
                    selectedTaxarLine += alSelectedTaxar[ib];
                    if (ib < alSelectedTaxar.Count - 1) selectedTaxarLine += ",";
                }
                txtLines.Add(selectedTaxarLine);
            }
            if (!alreadyStoredAlUseFolder) txtLines.Add("alUseFolder::" + alUseFolder.ToString());

            if (!alreadyStoredAlFolderAllowSpecial) txtLines.Add("alFolderAllowSpecial::" + alFolderAllowSpecial.ToString());
            if (!alreadyStoredAlFolderAllowNumber) txtLines.Add("alFolderAllowNumber::" + alFolderAllowNumber.ToString());
            if (!alreadyStoredAlFolderDisallowedBeginnings)
            {
                string folderBeginningsLine = "alFolderDisallowedBeginnings::";
                for (int ib = 0; ib < alFolderDisallowedBeginnings.Count; ib++)
                {
                    folderBeginningsLine += alFolderDisallowedBeginnings[ib];
                    if (ib < alFolderDisallowedBeginnings.Count - 1)
                        folderBeginningsLine += ",";
                }
                txtLines.Add(folderBeginningsLine);
            }

            if (!alreadyStoredAlUseFile) txtLines.Add("alUseFile::" + alUseFile.ToString());
            if (!alreadyStoredAlFileAllowSpecial) txtLines.Add("alFileAllowSpecial::" + alFileAllowSpecial.ToString());
            if (!alreadyStoredAlFileAllowNumber) txtLines.Add("alFileAllowNumber::" + alFileAllowNumber.ToString());
            if (!alreadyStoredAlFileDisallowedBeginnings)
            {
                string fileBeginningsLine = "alFileDisallowedBeginnings::";
                for (int ib = 0; ib < alFileDisallowedBeginnings.Count; ib++)
                {
                    fileBeginningsLine += alFileDisallowedBeginnings[ib];
                    if (ib < alFileDisallowedBeginnings.Count - 1)
                        fileBeginningsLine += ",";
                }
                txtLines.Add(fileBeginningsLine);
            }

            File.WriteAllLines(configPath, txtLines);
        }

        /// <summary>
        /// Patches the two copy-target keys in place and appends them if missing. WriteConfig calls
        /// this as well.
        /// </summary>
        internal static void WriteCopySettings()
        {
            string[] txtLines = File.ReadAllLines(configPath);
            bool alreadyStoredCopyToDefaultPath = false;
            bool alreadyStoredCopyToUseDefaultPath = false;
            int i;
            for (i = 0; i < txtLines.Length; i++)
            {
                if (i < txtLines.Length && txtLines[i].Contains("copyToDefaultPath::"))
                {
                    txtLines[i] = "copyToDefaultPath::" + copyToDefaultPath;
                    alreadyStoredCopyToDefaultPath = true;
                }

                if (i < txtLines.Length && txtLines[i].Contains("copyToUseDefaultPath::"))
                {
                    txtLines[i] = "copyToUseDefaultPath::" + copyToUseDefaultPath.ToString();
                    alreadyStoredCopyToUseDefaultPath = true;
                }
            }

            // Always true after the loop, which has no break, so each key not found is appended.
            if (i == txtLines.Length)
            {
                List<string> li = txtLines.ToList();
                if (!alreadyStoredCopyToDefaultPath) li.Add("copyToDefaultPath::" + copyToDefaultPath);
                if (!alreadyStoredCopyToUseDefaultPath) li.Add("copyToUseDefaultPath::" + copyToUseDefaultPath.ToString());

                txtLines = li.ToArray();
            }

            File.WriteAllLines(configPath, txtLines);
        }

        /// <summary>
        /// Resets display and window settings in memory only; nothing is written, so a later
        /// WriteConfig is needed to keep them. Sorting, search, species-list, copy and update
        /// settings, rememberZoom, rememberPanorering, both forward-in-history flags,
        /// keepScreenActive, createLogfile and logPath keep their current values. Unlike Init,
        /// directory becomes the default folder even if it does not exist.
        /// </summary>
        internal static void SetToDefault()
        {
            imageTypes = defaultTypes.ToList();
            intervalChangeSize = defaultChangeSize;
            interval = defaultInterval;
            directory = defaultDirectory;
            startupDirectory = defaultDirectory;
            showRandomOrder = defaultShowRandomOrder;
            showFromSubFolders = defaultShowFromSubFolders;
            zoomStepCount = defaultZoomStepCount;
            maxZoomPercent = defaultMaxZoomPercent;
            beginCarouselAutomatically = defaultCarousel;
            pauseWhileOpeningSmthElse = defaultPauseWhileOpening;
            antalPanoreringssteg = defaultAntalPanoreringssteg;
            showInfoOnBild = defaultShowInfoOnBild;
            fullscreen = defaultFullscreen;
            useScreensaver = defaultUseScreensaver;
            screensaverDelay = defaultScreensaverDelay;
            thingsToShowInShortInfo = defaultThingsToShowInShortInfo.ToList();
            closeForm1OnEscapeBild = defaultCloseForm1OnEscapeBild;
            zoomTowardsMouse = defaultZoomTowardsMouse;
            // Goes through the setter, so the stored point changes only if (130,130) passes
            // IsPointOnScreen.
            form1StartCoordinates = defaultForm1StartCoordinates;
            showForm1InTaskbar = defaultShowForm1InTaskbar;
            showForm1InSystemTray = defaultShowForm1InSystemTray;
            autostartaMimimerat = defaultAutostartaMimimerat;
            screensaverOnAllScreens = true;
            showDifferentImagesOnDifferentScreens= defaultShowDifferentImagesOnDifferentScreens;
            neverCloseForm1OnEscape = defaultNeverCloseForm1OnEscape;
            showUserInfoOnImage = true;
        }

        /// <summary>
        /// Approximates the desktop as one rectangle built from working-area sizes rather than
        /// positions: a screen whose working area starts above Y 0 moves top up by its height, any
        /// other adds its height to bottom, and X works the same way for left and right. Two 1920
        /// by 1040 working areas at X 0 and X 1920, both at Y 0, give left 0, right 3840, top 0 and
        /// bottom 2080.
        /// </summary>
        private static bool IsPointOnScreen(Point point)
        {
            int left = 0;
            int right = 0;
            int top = 0;
            int bottom = 0;

            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Y < 0)
                {
                    top = top - screen.WorkingArea.Height;
                }
                else bottom = bottom + screen.WorkingArea.Height;
                if (screen.WorkingArea.X < 0)
                {
                    left = left - screen.WorkingArea.Width;
                }
                else right = right + screen.WorkingArea.Width;
               
            }
            // The point must also lie at least 200 left of the right edge and 70 above the bottom
            // one; for the example above that accepts X from 0 to 3640 and Y from 0 to 2010, so
            // (130,130) passes.
            return (point.X >= left && point.X <= right - 200 && point.Y >=  top && point.Y <= bottom - 70);
        }

        /// <summary>
        /// Appends the message exactly as given, with no line break added, and creates the file if
        /// it is missing. Any failure, such as a folder in logPath that does not exist, is shown in
        /// a message box instead of being thrown, so the caller gets no error back.
        /// </summary>
        internal static void WriteLog(string logmessage)
        {
            try
            {
                File.AppendAllText(logPath, logmessage);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
    }
}
