/*
 * Checks an update server for a newer build of the running program and, when one exists, downloads
 * a separate updater executable and starts it. Both public methods read a text file from a server
 * folder named after the entry assembly. They take the text before the first '|' as a version and
 * compare it with the entry assembly's version. When the program was started with the update
 * marker among its arguments, both methods instead try to delete the leftover updater beside the
 * executable and report no update.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;

namespace Bildspel
{
    public class AutoUpdate
    {
        /// <summary>
        /// Base URL for this program's files on the server. The constructor sets it to the
        /// configured server address, then the assembly name, then a slash.
        /// </summary>
        private string remoteUri;
        private string remotePath = Conf.updateServer;
        private string sfile = "update.txt";
        private string assemblyName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
        /// <summary>
        /// Marker appended to the updater's arguments. Its presence on this program's command line
        /// means the updater started it.
        /// </summary>
        internal static string updateKey = "&*A3#@!";

        public AutoUpdate()
        {
            remoteUri = remotePath + assemblyName + "/";
        }

        public bool CheckUpdate(out string versionOnInternet)
        {
            bool retur = false;
            versionOnInternet = "";

            string commandLine = Environment.GetCommandLineArgs()[0].Replace(updateKey, "").Replace("\"", "");

            // This is LINQ's Contains over the argument array, so an argument must equal the
            // marker exactly.
            if (Environment.GetCommandLineArgs().Contains(updateKey))
            {
                try
                {
                    // Any exception from the delete is swallowed, so a missing or locked file does
                    // not stop the check from returning.
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\autoupdate.exe");
                }
                catch (Exception)
                {
                }
                return false;
            }

            try
            {
                WebClient wc = new WebClient();
                string line;
                using (StreamReader strm = new StreamReader(wc.OpenRead(remoteUri + sfile)))
                    line = strm.ReadToEnd();
                // An empty file gives no version, so no update is reported.
                if (line != "")
                {
                    string[] b = line.Split('|');
                    // The raw text before the first '|' is passed out even if it does not parse as
                    // a version.
                    versionOnInternet = b[0];
                    if (ThisApplicationIsOld(b[0]))
                    {
                        retur = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any network or read failure counts as no update.
                retur = false;
            }
            return retur;
        }

        private bool ThisApplicationIsOld(string versionStringFromFile)
        {
            Version thisAppsVersion = Assembly.GetEntryAssembly().GetName().Version;
            Version versionFromFile;
            if (Version.TryParse(versionStringFromFile, out versionFromFile))
                return thisAppsVersion < versionFromFile;

            return false;
        }

        /// <summary>
        /// Returns true when the updater was started, or when an error was shown;
        /// GH.UpdateFromInternet exits the application on true. Returns false when there is no
        /// newer version or when the program was started by the updater.
        /// </summary>
        public bool DoAutoUpdate(ref string CommandLine)
        {
            CommandLine = Environment.GetCommandLineArgs()[0].Replace(updateKey, "").Replace("\"", "");
            if (Environment.GetCommandLineArgs().Contains(updateKey))
            {
                try
                {
                    File.Delete(System.Windows.Forms.Application.StartupPath + "\\autoupdate.exe");
                }
                catch (Exception)
                {
                }
                return false;
            }
            bool retur = false;
            try
            {
                WebClient wc = new WebClient();
                string line;
                using (StreamReader strm = new StreamReader(wc.OpenRead(remoteUri + sfile)))
                    line = strm.ReadToEnd();
                if (line != "")
                {
                    string[] b = line.Split('|');
                    if (ThisApplicationIsOld(b[0]))
                    {
                        // Updater arguments are joined with '|': this executable's path, the
                        // remote folder URL, the file named in update.txt, the marker and the
                        // program's first argument without quotes. A file without '|' makes b[1]
                        // throw, which ends in the catch below.
                        string sargs = System.Windows.Forms.Application.ExecutablePath
                            + "|" + remoteUri + "|" + b[1] + "|" + updateKey + "|" + Environment.GetCommandLineArgs()[0].Replace("\"", "");
                        // The updater is fetched from the server root, not the program's folder,
                        // and overwrites any copy beside the executable.
                        wc.DownloadFile(remotePath + "autoupdate.exe", System.Windows.Forms.Application.StartupPath + "\\autoupdate.exe");
                        Process.Start(System.Windows.Forms.Application.StartupPath + "\\autoupdate.exe", sargs);
                        retur = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // An error also returns true, after the message is shown.
                retur = true;
                MessageBox.Show("There was a problem runing the Update check.\nPlease Contact AlroNix Konsult for support.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return retur;
        }
    }
}
