/*
 * Reads a file's shell detail columns (the name/value pairs the Windows shell reports for it) into
 * one static list and presents a chosen subset. The path-taking constructor fills that list and
 * lays the matching pairs out as two label columns, names on the left and values on the right,
 * while Show passes a filtered copy to FrmMsgBox instead. The static GetShortInfo and GetFotodatum
 * reuse the same reader for other callers. Because the list is static, every read replaces what
 * the previous read left, so results must be taken from it before the next read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq;
using System.Windows.Forms;

namespace Bildspel
{
    public partial class FrmImageInfo : Form
    {

        /// <summary>
        /// Only hooks the KeyUp handler; the designer layout is built by the other constructor,
        /// which calls InitializeComponent.
        /// </summary>
        public FrmImageInfo()
        {
            this.KeyUp += new KeyEventHandler(FrmImageInfo_KeyUp);
        }


        /// <summary>
        /// Marks every key release as handled.
        /// </summary>
        private void FrmImageInfo_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Builds the window for one file: two label columns in the flow panel, each as wide as its
        /// longest text.
        /// </summary>
        public FrmImageInfo(string filePath)
        {
            this.KeyUp += new KeyEventHandler(FrmImageInfo_KeyUp);
            InitializeComponent();
            // Must run before the loop below, which walks the shared list this call fills.
            GetExtendedFileProperties(filePath);


            // panel1 holds the names and panel2 the values; the left-to-right flow panel places
            // them side by side.
            var panel1 = new Panel();
            var panel2 = new Panel();

            flowLayoutPanel1.FlowDirection = FlowDirection.LeftToRight;
            flowLayoutPanel1.Controls.Add(panel1);
            flowLayoutPanel1.Controls.Add(panel2);


            var list1 = new List<Label>();
            var list2 = new List<Label>();
            int widthCol1 = 0;
            int widthCol2 = 0;
            // Rows follow the order in which the shell returned its columns, and any column not
            // named in the switch is skipped. Each name gets a trailing colon, so Fotodatum
            // becomes "Fotodatum:". Both lists always grow together, so index i in list1 and list2
            // is one row.
            foreach (var item in props)
            {
                switch (item[0])
                {
                    // Cases compare the exact column titles the shell returned, so a column whose
                    // title differs from these Swedish strings falls to default and is not shown.
                    case "Sökväg":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Fotodatum":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Senast ändrad":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Bildstorlek":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Kameramodell":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Exponeringsbias":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Exponeringstid":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Bländartal":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "ISO-hastighet":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Blixt":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Brännvidd":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Programläge":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Vitbalans":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    case "Storlek":
                        list1.Add(new Label() { Text = item[0] + ":" });
                        list2.Add(new Label() { Text = item[1] });
                        break;
                    default:
                        break;
                }

            }
            // With AutoSize on, each label takes its text's width, and the widest label in each
            // list becomes that column's width.
            for (int i = 0; i < list1.Count; i++)
            {
                list1[i].AutoSize = true;
                list2[i].AutoSize = true;
                if (list1[i].Width > widthCol1) widthCol1 = list1[i].Width;
                if (list2[i].Width > widthCol2) widthCol2 = list2[i].Width;
            }
            // Height assumes every row is as tall as the first; for example 10 rows of 16 pixels
            // give 170. With no rows the panels are empty.
            int rowHeight = list1.Count > 0 ? list1[0].Height : 0;
            // Minimum width is both columns plus 50: with columns of 100 and 200 pixels it is 350,
            // while panel1 gets 110 and panel2 250.
            MinimumSize = new Size(widthCol1 + widthCol2 + 50, list1.Count * rowHeight + 10);
            panel1.Width = widthCol1 + 10;
            panel1.Left = 0;
            panel1.Height = list1.Count * rowHeight + 10;
            panel2.Width = widthCol2 + 50;
            panel2.Height = list1.Count * rowHeight + 10;
            this.Width = widthCol1 + widthCol2 + 20;
            int top = 0;
            // Labels are stacked from top 0, each starting where the previous one ended, at the
            // same Top in both panels so a name and its value line up.
            for (int i = 0; i < list1.Count; i++)
            {
                list1[i].Top = top;
                list2[i].Top = top;
                top += list1[i].Height;
                panel1.Controls.Add(list1[i]);
                panel2.Controls.Add(list2[i]);
            }
        }

        /// <summary>
        /// Returns a List of string[] with prop name and property value for predefined list of properties.
        /// </summary>
        /// <param name="path">Path of image</param>
        /// <returns></returns>
        public  static List<string[]> GetShortInfo(string path)
        {
            props.Clear();
            GetExtendedFileProperties(path);
            List<string[]> res = new List<string[]>();
            // Output follows the order of Conf.thingsToShowInShortInfo, not the shell's: a
            // configured name with no value adds nothing, and a name listed twice appears twice.
            foreach (var item in Conf.thingsToShowInShortInfo)
            {
                res.AddRange(props.Where(x => x[0] == item).ToList());
            }
            return res;
        }

        internal static DateTime? GetFotodatum(string path)
        {
            props.Clear();
            GetExtendedFileProperties(path);
            // Null when the shell gave no non-empty Fotodatum column, in which case the method
            // returns null.
            var res = props.FirstOrDefault(x => x[0] == "Fotodatum");
            // The value string goes to WinInteractions.ParseDateTime with '-', ':' and '.' passed
            // as the separator characters.
            if(res!=null) return WinInteractions.ParseDateTime(res[1], '-', ':','.');
            return null;

        }

        /// <summary>
        /// Fills the shared props list with every shell detail column that has both a title and a
        /// value for the file.
        /// </summary>
        private static void GetExtendedFileProperties(string filePath)
        {

            string sValue = "";
            string sKey = "";
            var directory = Path.GetDirectoryName(filePath);
            var fileName = Path.GetFileName(filePath);
            // Clearing first means a file the folder cannot find leaves the list empty rather than
            // holding the previous file's values.
            props.Clear();
            // Create an instance of the shell application
            object shell = Microsoft.VisualBasic.Interaction.CreateObject("Shell.Application");
            // Fetch the type from the shell application
            Type shellAppType = shell.GetType();
            // Gain an instance to the folder which houses the target file
            Shell32.Folder objFolder = (Shell32.Folder)shellAppType.InvokeMember("NameSpace", System.Reflection.BindingFlags.InvokeMethod, null, shell, new object[] { directory });
            // Gain an instance to the target file within the appropriate folder
            Shell32.FolderItem folderItem = objFolder.ParseName(fileName);
            // Check to ensure that the file was found in the folder
            if (folderItem != null)
            {
                // Column indices are probed up to 32766; GetDetailsOf with a null item yields the
                // column's title, and with the file's item its value for that file.
                for (int i = 0; i < 32767; i++)
                {
                    sKey = objFolder.GetDetailsOf(null, i);
                    sValue = objFolder.GetDetailsOf(folderItem, i);
                    // A column with an empty title or an empty value for this file is dropped, so
                    // props holds only pairs that can be shown.
                    if (!string.IsNullOrEmpty(sKey) && !string.IsNullOrEmpty(sValue))
                    {
                        props.Add(new string[] { sKey, sValue });
                    }
                }

            }
        }

        /// <summary>
        /// Shared by all instances and the static methods; each read clears and refills it, so it
        /// describes the most recently read file.
        /// </summary>
        private static List<string[]> props = new List<string[]>();
        /// <summary>
        /// Name filter used by Show; unlike the constructor's switch it also includes Namn.
        /// </summary>
        private static List<string> propnamesToShow = new List<string>() { "Namn", "Sökväg", "Fotodatum", "Senast ändrad", "Bildstorlek", "Kameramodell", "Exponeringsbias", "Exponeringstid", "Bländartal", "ISO-hastighet", "Blixt", "Brännvidd", "Programläge", "Vitbalans", "Storlek" };


        /// <summary>
        /// Does not display this form: it reads the file's properties and opens a FrmMsgBox with
        /// two columns, names and values.
        /// </summary>
        public void Show(string filepath)
        {
            GetExtendedFileProperties(filepath);
            List<string[]> list = new List<string[]>();
            // Loads and disposes the image at once; a missing file, or one Image.FromFile cannot
            // decode, throws here before any window opens.
            Image.FromFile(filepath).Dispose();

            foreach (var item in props)
            {

                // Matching rows keep the shell's column order, and every property, matched or not,
                // is also written to the debug output.
                for (int i = 0; i < propnamesToShow.Count; i++)
                {
                    if (propnamesToShow[i] == item[0])
                        list.Add(new string[] { item[0], item[1] });
                }
                Debug.WriteLine(item[0] + " - " + item[1]);
            }
            FrmMsgBox.ShowMsg(list, "Bildinformation");

        }

        private void FrmImageInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes; every key press, Escape or not, is marked handled and suppressed so
            // no KeyPress follows it.
            if (e.KeyCode == Keys.Escape) Close();
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
    }
}
