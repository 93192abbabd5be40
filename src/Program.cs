/*
 * Starts the Windows Forms application: Main sets up rendering and error handling, then Run loads
 * configuration and species data and picks the first window from the joined command-line text. The
 * text may be empty, an update marker, "auto", "search", a "bildspel:" link, an existing file or
 * an existing folder; each of these but "search" writes a start line through RT.LogStart, and any
 * other text opens no window.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Bildspel
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ApplicationExit += Application_ApplicationExit;

            // For a user name containing "devuser" exceptions are left uncaught so they reach the
            // debugger; anyone else gets a message box and a stop line in the log.
            if (RT.WindowUser.ToLower().Contains("devuser"))
            {
                if (Debugger.IsAttached)
                    CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo("en-US");

                Run(args);
            }
            else
            {
                try
                {
                    Run(args);
                }
                catch(Exception er)
                {
                    MessageBox.Show(er.Message);
                    RT.LogStop(er.Message);
                }
            }
            
        }

        private static void Run(string[] args)
        {
            Conf.Init();

            Taxonomi.Artinfo.LasInArtinfo();
            string path = GetArg(args);

            if (path == "")
            {
                // Application.Run blocks until this form closes, so the start line is logged only
                // afterwards.
                Application.Run(new Form1());
                RT.LogStart("");
            }
            else if (path.Contains(AutoUpdate.updateKey))
            {
                Application.Run(new Form1());
                // When started with the update marker, autoupdate.exe next to the executable is
                // deleted once the form has closed.
                if (File.Exists(Application.StartupPath + "\\autoupdate.exe"))
                    File.Delete(Application.StartupPath + "\\autoupdate.exe");
                RT.LogStart(path);
            }
            else if (path == "auto")
            {
                Application.Run(new Form1("auto"));
                RT.LogStart(path);
            }

            else if(path == "search")

                Application.Run(new Bildspel.HelperForms.FrmSearch2());

            else if (path.ToLower().Contains("bildspel:"))
            {
                MessageBox.Show("Börds är inte implementerat. Kontakta Elsa.\nStartargument: " + path);
                Application.Run(new Form1());
                RT.LogStart(path);
            }
            else if (File.Exists(path))
            {
                // These are set before LogStart reads them, so the log names the image file; for a
                // folder they stay unset and the line says "med argument".
                RT.StartedWithImage = true;
                RT.StartupImagePath = path;
                Application.Run(Bild.CreateBild(path));
                RT.LogStart(path);
            }
            else if (Directory.Exists(path))
            {
                Application.Run(Bild.CreateBild(path));  
                RT.LogStart(path);
            }
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Joins all arguments with single spaces and drops every double quote, so a path split at
        /// its spaces becomes one string again: "C:\My" and "Pics" give "C:\My Pics". No arguments
        /// give an empty string.
        /// </summary>
        private static string GetArg(string[] args)
        {
            string path = "";
            if (args != null && args.Length > 0)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    path += args[i];
                    if (i < args.Length - 1)
                        path += " ";
                    path = path.Replace("\"", "");
                }
            }

            return path;
        }
    }
} // End namespace
