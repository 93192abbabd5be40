/*
 * Publishes program updates, fetches them, and downloads taxonomy files. Update uploads the
 * running executable and a freshly written update.txt over FTP when an FTP user is returned.
 * Otherwise it asks the user and runs AutoUpdate to fetch a newer version. CheckForUpdate stores
 * the result of AutoUpdate.CheckUpdate in RT's update fields. GetTaxafiler reads a list file from
 * the update server, downloads each listed file into a folder beside the executable, then raises
 * the taxonomy update.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bildspel.Taxonomi;

namespace Bildspel
{
    static class GH
    {
       /// <summary>
       /// Version written as the first field of update.txt, the field AutoUpdate compares.
       /// </summary>
       static string assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        static string assemblyName = Assembly.GetExecutingAssembly().GetName().Name.ToString();
        internal static bool Update()
        {
            string sAppFolder = AppDomain.CurrentDomain.BaseDirectory;
            string sFTPName = "";
            string sFTPPass = "";

            // A non-empty FTP user selects the publishing path; an empty one falls through to
            // updating from the internet.
            sFTPName = WinInteractions.GetGHFTPUser();
            if(!string.IsNullOrEmpty(sFTPName))            
            { 
            sFTPPass = WinInteractions.GetFTPPass();
            File.WriteAllText(sAppFolder + "update.txt", assemblyVersion + "|" + assemblyName+ ".exe");

            // The executable goes up before the text file. If the program upload fails, the
            // version file is never sent.
            if (!UploadUpdate(sAppFolder + @"\" + assemblyName + ".exe", sFTPName, sFTPPass))
            {
                MessageBox.Show("Kunde inte ladda upp programmet.");
                RT.Log("Uppdatering misslyckad: Kunde inte ladda upp programmet.");

                return false;
            }

            if (!UploadUpdate(sAppFolder + "update.txt" , sFTPName, sFTPPass))
            {
                MessageBox.Show("Kunde inte ladda upp textfilen.");
                RT.Log("Uppdatering misslyckad: Kunde inte ladda upp textfilen.");
                return false;
            }

           
            MessageBox.Show("Programmet uppladdat.");
            RT.Log("Uppdatering uppladdad.");
            return true;
            }
            else
            {
                return UpdateFromInternet();
            }
            
        }

        /// <summary>
        /// The remote path is the assembly name plus the bare file name. Any exception from the
        /// upload becomes false.
        /// </summary>
        static bool UploadUpdate(string sFile, string sFTPName, string sFTPPass)
        {
            string sFileName = Path.GetFileName(sFile);

            string ftpUrl = "ftp://alronix.se/" + assemblyName + "/" + sFileName;
            try
            {
                return FTPUpload(sFile, ftpUrl, sFTPName, sFTPPass);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the whole file in one write and returns true once the stream is closed. Errors
        /// propagate to UploadUpdate's catch.
        /// </summary>
        static bool FTPUpload(string sFile, string sDest, string sUser, string sPasswd)
        {

            FtpWebRequest request = (FtpWebRequest) WebRequest.Create (sDest);

            request.Credentials = new NetworkCredential(sUser, sPasswd);
            request.Method = WebRequestMethods.Ftp.UploadFile;

            byte[] fileBytes = File.ReadAllBytes(sFile);
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(fileBytes, 0, fileBytes.Length);
            requestStream.Close();
            requestStream.Dispose();
            return true;
        }

        static bool UpdateFromInternet()
        {
            // The method returns true on every path, including when the user answers No.
            if (MessageBox.Show("Detta uppdaterar programmet från internet. Vill du fortsätta?", "Uppdatera program", MessageBoxButtons.YesNo) == DialogResult.No)
                return true;

            // The availability flag is cleared before the attempt, whatever its outcome.
            RT.UpdateAvailable = false;
            string commandLine = "";
            AutoUpdate autoUpdate = new AutoUpdate();
            // True means the updater was started, or an error was already shown; either way the
            // application exits.
            if (autoUpdate.DoAutoUpdate(ref commandLine))
            {
                RT.Log("Uppdaterar");
                Application.Exit();
            }
            else
                MessageBox.Show("Det finns ingen uppdatering för programmet.");

            return true;
        }

      

        /// <summary>
        /// Stores the found version and the availability in RT and returns the availability. Any
        /// exception gives false with an empty version.
        /// </summary>
        internal static bool CheckForUpdate(out string versionOnInternet)
        {
            try
            {
                AutoUpdate au = new AutoUpdate();
                bool downLoadThisVersion = au.CheckUpdate(out versionOnInternet);
                RT.LatestAvailableUpdate = versionOnInternet;
                RT.UpdateAvailable = downLoadThisVersion;
                return RT.UpdateAvailable;
                
            }
            catch
            {
                versionOnInternet = "";
                return false;
            }
        }

        internal static bool GetTaxafiler()
        {
            string url = Conf.updateServer + assemblyName + "/Taxar/";
            //download csv - iff we find it exists
            string filelist = DownloadFile(url + "Taxar.csv", "Taxar.csv");
            if (filelist == "")
                return false;
            
            // Each non-empty line lists one file. Only the text before the first ';' is used, e.g.
            // "a.csv;x" gives "a.csv".
            string[] files = filelist.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (files.Length == 0)
                return false;
            
            foreach (string file in files)
            {
                try
                {
                    filelist = file.Split(';')[0];
                    // The same name is used for the URL and the local file. A failed download only
                    // shows a message inside DownloadFile, and the loop continues.
                    DownloadFile(url + filelist, filelist);//download file
                }
                catch (Exception) { }
            }
            // Raised after the loop even if some downloads failed.
            Art.RaiseUpdateTaxonomi();
            return true;
        }

        /// <summary>
        /// Hämta en fil, spara eller returnera filens objekt som string
        /// </summary>
        /// <param name="url"></param>
        /// <param name="filename">Namnet på filen skriver ev över det som angetts i url</param>
        /// <param name="fileDestination"></param>
        /// <returns>Nerladdat filinnehåll</returns>
        private static string DownloadFile(string url, string filename = "", string fileDestination = "")
        {
            // The default destination is a "Taxa" folder beside the executable.
            if (fileDestination == "")
                fileDestination = Path.GetDirectoryName(Application.ExecutablePath) + "\\Taxa";

            // Removes ".exe" wherever it appears in the destination path.
            fileDestination = fileDestination.Replace(".exe", "");
            try
            {
                if (!Directory.Exists(fileDestination))
                    Directory.CreateDirectory(fileDestination);
            }
            catch (Exception ex)
            {
                FrmMsgBox.ShowMsg("Kunde inte skapa fildestinationsmapp " + fileDestination + "\n\n" + ex.Message, "Fel");
                // Every failure shows a message and returns "", which GetTaxafiler treats as no
                // list.
                return "";
            }
            string sfileContent = "";
            try
            {
                WebRequest request = WebRequest.Create(url);
                using (WebResponse getTime = request.GetResponse())
                {
                    HttpWebResponse resp = getTime as HttpWebResponse;
                    using (StreamReader sOut = new StreamReader(getTime.GetResponseStream()))
                        sfileContent = sOut.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                FrmMsgBox.ShowMsg("Fel vid hämtning av " + url + "\n\n"+ex.Message, "Fel");
                return "";
            }

            try
            {
                // Without a filename, the last segment of the destination folder is used, e.g. the
                // default gives "...\Taxa\Taxa".
                if (filename == "")
                    filename = fileDestination.Split('\\').Last();
                // Writes the downloaded text, overwriting any existing file of that name.
                File.WriteAllText(fileDestination + "\\" + filename, sfileContent);                
            }
            catch (Exception ex)
            {
                FrmMsgBox.ShowMsg("Kunde inte skapa hämtad fil " + filename + ", hämtad från " + url + "\n\n" + ex.Message, "Fel");
                return "";
            }
            return sfileContent;
        }


    }
}
