/*
 * Holds process-wide state and helpers shared by the forms: start-up flags, an update-available
 * flag that raises an event, logging, a screen-bounds test, a cached directory scan for image
 * files, two matchers that pair image identifications from WinInteractions with files on disk, and
 * helpers that open the search form, web pages or files. GetAllImages keeps its results in static
 * fields, so the matchers and any other caller share one cache and one completion event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Timers;
using System.Windows.Forms;

namespace Bildspel
{
    //RunTime
    internal static class RT
    {
        /// <summary>
        /// Set by Program before RT.LogStart, together with StartupImagePath, so that the start
        /// line can name the file the program was opened with.
        /// </summary>
        internal static bool StartedWithImage = false;

        internal static string StartupImagePath = "";
        internal static string LatestAvailableUpdate = "";

        internal static bool imageSearchComplete = false;

        private static bool _updateAvailable = false;
        internal static bool UpdateAvailable
        {
            get { return _updateAvailable; }
            // Every assignment raises UpdateAvailableChanged, even when the value does not change.
            set { _updateAvailable = value; RaiseUpdateAvailableChanged(); }
        }
        internal static event EventHandler UpdateAvailableChanged;

        static string _windowsuser;
        internal static string WindowUser
        {
            get
            {
                // The user name is fetched from WinInteractions on first read and kept for the
                // rest of the run.
                if (_windowsuser == null)
                    _windowsuser = WinInteractions.GetWindowsUser();
                return _windowsuser;
            }
        }

        /// <summary>
        /// Captured once when RT is first used; Art builds the taxonomy folder path from it.
        /// </summary>
        internal static string ExecutablePath = Application.ExecutablePath;

        /// <summary>
        /// Paths are cut into folder and name at either separator: Windows writes backslashes, Mono
        /// slashes.
        /// </summary>
        internal static readonly char[] PathSeparators = { '\\', '/' };

        internal static void LogStart(string startargs)
        {
            // The start message is written whether or not Conf.createLogfile is set, and ends with
            // a bare "\n" rather than Environment.NewLine.
            string startmsg = DateTime.Now.ToString() + " Startat ";

            if (String.IsNullOrEmpty(startargs))
            { }
            else
            {
                // The executable path is removed before the tests, which run in order: update
                // marker, "auto", a "bildspel:" link, then a file or plain arguments. An empty
                // argument leaves only "Startat" after the time.
                string arg = startargs.Replace(Application.ExecutablePath, "");
                if (arg.Contains(AutoUpdate.updateKey))
                    startmsg += "efter uppdatering";
                else if (arg.Trim() == "auto")
                    startmsg += "via autostart";
                else if (arg.ToLower().Contains("bildspel:"))
                    startmsg += "från Börds";
                else
                {
                    if (StartedWithImage)
                        startmsg += "via fil " + StartupImagePath;
                    else
                    {
                        startmsg += "med argument " + startargs;
                    }
                }
            }
            File.AppendAllText(Conf.logPath, startmsg + "\n");
        }
        internal static void LogStop(string msg)
        {
            // The two line breaks plus the one Log appends leave blank lines between runs in the
            // log.
            Log(DateTime.Now.ToString() + " Avslutat " + msg + Environment.NewLine + Environment.NewLine);
        }
        internal static void Log(string msg)
        {
            if (!Conf.createLogfile)
                return;
            File.AppendAllText(Conf.logPath, msg + Environment.NewLine);
        }

        /// <summary>
        /// Handlers receive a new object as sender, so they cannot tell the source from it.
        /// </summary>
        internal static void RaiseUpdateAvailableChanged()
        {
            if (UpdateAvailableChanged != null)
                UpdateAvailableChanged(new object(), new EventArgs());
        }

        internal static event EventHandler ImageReadComplete;

        /// <summary>
        /// Builds the union of all screens' bounds, starting from the origin, and returns true when
        /// the rectangle's top-left corner lies inside it with more than 100 pixels to its right.
        /// Example: one 1920 by 1080 screen at 0,0 gives left 0 and right 1920; a rectangle at X =
        /// 1850 fails because 1950 is not below 1920.
        /// </summary>
        internal static bool GetCheckWithinScreenBounds(Rectangle rect)
        {
            int left = 0;
            int right = 0;
            int top = 0;
            int bottom = 0;

            Rectangle bounds;
            foreach (Screen screen in Screen.AllScreens)
            {
                bounds = screen.Bounds;
                if (bounds.Left < left)
                    left = bounds.Left;
                else if (bounds.Left + bounds.Width > right)
                    right = bounds.Left + bounds.Width;
                if (bounds.Top < top)
                    top = bounds.Top;
                else if (bounds.Top + bounds.Height > bottom)
                    bottom = bounds.Top + bounds.Height;
            }

            return rect.X >= left && rect.X + 100 < right && rect.Y >= top && rect.Top < bottom;
        }

        /// <summary>
        /// Shared by every call, including recursive ones, which append to it; non-null results
        /// handed to callers are copies.
        /// </summary>
        static List<string> images = new List<string>();
        static string lastSearchedDirectory = "";
        internal static List<string> GetAllImages(string directory, bool firstCall = true, int BildInstans = 0)
        {
            if (!Directory.Exists(directory))
            {
                MessageBox.Show("Mappen finns inte (" + directory + ").");
                return null;
            }

            // Returning the same directory again skips the disk walk. Changes to
            // Conf.showFromSubFolders or to the files are not seen until another directory is
            // searched. A recursive call always walks its folder.
            if (firstCall && directory == lastSearchedDirectory)
            {
                return images.ToList();
            }
            
            if (firstCall)
                images.Clear();

            // With Conf.showFromSubFolders off, subfolders are added like files and later dropped
            // by the extension filter.
            List<string> dirImages = Directory.GetFileSystemEntries(directory).ToList();
            foreach (string img in dirImages)
            {
                if (Conf.showFromSubFolders && Directory.Exists(img))
                    GetAllImages(img, false);
                else
                    images.Add(img);
            }

            if (firstCall)
            {
                // Keeps only paths whose extension, which Path.GetExtension returns with its dot,
                // equals an entry of Conf.imageTypes ignoring case, so those entries must include
                // the dot. A type listed twice would list its files twice, since this is a join.
                var f = from img in images
                        join type in Conf.imageTypes on Path.GetExtension(img).ToLower() equals type.ToLower()
                        select img;
                images = f.ToList();
                imageSearchComplete = true;
                // BildInstans is passed as the sender; recursive calls never raise the event, and
                // it fires before lastSearchedDirectory is updated.
                if(ImageReadComplete != null)
                    ImageReadComplete(BildInstans, new EventArgs());
                lastSearchedDirectory = directory;

            }
            return images.ToList();
        }

        /// <summary>
        /// Returns files under directory that match the identifications WinInteractions gives for
        /// search: entry [0] is a file name and [1] an optional date text. A file is kept when its
        /// name matches and its folder path names the date as CheckDate tests it; identifications
        /// without a date add nothing.
        /// </summary>
        internal static List<string> GetRegistryImages(List<string> search, string directory, bool caseSensitive = false)
        {
            Stopwatch watch = Stopwatch.StartNew();
            long lastEllapsed = 0;
            List<string[]> ids = WinInteractions.GetImageIdentifications(search, true, true, false);

            List<string> falskaMinnesmatcher = new List<string>();
            List<string> images;
            images = GetAllImages(directory);
            if (images == null)
                return falskaMinnesmatcher;

            // First narrows the scan to files whose name, after the last slash or backslash,
            // equals some identification name ignoring case; a name listed twice among the
            // identifications leaves that file in twice.
            images = (from apath in images
                              join path
                              in ids on apath.Substring(apath.LastIndexOfAny(PathSeparators) + 1).ToLower()
                          equals path[0].ToLower()
                          select apath).ToList();


            List<string[]> utsorterade = new List<string[]>();

            for (int i = 0; i < ids.Count; i++)
            {
                List<string> filenamed;
                lastEllapsed = watch.ElapsedMilliseconds;
                filenamed = (from x in images where Path.GetFileName(x).ToLower() == Path.GetFileName(ids[i][0]).ToLower() select x).ToList();
                if (filenamed.Count == 0)
                    continue;
                else
                {
                    // With caseSensitive, names without extension must match exactly, so "A.jpg"
                    // and "a.jpg" no longer pair, while the extension still compares ignoring
                    // case.
                    if (caseSensitive)
                    {
                        // Stora bokstäver gäller
                        for (int k = filenamed.Count - 1; k >= 0; k--)
                            if (Path.GetFileNameWithoutExtension(ids[i][0]) != Path.GetFileNameWithoutExtension(filenamed[k]))
                                filenamed.RemoveAt(k);
                    }
                    if (filenamed.Count == 0)
                        continue;


                    // Looks for a backslash plus the four-digit year in the folder path (slashes
                    // turned to backslashes), skips one separator after it if present, and tests
                    // the rest for month and day written without leading zeros, as substrings.
                    // Example: "D:\Bilder\2021\6\14" and 14 June 2021: the text after "\2021"
                    // starts with a backslash, so "6\14" is searched and holds both "6" and "14".
                    Func<DateTime, string, bool> CheckDate = (idDate, apath) =>
                    {
                        string dir = Path.GetDirectoryName(apath).Replace('/', '\\');
                        bool match = dir.Contains("\\" + idDate.Year.ToString());
                        if (dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 5).StartsWith("\\"))
                        {
                            match = match && dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 6).Contains(idDate.Month.ToString());
                            bool yearAndMonth = match;
                            match = match && dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 6).Contains(idDate.Day.ToString());
                            if (!match)
                            {
                                // With the year and month found, the next and previous day are
                                // tried too. idDate keeps the date last tried, which is stored for
                                // the sorted-out image.
                                idDate = idDate.AddDays(1);
                                match = yearAndMonth && dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 6).Contains(idDate.Day.ToString());
                                if (!match)
                                {
                                    idDate = idDate.AddDays(-2);
                                    match = yearAndMonth && dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 6).Contains(idDate.Day.ToString());
                                }
                            }
                        }
                        else
                        {
                            match = match && dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 5).Contains(idDate.Month.ToString());
                            bool yearAndMonth = match;
                            match = match && dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 5).Contains(idDate.Day.ToString());
                            if (!match)
                            {
                                idDate = idDate.AddDays(1);
                                match = yearAndMonth && dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 5).Contains(idDate.Day.ToString());
                                if (!match)
                                {
                                    idDate = idDate.AddDays(-2);
                                    match = yearAndMonth && dir.Substring(dir.IndexOf("\\" + idDate.Year.ToString()) + 5).Contains(idDate.Day.ToString());
                                }
                            }
                        }
                        if (!match)
                            utsorterade.Add(new string[2] { apath, idDate.ToString() });
                        return match;
                    };
                    // Seconds are cut from the parsed date; DateTime.Parse uses the current
                    // culture and throws on text it cannot read.
                    if(ids[i].Length > 1 && ids[i][1] != "")
                    {
                        DateTime date1 = DateTime.Parse(ids[i][1]);
                        date1 = date1.AddSeconds(date1.Second*-1);
                        var filterdImages = from img in filenamed
                                            where
                                            CheckDate(date1, img)
                                            select img;

                        // Every file that passed CheckDate for this identification is added, so
                        // one identification can add several files.
                        filenamed = filterdImages.ToList();
                        falskaMinnesmatcher.AddRange(filenamed);
                    }
                }
            }
            Debug.WriteLine("Snabbdatum: " + watch.ElapsedMilliseconds.ToString());
            Debug.WriteLine("Långsamt: " + watch.ElapsedMilliseconds.ToString());

            return falskaMinnesmatcher;
        }

        /// <summary>
        /// Same pairing as GetRegistryImages, but the date test only asks whether year, month and
        /// day each appear anywhere in the full path, with no shift of a day. Example:
        /// "D:\2021\06\14\a.jpg" and 14 June 2021 contains "2021", "6" and "14", so it is kept.
        /// </summary>
        internal static List<string> GetRegistryImagesWithName(List<string> search, string directory, bool caseSensitive = false)
        {
            Stopwatch watch = Stopwatch.StartNew();
            long lastEllapsed = 0;
            List<string[]> ids = WinInteractions.GetImageIdentifications(search, true, true, false);
            List<string> falskaMinnesmatcher = new List<string>();
            List<string> images;
            images = GetAllImages(directory);
            if (images == null)
                return falskaMinnesmatcher;
            var filtered1 = from apath in images
                            join path in ids on apath.Substring(apath.LastIndexOfAny(PathSeparators) + 1).ToLower() equals path[0].ToLower()
                            select apath;
            images = filtered1.ToList();

            for (int i = 0; i < ids.Count; i++)
            {
                lastEllapsed = watch.ElapsedMilliseconds;
                var filenamed = from x in images where Path.GetFileName(x).ToLower() == Path.GetFileName(ids[i][0]).ToLower() select x;
                List<string> filename = filenamed.ToList();
                if (filename.Count == 0)
                    continue;
                if (caseSensitive)
                {
                    // Stora bokstäver gäller
                    for (int k = filename.Count - 1; k >= 0; k--)
                        if (Path.GetFileNameWithoutExtension(ids[i][0]) != Path.GetFileNameWithoutExtension(filename[k]))
                            filename.RemoveAt(k);
                }

                if (filename.Count == 0)
                    continue;
                if (ids[i].Length > 1 && ids[i][1] != "")
                {
                    DateTime idDate = DateTime.Parse(ids[i][1]);
                    idDate = idDate.AddSeconds(idDate.Second * -1);
                    var filterdImages = from img in filename
                                        where
                                        img.Contains(idDate.Year.ToString()) && img.Contains(idDate.Month.ToString()) &&
                                        img.Contains(idDate.Day.ToString())
                                        select img;
                    filename = filterdImages.ToList();
                    falskaMinnesmatcher.AddRange(filename);
                }
            }
            Debug.WriteLine(watch.ElapsedMilliseconds);

            return falskaMinnesmatcher;
        }

        internal static void OpenSearch()
        {
            Bildspel.HelperForms.FrmSearch2 frmSearch = new Bildspel.HelperForms.FrmSearch2();
            frmSearch.Show();
        }

        /// <summary>
        /// Passes the position to the search form's constructor; both overloads show the form
        /// without blocking.
        /// </summary>
        internal static void OpenSearch(int x, int y)
        {
            Bildspel.HelperForms.FrmSearch2 frmSearch = new Bildspel.HelperForms.FrmSearch2(x, y);
            frmSearch.Show();
        }

        internal static void OpenInArtfakta(string taxonId)
        {
            if (taxonId == "")
                return;
            Open("https://artfakta.se/taxa/" + taxonId + "/information");
        }
        /// <summary>
        /// Opens a web page or a document in the program that the system chooses for it. Under
        /// Mono, Process.Start hands neither to that program by itself, so xdg-open is started.
        /// </summary>
        internal static void Open(string urlOrFile)
        {
            // The argument is wrapped in double quotes so xdg-open receives a path or address with
            // spaces as one argument.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + urlOrFile + "\"");
            else
                Process.Start(urlOrFile);
        }

        internal static void OpenInVilkenArt(string vetnamn)
        {
            if (vetnamn == "")
                return;
            // The scientific name is escaped, so a space becomes %20 in the query.
            Open("https://vilkenart.se/Art.aspx?Namn=" + Uri.EscapeDataString(vetnamn));
        }
    }
} // End namespace
