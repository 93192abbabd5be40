/*
 * Shows a dialog for choosing where a copy of an image goes and for editing the image info (motiv,
 * plats, beskrivning) saved with it. The static ShowDialog reads the current info through
 * WinInteractions.GetBilddata, builds the form, shows it modally and, on OK, returns the values
 * that SaveAndExit stored in fields. Typing a path, toggling the check boxes or pressing Enter
 * runs GetExistingInfo, which looks up info already registered for the target name (with or
 * without the date) and keeps it in the old* fields for later comparison. ShowReadOnly opens a
 * second, non-modal instance beside this one for viewing only.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Bildspel.HelperForms
{
    public partial class FrmCopyWithInfo : Form
    {
        // since oldFile and in edit mode tbNewFile is mutable, save ext as constant
        private string ext;
        // if file is overwriting an already existing file or if used for copying info
        private bool copyingInfo;

        // for return values:
        // bildinformation for the file in question
        private string regMotiv;
        private string regPlats;
        /// <summary>
        /// Photo date passed to ShowDialog, assigned after construction, so it is still empty
        /// inside the constructor and stays empty in read-only windows.
        /// </summary>
        private string oldDatum = "";
        /// <summary>
        /// oldMotiv, oldPlats and oldBeskrivning hold the info found for the target by
        /// GetExistingInfo; the Enter handler compares them with the text boxes.
        /// </summary>
        private string oldMotiv = "";
        private string oldPlats = "";
        private string[] regBeskrivning;

        // filnamn for new file
        private string filnamn;
        // whether to save bildinformation at new file name or on filename + datum combo
        private bool tieInfoToFilename;
        /// <summary>
        /// Source image path; its extension is added to any typed name that lacks one.
        /// </summary>
        private string oldFile;
        /// <summary>
        /// Null until a lookup in GetExistingInfo fills it.
        /// </summary>
        private string[] oldBeskrivning;
        private Timer timer = new Timer();

        /// <summary>
        /// Private; reached only through ShowDialog or ShowReadOnly. A left and top of 0,0 means
        /// the window keeps its default start position.
        /// </summary>
        private FrmCopyWithInfo(string oldFile, string motiv, string plats, string[] beskrivning, bool copyingInfo, bool asReadOnly = false, int left = 0, int top = 0)
        {
            InitializeComponent();

            // The start path is the saved default folder if enabled; otherwise the source folder
            // with a trailing backslash when copying info, so only a name is needed, or the full
            // source path.
            if (Conf.copyToUseDefaultPath)
            {
                tbNewFile.Text = Conf.copyToDefaultPath;
            }
            else
            {
                if (copyingInfo)
                    tbNewFile.Text = System.IO.Path.GetDirectoryName(oldFile) + @"\";
                else
                    tbNewFile.Text = oldFile;
            }

            cbDefaultPath.Checked = Conf.copyToUseDefaultPath;

            // Taken once from the source, because the path box changes while the dialog is open.
            ext = System.IO.Path.GetExtension(oldFile);

            tbMotiv.Text = motiv;
            tbPlats.Text = plats;
            tbBeskrivning.Lines = beskrivning;

            this.copyingInfo = copyingInfo;
            this.oldFile = oldFile;
            timer.Interval = 400; // milliseconds

            // Cancel by default, so closing with Escape or the window button reports Cancel; only
            // SaveAndExit sets OK.
            DialogResult = DialogResult.Cancel;

            // Gives every control on the form the Escape handler, so Escape closes the dialog
            // wherever the focus is.
            foreach (Control control in this.Controls)
                control.KeyDown += Control_KeyDown;

            if (left != 0 || top != 0)
            {
                StartPosition = FormStartPosition.Manual;
                SetDesktopLocation(left, top);
            }

            // Read-only mode disables every check box and every button except Cancel, and attaches
            // none of the lookup handlers, so nothing can change or be checked there.
            if (asReadOnly)
            {
                foreach (Control control in this.Controls)
                {
                    if ((control is Button && control.Name != "btnCancel") || control is CheckBox)
                        control.Enabled = false;
                }
            }
            else
            {
                // Set before the CheckedChanged handler is attached, so it causes no lookup while
                // the form is being built.
                cbCheckForBildinfo.Checked = true;

                tbNewFile.LostFocus += TbNewFile_LostFocus;
                cbCheckForBildinfo.CheckedChanged += CbCheckForBildinfo_CheckedChanged;
                cbTieToName.CheckedChanged += CbTieToName_CheckedChanged;
                cbDefaultPath.CheckedChanged += CbDefaultPath_CheckedChanged;
            }

            this.KeyUp += FrmCopyWithInfo_KeyUp;

            // Puts the caret at the end, so typing appends a file name to the folder already
            // shown.
            tbNewFile.SelectionStart = tbNewFile.Text.Length;
        }

        private void FrmCopyWithInfo_KeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Closing here keeps the current DialogResult, normally Cancel.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Example: for "C:\a\x.jpg" the info for that file and date fills the boxes; if the user
        /// saves as "C:\b\y", newFile comes back as "C:\b\y.jpg" with the edited texts.
        /// </summary>
        public static DialogResult ShowDialog(string oldFile, string fotodatum, out string newFile, out string motiv, out string plats, out string[] beskrivning, out bool tieInfoToFilename, bool copyingInfo = false, int left = 0, int top = 0)
        {
            string tmpMotiv, tmpPlats;
            string[] tmpBeskrivning;

            WinInteractions.GetBilddata(oldFile, fotodatum, out tmpMotiv, out tmpPlats, out tmpBeskrivning);

            FrmCopyWithInfo f;

            // Both branches behave alike when left and top are 0, since the constructor only moves
            // the window when one of them is nonzero.
            if (left == 0 && top == 0)
                f = new FrmCopyWithInfo(oldFile, tmpMotiv, tmpPlats, tmpBeskrivning, copyingInfo);
            else
                f = new FrmCopyWithInfo(oldFile, tmpMotiv, tmpPlats, tmpBeskrivning, copyingInfo, false, left, top);

            // Must be set before ShowDialog, because the lookups made while the dialog runs read
            // it.
            f.oldDatum = fotodatum;
            var result = f.ShowDialog();

            if (result == DialogResult.OK)
            {
                newFile = f.filnamn;
                motiv = f.regMotiv;
                plats = f.regPlats;
                beskrivning = f.regBeskrivning;
                tieInfoToFilename = f.tieInfoToFilename;

                // When the info is tied to the name alone and a date was given, the entry stored
                // under the new name plus this date is deleted.
                if (f.tieInfoToFilename && !string.IsNullOrEmpty(fotodatum))
                    WinInteractions.DeleteBilddata(f.filnamn, fotodatum);
            }
            else
            {
                // On cancel the outputs are empty strings and a null description.
                newFile = "";
                motiv = "";
                plats = "";
                beskrivning = null;
                tieInfoToFilename = false;
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its fields are read.
            f.Dispose();
            return result;
        }

        private static void ShowReadOnly(string file, string datum, System.Drawing.Rectangle origLocation)
        {
            string tmpMotiv, tmpPlats;
            string[] tmpBeskrivning;

            WinInteractions.GetBilddata(file, datum, out tmpMotiv, out tmpPlats, out tmpBeskrivning);

            // Placed 20 pixels to the right of the given rectangle, e.g. X=100 and Width=533 give
            // a left edge of 653, with the same top.
            FrmCopyWithInfo f = new FrmCopyWithInfo(file, tmpMotiv, tmpPlats, tmpBeskrivning, false, true, origLocation.X + origLocation.Width + 20, origLocation.Y);
            f.Show();
        }

        private void SaveAndExit()
        {
            if (tbNewFile.Text == "" || tbNewFile.Text.EndsWith("\\"))
            {
                MessageBox.Show("Filen måste ha ett namn.");
            }
            else
            {
                // A name with no dot gets the source file's extension, e.g. "C:\Bilder\Strand"
                // from "x.jpg" becomes "C:\Bilder\Strand.jpg". A dot in a folder name does not
                // count.
                if (!tbNewFile.Text.Split('\\', '/').Last().Contains('.'))
                {
                    tbNewFile.Text += System.IO.Path.GetExtension(oldFile);
                }

                // Stored in fields before Close, because ShowDialog reads them after the dialog
                // returns.
                regMotiv = tbMotiv.Text;
                regPlats = tbPlats.Text;
                regBeskrivning = tbBeskrivning.Lines;
                filnamn = tbNewFile.Text;
                tieInfoToFilename = cbTieToName.Checked;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void ShowExistingInfo()
        {
            // Uses the full typed path, folder included, unlike GetExistingInfo, which looks up
            // the bare name.
            string filename = tbNewFile.Text;

            if (!filename.Split('\\', '/').Last().Contains("."))
                filename += System.IO.Path.GetExtension(oldFile);

            // Client size combined with the form's screen position, so the read-only window opens
            // just right of this one.
            var rect = ClientRectangle;
            rect.X = Left;
            rect.Y = Top;

            ShowReadOnly(filename, oldDatum, rect);
        }

        /// <summary>
        /// Returns true when the target already has info: a non-empty motiv or plats, more than one
        /// description line, or a single non-blank line. A description of {""} counts as empty, {"
        /// ", ""} does not.
        /// </summary>
        private bool GetExistingInfo()
        {
            string file = "";

            try
            {
                // Keeps only the part from the last separator (\ or /) on, separator included, so
                // the lookup is by bare file name and not by folder. With no separator
                // LastIndexOfAny gives -1 and Substring throws, which is reported as a missing path.
                file = tbNewFile.Text.Substring(tbNewFile.Text.LastIndexOfAny(RT.PathSeparators));
            }
            catch
            {
                MessageBox.Show("Filer måste ha både plats och namn.");
                return false;
            }

            // E.g. "C:\Bilder\Strand" gives "\Strand", which becomes "\Strand.jpg" when the source
            // is a .jpg.
            if (!file.Contains("."))
                file += System.IO.Path.GetExtension(oldFile);

            string datum;
            // With the name tie on, the lookup uses an empty date, so only info tied to the bare
            // name is found.
            if (cbTieToName.Checked)
                datum = "";
            else
                datum = oldDatum;

            WinInteractions.GetBilddata(file, datum, out oldMotiv, out oldPlats, out oldBeskrivning);

            if (!(string.IsNullOrEmpty(oldMotiv) && string.IsNullOrEmpty(oldPlats)) || oldBeskrivning.Length > 1 || (oldBeskrivning.Length != 0 && oldBeskrivning[0].Trim() != ""))
                return true;

            return false;
        }

        /// <summary>
        /// When automatic checking is off, the warning label keeps whatever state it last had.
        /// </summary>
        private void CheckExistingInfo()
        {
            if (cbCheckForBildinfo.Checked)
            {
                if (GetExistingInfo())
                {
                    lblInfoExistsAlready.Visible = true;
                }
                else
                    lblInfoExistsAlready.Visible = false;
            }
        }

        /// <summary>
        /// This and the next two handlers redo the check whenever an input to the lookup changes:
        /// the name tie, the check switch or the typed path.
        /// </summary>
        private void CbTieToName_CheckedChanged(object sender, EventArgs e)
        {
            CheckExistingInfo();
        }

        private void CbCheckForBildinfo_CheckedChanged(object sender, EventArgs e)
        {
            CheckExistingInfo();
        }

        private void TbNewFile_LostFocus(object sender, EventArgs e)
        {
            CheckExistingInfo();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveAndExit();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Välj filnamn och plats";

                // E.g. ".jpg" becomes "jpg", giving the filter "Bild (*.jpg)|*.jpg|Alla filer
                // (*.*)|*.*".
                if (ext != null)
                {
                    dialog.DefaultExt = ext.Replace(".", "");
                    dialog.AddExtension = true;
                }

                dialog.FileName = filnamn;
                dialog.Filter = "Bild (*." + dialog.DefaultExt + ")|*." + dialog.DefaultExt + "|Alla filer (*.*)|*.*";

                // When copying info, each other configured image type is added as an extra filter
                // choice.
                if (copyingInfo)
                {
                    foreach (var filtyp in Conf.imageTypes)
                        if (filtyp != ext)
                            dialog.Filter += "|Bild (*" + filtyp + ")|*" + filtyp;
                }

                // When not copying, the box holds a file path, so its folder is used; when copying
                // it already holds a folder ending in a backslash.
                if (tbNewFile.Text != "" && !copyingInfo)
                    dialog.InitialDirectory = System.IO.Path.GetDirectoryName(tbNewFile.Text);
                else
                    dialog.InitialDirectory = tbNewFile.Text;

                // The overwrite question is shown only when not copying info.
                dialog.OverwritePrompt = !copyingInfo;

                if (dialog.ShowDialog() == DialogResult.OK)
                    tbNewFile.Text = dialog.FileName;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnShowExistingBildinfo_Click(object sender, EventArgs e)
        {
            ShowExistingInfo();
        }

        private void btnDefaultPath_Click(object sender, EventArgs e)
        {
            // A path with an extension is taken as a file and cut to its folder, so
            // "C:\Bilder\a.jpg" is saved as "C:\Bilder\"; a trailing backslash is always ensured.
            if (System.IO.Path.HasExtension(tbNewFile.Text))
                Conf.copyToDefaultPath = System.IO.Path.GetDirectoryName(tbNewFile.Text);
            else
                Conf.copyToDefaultPath = tbNewFile.Text;

            if (!Conf.copyToDefaultPath.EndsWith(@"\"))
                Conf.copyToDefaultPath += @"\";

            Conf.WriteCopySettings();
        }

        private void CbDefaultPath_CheckedChanged(object sender, EventArgs e)
        {
            // Written to the settings at once, and the path box is replaced, discarding any typed
            // name.
            Conf.copyToUseDefaultPath = cbDefaultPath.Checked;
            Conf.WriteCopySettings();

            if (cbDefaultPath.Checked)
                tbNewFile.Text = Conf.copyToDefaultPath;
            else
                tbNewFile.Text = System.IO.Path.GetDirectoryName(oldFile) + @"\";
        }

        private void btnCopyExistingInfo_Click(object sender, EventArgs e)
        {
            string filename = tbNewFile.Text;

            if (!filename.Split('\\', '/').Last().Contains("."))
                filename += System.IO.Path.GetExtension(oldFile);

            var rect = ClientRectangle;
            rect.X = Left;
            rect.Y = Top;

            string tmpMotiv, tmpPlats;
            string[] tmpBeskrivning;

            // Uses the stored date even when the name tie is checked, and overwrites whatever the
            // boxes held.
            WinInteractions.GetBilddata(filename, oldDatum, out tmpMotiv, out tmpPlats, out tmpBeskrivning);

            tbMotiv.Text = tmpMotiv;
            tbPlats.Text = tmpPlats;
            tbBeskrivning.Lines = tmpBeskrivning;
        }

        /// <summary>
        /// Enter saves only when info already exists for the target and at least one of the three
        /// boxes has text; otherwise the key falls through unhandled.
        /// </summary>
        private void tbNewFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (GetExistingInfo() && (!(tbBeskrivning.Text == "" && tbMotiv.Text == "") || tbPlats.Text != ""))
                {
                    // If the boxes differ from the found info the user is asked: Cancel stays in
                    // the dialog, No closes with DialogResult still Cancel, Yes falls through to
                    // save. Identical content saves without asking.
                    if ((oldBeskrivning == null || !tbBeskrivning.Lines.SequenceEqual(oldBeskrivning)) || tbMotiv.Text != oldMotiv || tbPlats.Text != oldPlats)
                    {
                        var result = MessageBox.Show("Info har ändrats. Spara ändringar?", "Ändringar", MessageBoxButtons.YesNoCancel);
                        if (result == DialogResult.Cancel)
                        {
                            // nothing
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            return;
                        }

                        if (result == DialogResult.No)
                        {
                            // don't save
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            this.Close();
                            return;
                        }
                    }

                    SaveAndExit();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Appends instead of replacing, so it extends the folder already in the box. Example:
        /// motiv "Kyrka, vinter" and plats "Visby" append "Kyrka, Visby"; the extension is added
        /// later by SaveAndExit.
        /// </summary>
        private void btnAutofyll_Click(object sender, EventArgs e)
        {
            string newName = "";

            if (tbMotiv.Text != "")
            {
                newName = tbMotiv.Text.Split(new char[] { ',' })[0];
            }

            if (tbPlats.Text != "")
            {
                if (newName != "")
                    newName += ", ";

                newName += tbPlats.Text;
            }

            tbNewFile.Text += newName;
        }
    }
}
