/*
 * Moves or copies every file of a chosen folder into subfolders of a destination folder, one
 * subfolder per date, named in the format chosen with the radio buttons. Init fills the controls
 * from the saved settings in Conf, and btnSetDefaultDestination_Click writes the controls back to
 * Conf. A run starts in btnSave_Click, which checks the paths with CheckPaths and then calls Sort.
 * Sort walks the folder, picks a date for each file, names the folder with GetFormateratDatum and
 * settles name clashes through CheckFileExists. The fields sortFailed and stopSorting carry error
 * state from Sort back to btnSave_Click, which uses them to decide whether to delete the source
 * folder and whether to report success.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Bildspel
{
    public class FrmSorteraTillDatummappar : Form
    {
        private GroupBox r;
        private RadioButton rbYYYYMM;
        private RadioButton rbMMDD;
        private RadioButton rbYYMMDD;
        private RadioButton rbYYYYMMDD;
        private RadioButton rbYYYY_MM_DD;
        private TextBox tbToSort;
        private Label label1;
        private Label label2;
        private TextBox tbDestination;
        private Button btnOpenToSort;
        private Button btnOpenDestination;
        private Button btnSetDefaultDestination;
        private Button btnSave;
        private Button btnCancel;
        private CheckBox cbDeleteOld;
        private CheckBox cbCopyInsteadOfReplace;
        private CheckBox cbSortSubfolders;
        private CheckBox cbUseFotodatum;
        private ToolTip toolTip1;
        private Label lblExplanation;
        private CheckBox cbFiltyper;
        private Label lblError;
        /// <summary>
        /// Despite its prefix this is a multiline text box with one file type per line.
        /// CheckExtension reads its Lines, and Init leaves it out when attaching the Escape
        /// handler.
        /// </summary>
        private TextBox lbFiltyper;
        /// <summary>
        /// Set when a file could not be sorted, so the source folder is kept, and when the user then
        /// chose to stop sorting.
        /// </summary>
        private bool sortFailed, stopSorting;

        public FrmSorteraTillDatummappar()
        {
            Init();
        }

        /// <summary>
        /// StartPosition has to be Manual before SetDesktopLocation, or the form's default start
        /// position would override the given x and y.
        /// </summary>
        public FrmSorteraTillDatummappar(int x, int y)
        {
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(x, y);

            Init();
        }

        private void Init()
        {
            // The controls are only created here, so every later line of Init depends on this call
            // coming first.
            InitializeComponent();

            KeyUp += FrmSorteraTillDatummappar_KeyUp;

            // Prepopulate values
            tbDestination.Text = Conf.sortedByDateFolderLocationDefault;
            tbToSort.Text = Conf.folderToSortPath;

            // The match ignores case. Any other stored value, including the "YYYY-MM-DD" that
            // btnSetDefaultDestination_Click writes, falls through to the YYYY-MM-DD button.
            if (Conf.datumformat.ToUpper() == "YYMMDD")
                rbYYMMDD.Checked = true;
            else if (Conf.datumformat.ToUpper() == "YYYYMMDD")
                rbYYYYMMDD.Checked = true;
            else if (Conf.datumformat.ToUpper() == "MMDD")
                rbMMDD.Checked = true;
            else if (Conf.datumformat.ToUpper() == "YYYYMM")
                rbYYYYMM.Checked = true;
            else
                rbYYYY_MM_DD.Checked = true;

            cbCopyInsteadOfReplace.Checked = Conf.copyInsteadOfMove;
            cbDeleteOld.Checked = Conf.deleteSortedFolder;
            cbSortSubfolders.Checked = Conf.sortSubfolders;
            cbUseFotodatum.Checked = Conf.sortByFotodatum;
            cbFiltyper.Checked = Conf.sortOnlySpecifiedFiletypes;
            lbFiltyper.Lines = Conf.sortFiletypes.ToArray();

            lblExplanation.AutoSize = true;
            lblExplanation.Text = "Alla filtyper sorteras, även icke-bilder.\n\nOm det finns flera bilder med samma datum och namn:\n- Om bilderna är lika stora (alltså troligen identiska) sorteras den första som hittas\n   och den andra ligger kvar i originalmappen (som tas bort om den rutan kryssats i).\n- Om bilderna är olika döps den andra som hittas till <namn><löpnummer> där\n   löpnumret är det antal extra bilder med samma namn och datum som hittats.";


            // Close form when Escape pressed
            DialogResult = DialogResult.Cancel;


            // Controls holds only direct children, so the radio buttons inside the group box r do
            // not get the Escape handler.
            foreach (Control control in Controls)
                if (control.Name != "lbFiltyper")
                    control.KeyDown += Control_KeyDown;
        }


        // Hindrar windows fula default-alert
        private void FrmSorteraTillDatummappar_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape disposes the form at once instead of calling Close. DialogResult was
                // already set to Cancel in Init.
                Dispose();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOpenToSort_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    tbToSort.Text = folder.SelectedPath;
                }
            }
        }

        private void btnOpenDestination_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    tbDestination.Text = folder.SelectedPath;
                }
            }
        }

        private void btnSetDefaultDestination_Click(object sender, EventArgs e)
        {
            // This is the reverse of the mapping in Init, so a value written here is read back
            // into the same controls next time.
            Conf.sortedByDateFolderLocationDefault = tbDestination.Text;
            Conf.folderToSortPath = tbToSort.Text;
            if (rbYYMMDD.Checked)
                Conf.datumformat = "YYMMDD";
            else if(rbYYYYMMDD.Checked)
                Conf.datumformat = "YYYYMMDD";
            else if(rbMMDD.Checked)
                Conf.datumformat = "MMDD";
            else if(rbYYYYMM.Checked)
                Conf.datumformat = "YYYYMM";
            else
                Conf.datumformat = "YYYY-MM-DD";

            Conf.deleteSortedFolder = cbDeleteOld.Checked;
            Conf.sortSubfolders = cbSortSubfolders.Checked;
            Conf.copyInsteadOfMove = cbCopyInsteadOfReplace.Checked;
            Conf.sortByFotodatum = cbUseFotodatum.Checked;
            Conf.sortOnlySpecifiedFiletypes = cbFiltyper.Checked;
            Conf.sortFiletypes.Clear();
            // Lines also includes blank lines. A blank entry never matches in CheckExtension,
            // because an empty string contains no extension.
            Conf.sortFiletypes = lbFiltyper.Lines.ToList();
            Conf.WriteSorteringsDefaults();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // CheckPaths may replace either text box with the folder of a file that was typed in,
            // so both boxes are read only after it returns.
            if (!CheckPaths()) return;

            Cursor.Current = Cursors.WaitCursor;
            // Both flags are fields that outlive a run, so they are reset before each new one.
            sortFailed = stopSorting = false;
            // Sorting runs on the UI thread, so the form stays unresponsive, showing the wait
            // cursor, until Sort returns.
            Sort(tbToSort.Text);

            // The source folder is removed only when every file type was handled and every file was
            // sorted. With a filter on, or after an error, files left behind must not be deleted
            // along with it.
            if (cbDeleteOld.Checked && !cbFiltyper.Checked && !sortFailed) // om man har filttyper på skall inte alla mappar tas bort, t.ex. undermappar
                WinInteractions.DeleteDirectory(tbToSort.Text);
            Cursor.Current = Cursors.Default;

            // When the user chose to stop after an error, Sort has already closed the form, so no
            // completion message is shown.
            if (!stopSorting)
                MessageBox.Show("Klart!");
        }

        /// <summary>
        /// Depth first: with subfolders enabled, each subfolder is sorted before the folder's own
        /// files. For a folder A containing B, B's files are handled first, then A's. The check on
        /// stopSorting lets calls still queued in a parent's loop return at once after the user
        /// stops.
        /// </summary>
        private void Sort(string directory)
        {
            string destination;
            string path;
            DateTime? fotodatum;

            if (stopSorting) return;
            if (cbSortSubfolders.Checked)
            {
                string[] dirs = Directory.GetDirectories(directory);
                foreach (string d in dirs)
                    Sort(d);
            }

            // kolla mot error
            if (cbFiltyper.Checked && lbFiltyper.Text == "")
            {
                // This check runs in every call, after the subfolders, so an empty filter list
                // sorts nothing anywhere. btnSave_Click still reports "Klart!", but it does not
                // delete the folder because the filter is on.
                lblError.Text = "Välj filtyp.";
                lblError.Visible = true;
                return;
            }
            else
                lblError.Visible = false;

            // ta bort punkt i ev filtyper
            lbFiltyper.Text = lbFiltyper.Text.Replace(".", "");

            // Only this folder's own files are listed; subfolders are reached through the
            // recursion above.
            string[] files = Directory.GetFiles(directory);
            if (files == null || files.Length == 0) return;
            // One try covers the whole loop. The first failing file ends this folder's remaining
            // files, while other folders go on unless the user answers No.
            try
            {
                for (int i = 0; i < files.Length; i++)
                {
                    if (!CheckExtension(files[i])) continue;

                    // When the file has no photo date (GetFotodatum returns null), the last write
                    // time is used, the same as when the option is off.
                    if (cbUseFotodatum.Checked)
                    {
                        fotodatum = FrmImageInfo.GetFotodatum(files[i]);
                        if (fotodatum != null)
                            destination = GetFormateratDatum(fotodatum.Value);
                        else
                            destination = GetFormateratDatum(System.IO.File.GetLastWriteTime(files[i]));
                    }
                    else
                        destination = GetFormateratDatum(System.IO.File.GetLastWriteTime(files[i]));

                    path = tbDestination.Text + "\\" + destination;
                    if (!Directory.Exists(path))
                        System.IO.Directory.CreateDirectory(path);
                    if (cbCopyInsteadOfReplace.Checked)
                    {
                        // A result of -1 means no name clash, so the original name is kept. A
                        // result of 0 means a file of the same name and size exists, so this file
                        // is skipped and stays in the source. A result n above 0 means the name
                        // gets suffix n. For example, if photo.jpg and photo1.jpg both exist with
                        // other sizes, the result is 2 and the file becomes photo2.jpg.
                        int check = CheckFileExists(files[i], path);
                        if (check == -1)
                            File.Copy(files[i], path + "\\" + Path.GetFileName(files[i]));
                        else if (check > 0)
                            File.Copy(files[i], path + "\\" + Path.GetFileNameWithoutExtension(files[i]) + check + Path.GetExtension(files[i]));

                    }
                    else
                    {
                        // Same decision as the copy branch. A skipped file is left in the source
                        // folder, which is then removed only if deletion goes ahead in
                        // btnSave_Click.
                        int check = CheckFileExists(files[i], path);
                        if (check == -1)
                            File.Move(files[i], path + "\\" + Path.GetFileName(files[i]));
                        else if (check > 0)
                            File.Move(files[i], path + "\\" + Path.GetFileNameWithoutExtension(files[i]) + check + Path.GetExtension(files[i]));
                    }

                }
            }
            catch (Exception ex)
            {
                // Setting this keeps btnSave_Click from deleting a source folder that may still
                // hold unsorted files.
                sortFailed = true;
                RT.Log("Fel vid sortering av mapp: " + directory + "\n" + ex.Message);
                if (MessageBox.Show("Fel vid sortering av mapp: " + directory + "\n" + ex.Message + "\n\nFortsätt sortera eventuella kvarvarande mappar?", "Fel", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // Close is called from inside the recursion, and the stopSorting flag makes
                    // every later Sort call return without touching files.
                    stopSorting = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// The character cuts assume a short date laid out as a four-digit year, month and day,
        /// separated by '-'. Once the separators are gone, Remove(0, 2) drops the first two year
        /// digits, Remove(0, 4) drops the whole year, and Remove(6) keeps the year and month.
        /// </summary>
        private string GetFormateratDatum(DateTime datum)
        {
            if (rbYYYY_MM_DD.Checked)
                return datum.ToShortDateString();
            else if (rbYYYYMMDD.Checked)
                return datum.ToShortDateString().Replace("-", "");
            else if (rbYYMMDD.Checked)
                return datum.ToShortDateString().Replace("-", "").Remove(0, 2);
            else if (rbMMDD.Checked)
                return datum.ToShortDateString().Replace("-", "").Remove(0, 4);
            else    // YYYYMM
                return datum.ToShortDateString().Replace("-", "").Remove(6);
        }

        /// <summary>
        /// With no filter every file passes. Otherwise a file passes when its extension, without
        /// the dot and lower-cased, appears as text inside any line of the list. A file without an
        /// extension does not pass.
        /// </summary>
        private bool CheckExtension(string file)
        {
            if (!cbFiltyper.Checked) return true;   // alla filtyper är ok om sortera endast dessa filtyper inte är ikryssat

            // The match is substring-based. A line "tiff" lets a ".tif" file through, because
            // "tiff" contains "tif".
            for (int i = 0; i < lbFiltyper.Lines.Length; i++)
                if (Path.GetExtension(file) != "" && lbFiltyper.Lines[i].ToLower().Contains(Path.GetExtension(file).Replace(".", "").ToLower()))
                    return true;

            return false;
        }

        /// <summary>
        /// Returns false, after a message, when a folder is missing or the user declines to use a
        /// file's folder. On Yes, a file path in either box is replaced by its containing folder.
        /// </summary>
        private bool CheckPaths()
        {
            if (File.Exists(tbToSort.Text))
            {
                if (MessageBox.Show("Kan inte sortera en fil. Sortera filens mapp?", "Fel", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    tbToSort.Text = Path.GetDirectoryName(tbToSort.Text);
                else
                    return false;
            }
            else if (!Directory.Exists(tbToSort.Text))
            {
                MessageBox.Show("Mappen du vill sortera finns inte.");
                return false;
            }

            if (File.Exists(tbDestination.Text))
            {
                if (MessageBox.Show("Kan inte lägga filer i en fil. Använd filens mapp?", "Fel", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    tbDestination.Text = Path.GetDirectoryName(tbDestination.Text);
                else
                    return false;
            }
            else
            {
                if (!Directory.Exists(tbDestination.Text))
                {
                    MessageBox.Show("Mappen du vill lägga mappar i finns inte.");
                    return false;
                }

                // This is a text containment test, so it refuses any destination path whose text
                // includes the source path, such as a destination folder inside the source, while
                // deletion is chosen.
                if(tbDestination.Text.Contains(tbToSort.Text) && cbDeleteOld.Checked)
                {
                    MessageBox.Show("Vad är meningen med att sortera filer för att genast slänga allting i papperskorgen?\nLägg de sorterade mapparna på någon plats du tänker behålla, eller kryssa ur \"Ta bort sorterad mapp\"");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// nr is the suffix currently being tried; -1 on the first call means the plain file name.
        /// The method recurses with nr + 1 for as long as a same-named file of a different size
        /// exists.
        /// </summary>
        private int CheckFileExists(string fileToCopy, string fullDestinationPath, int nr = -1)
        {
            string fileName = "";


            if (nr > 0)
                fileName = Path.GetFileNameWithoutExtension(fileToCopy) + nr + Path.GetExtension(fileToCopy);
            else
                fileName = Path.GetFileName(fileToCopy);


            // The destination folder is listed once per call, and names are compared ignoring
            // case.
            string[] files = Directory.GetFiles(fullDestinationPath);
            string name = "";
            for (int i = 0; i < files.Length; i++)
            {
                name = Path.GetFileName(files[i]);
                if (name.ToLower() == fileName.ToLower())
                {
                    // The two files' sizes (FileLen) are compared. Equal sizes count as the same
                    // file; different sizes move on to the next numbered name.
                    if (File.Exists(fullDestinationPath + "\\" + name) && !(Microsoft.VisualBasic.FileSystem.FileLen(fullDestinationPath + "\\" + name) == Microsoft.VisualBasic.FileSystem.FileLen(fileToCopy)))
                    {
                        if (nr < 0)
                            nr = 0;
                        nr++;
                        return CheckFileExists(fileToCopy, fullDestinationPath, nr);
                    }

                    return 0;
                }
            }

            // No clash was found: this returns -1 on the first call, otherwise the first suffix
            // number that is free.
            return nr;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSorteraTillDatummappar));
            this.r = new System.Windows.Forms.GroupBox();
            this.rbYYYYMM = new System.Windows.Forms.RadioButton();
            this.rbMMDD = new System.Windows.Forms.RadioButton();
            this.rbYYMMDD = new System.Windows.Forms.RadioButton();
            this.rbYYYYMMDD = new System.Windows.Forms.RadioButton();
            this.rbYYYY_MM_DD = new System.Windows.Forms.RadioButton();
            this.tbToSort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDestination = new System.Windows.Forms.TextBox();
            this.btnOpenToSort = new System.Windows.Forms.Button();
            this.btnOpenDestination = new System.Windows.Forms.Button();
            this.btnSetDefaultDestination = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbDeleteOld = new System.Windows.Forms.CheckBox();
            this.cbCopyInsteadOfReplace = new System.Windows.Forms.CheckBox();
            this.cbSortSubfolders = new System.Windows.Forms.CheckBox();
            this.cbUseFotodatum = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblExplanation = new System.Windows.Forms.Label();
            this.cbFiltyper = new System.Windows.Forms.CheckBox();
            this.lblError = new System.Windows.Forms.Label();
            this.lbFiltyper = new System.Windows.Forms.TextBox();
            this.r.SuspendLayout();
            this.SuspendLayout();
            // 
            // r
            // 
            this.r.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.r.Controls.Add(this.rbYYYYMM);
            this.r.Controls.Add(this.rbMMDD);
            this.r.Controls.Add(this.rbYYMMDD);
            this.r.Controls.Add(this.rbYYYYMMDD);
            this.r.Controls.Add(this.rbYYYY_MM_DD);
            this.r.Location = new System.Drawing.Point(570, 11);
            this.r.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.r.Name = "r";
            this.r.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.r.Size = new System.Drawing.Size(225, 150);
            this.r.TabIndex = 0;
            this.r.TabStop = false;
            this.r.Text = "Datumformat";
            // 
            // rbYYYYMM
            // 
            this.rbYYYYMM.AutoSize = true;
            this.rbYYYYMM.Location = new System.Drawing.Point(5, 124);
            this.rbYYYYMM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbYYYYMM.Name = "rbYYYYMM";
            this.rbYYYYMM.Size = new System.Drawing.Size(86, 20);
            this.rbYYYYMM.TabIndex = 10;
            this.rbYYYYMM.TabStop = true;
            this.rbYYYYMM.Text = "YYYYMM";
            this.rbYYYYMM.UseVisualStyleBackColor = true;
            // 
            // rbMMDD
            // 
            this.rbMMDD.AutoSize = true;
            this.rbMMDD.Location = new System.Drawing.Point(5, 98);
            this.rbMMDD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbMMDD.Name = "rbMMDD";
            this.rbMMDD.Size = new System.Drawing.Size(70, 20);
            this.rbMMDD.TabIndex = 9;
            this.rbMMDD.TabStop = true;
            this.rbMMDD.Text = "MMDD";
            this.rbMMDD.UseVisualStyleBackColor = true;
            // 
            // rbYYMMDD
            // 
            this.rbYYMMDD.AutoSize = true;
            this.rbYYMMDD.Location = new System.Drawing.Point(5, 73);
            this.rbYYMMDD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbYYMMDD.Name = "rbYYMMDD";
            this.rbYYMMDD.Size = new System.Drawing.Size(88, 20);
            this.rbYYMMDD.TabIndex = 8;
            this.rbYYMMDD.TabStop = true;
            this.rbYYMMDD.Text = "YYMMDD";
            this.rbYYMMDD.UseVisualStyleBackColor = true;
            // 
            // rbYYYYMMDD
            // 
            this.rbYYYYMMDD.AutoSize = true;
            this.rbYYYYMMDD.Location = new System.Drawing.Point(5, 47);
            this.rbYYYYMMDD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbYYYYMMDD.Name = "rbYYYYMMDD";
            this.rbYYYYMMDD.Size = new System.Drawing.Size(106, 20);
            this.rbYYYYMMDD.TabIndex = 7;
            this.rbYYYYMMDD.TabStop = true;
            this.rbYYYYMMDD.Text = "YYYYMMDD";
            this.rbYYYYMMDD.UseVisualStyleBackColor = true;
            // 
            // rbYYYY_MM_DD
            // 
            this.rbYYYY_MM_DD.AutoSize = true;
            this.rbYYYY_MM_DD.Location = new System.Drawing.Point(5, 21);
            this.rbYYYY_MM_DD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbYYYY_MM_DD.Name = "rbYYYY_MM_DD";
            this.rbYYYY_MM_DD.Size = new System.Drawing.Size(114, 20);
            this.rbYYYY_MM_DD.TabIndex = 6;
            this.rbYYYY_MM_DD.TabStop = true;
            this.rbYYYY_MM_DD.Text = "YYYY-MM-DD";
            this.rbYYYY_MM_DD.UseVisualStyleBackColor = true;
            // 
            // tbToSort
            // 
            this.tbToSort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbToSort.Location = new System.Drawing.Point(15, 31);
            this.tbToSort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbToSort.Name = "tbToSort";
            this.tbToSort.Size = new System.Drawing.Size(529, 22);
            this.tbToSort.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Mapp att sortera";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Plats för nya mappar";
            // 
            // tbDestination
            // 
            this.tbDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDestination.Location = new System.Drawing.Point(15, 108);
            this.tbDestination.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tbDestination.Name = "tbDestination";
            this.tbDestination.Size = new System.Drawing.Size(529, 22);
            this.tbDestination.TabIndex = 3;
            // 
            // btnOpenToSort
            // 
            this.btnOpenToSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenToSort.AutoSize = true;
            this.btnOpenToSort.Location = new System.Drawing.Point(469, 57);
            this.btnOpenToSort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenToSort.Name = "btnOpenToSort";
            this.btnOpenToSort.Size = new System.Drawing.Size(75, 31);
            this.btnOpenToSort.TabIndex = 2;
            this.btnOpenToSort.Text = "Öppna";
            this.btnOpenToSort.UseVisualStyleBackColor = true;
            this.btnOpenToSort.Click += new System.EventHandler(this.btnOpenToSort_Click);
            // 
            // btnOpenDestination
            // 
            this.btnOpenDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenDestination.AutoSize = true;
            this.btnOpenDestination.Location = new System.Drawing.Point(469, 134);
            this.btnOpenDestination.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenDestination.Name = "btnOpenDestination";
            this.btnOpenDestination.Size = new System.Drawing.Size(75, 31);
            this.btnOpenDestination.TabIndex = 4;
            this.btnOpenDestination.Text = "Öppna";
            this.btnOpenDestination.UseVisualStyleBackColor = true;
            this.btnOpenDestination.Click += new System.EventHandler(this.btnOpenDestination_Click);
            // 
            // btnSetDefaultDestination
            // 
            this.btnSetDefaultDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDefaultDestination.AutoSize = true;
            this.btnSetDefaultDestination.Location = new System.Drawing.Point(493, 389);
            this.btnSetDefaultDestination.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetDefaultDestination.Name = "btnSetDefaultDestination";
            this.btnSetDefaultDestination.Size = new System.Drawing.Size(140, 31);
            this.btnSetDefaultDestination.TabIndex = 12;
            this.btnSetDefaultDestination.Text = "Sätt som default";
            this.btnSetDefaultDestination.UseVisualStyleBackColor = true;
            this.btnSetDefaultDestination.Click += new System.EventHandler(this.btnSetDefaultDestination_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new System.Drawing.Point(638, 389);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 31);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Gör";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(720, 389);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 31);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Avbryt";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbDeleteOld
            // 
            this.cbDeleteOld.AutoSize = true;
            this.cbDeleteOld.Location = new System.Drawing.Point(15, 201);
            this.cbDeleteOld.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbDeleteOld.Name = "cbDeleteOld";
            this.cbDeleteOld.Size = new System.Drawing.Size(163, 20);
            this.cbDeleteOld.TabIndex = 11;
            this.cbDeleteOld.Text = "Ta bort sorterad mapp";
            this.cbDeleteOld.UseVisualStyleBackColor = true;
            // 
            // cbCopyInsteadOfReplace
            // 
            this.cbCopyInsteadOfReplace.AutoSize = true;
            this.cbCopyInsteadOfReplace.Location = new System.Drawing.Point(15, 175);
            this.cbCopyInsteadOfReplace.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbCopyInsteadOfReplace.Name = "cbCopyInsteadOfReplace";
            this.cbCopyInsteadOfReplace.Size = new System.Drawing.Size(219, 20);
            this.cbCopyInsteadOfReplace.TabIndex = 10;
            this.cbCopyInsteadOfReplace.Text = "Kopiera bilder istället för att flytta";
            this.cbCopyInsteadOfReplace.UseVisualStyleBackColor = true;
            // 
            // cbSortSubfolders
            // 
            this.cbSortSubfolders.AutoSize = true;
            this.cbSortSubfolders.Location = new System.Drawing.Point(15, 226);
            this.cbSortSubfolders.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSortSubfolders.Name = "cbSortSubfolders";
            this.cbSortSubfolders.Size = new System.Drawing.Size(190, 20);
            this.cbSortSubfolders.TabIndex = 15;
            this.cbSortSubfolders.Text = "Sortera även undermappar";
            this.cbSortSubfolders.UseVisualStyleBackColor = true;
            // 
            // cbUseFotodatum
            // 
            this.cbUseFotodatum.AutoSize = true;
            this.cbUseFotodatum.Location = new System.Drawing.Point(15, 149);
            this.cbUseFotodatum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbUseFotodatum.Name = "cbUseFotodatum";
            this.cbUseFotodatum.Size = new System.Drawing.Size(282, 20);
            this.cbUseFotodatum.TabIndex = 16;
            this.cbUseFotodatum.Text = "Använd fotodatum istället för datum ändrad";
            this.toolTip1.SetToolTip(this.cbUseFotodatum, "Tar längre tid men blir mer rätt om bilder redigerats. Saknar filen egenskapen \"Fo" +
        "todatum\" så används \"Senast ändrad\" ändå.");
            this.cbUseFotodatum.UseVisualStyleBackColor = true;
            // 
            // lblExplanation
            // 
            this.lblExplanation.AutoSize = true;
            this.lblExplanation.Location = new System.Drawing.Point(13, 262);
            this.lblExplanation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Size = new System.Drawing.Size(21, 16);
            this.lblExplanation.TabIndex = 17;
            this.lblExplanation.Text = "lbl";
            // 
            // cbFiltyper
            // 
            this.cbFiltyper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFiltyper.Location = new System.Drawing.Point(570, 166);
            this.cbFiltyper.Name = "cbFiltyper";
            this.cbFiltyper.Size = new System.Drawing.Size(220, 25);
            this.cbFiltyper.TabIndex = 19;
            this.cbFiltyper.Text = "Hantera endast filtyper nedan";
            this.toolTip1.SetToolTip(this.cbFiltyper, "Mappar som inte töms kommer inte tas bort, även om \"ta bort\" klickats i.");
            this.cbFiltyper.UseVisualStyleBackColor = true;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblError.Location = new System.Drawing.Point(367, 230);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(44, 16);
            this.lblError.TabIndex = 20;
            this.lblError.Text = "label3";
            this.lblError.Visible = false;
            // 
            // lbFiltyper
            // 
            this.lbFiltyper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFiltyper.Location = new System.Drawing.Point(570, 197);
            this.lbFiltyper.Multiline = true;
            this.lbFiltyper.Name = "lbFiltyper";
            this.lbFiltyper.Size = new System.Drawing.Size(220, 187);
            this.lbFiltyper.TabIndex = 21;
            // 
            // FrmSorteraTillDatummappar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 432);
            this.Controls.Add(this.lbFiltyper);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.cbFiltyper);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.cbUseFotodatum);
            this.Controls.Add(this.cbSortSubfolders);
            this.Controls.Add(this.cbCopyInsteadOfReplace);
            this.Controls.Add(this.cbDeleteOld);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSetDefaultDestination);
            this.Controls.Add(this.btnOpenDestination);
            this.Controls.Add(this.btnOpenToSort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDestination);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbToSort);
            this.Controls.Add(this.r);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MinimumSize = new System.Drawing.Size(706, 282);
            this.Name = "FrmSorteraTillDatummappar";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Sortera upp mapp till undermappar per datum";
            this.r.ResumeLayout(false);
            this.r.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
