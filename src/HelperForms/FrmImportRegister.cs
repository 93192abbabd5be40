/*
 * Merges image info kept in the Windows registry with info read from a .reg file, shows both sides
 * per key in a grid and writes the user's choices back. Opening the window loads the registry side
 * into combinedData through CombineRegdata. Each dropped or opened file is then joined against
 * that list on date and name. InitListview rebuilds the grid under the display filter and tags
 * each row with its list index, so a double-click updates the right entry. Saving checks the
 * choices, may export backup and merged .reg files, writes through WinInteractions and reloads
 * from the registry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace Bildspel.HelperForms
{
    public class FrmImportRegister : Form
    {
        #region Properties
        /// <summary>
        /// One merged entry, keyed by Key_Namn and Key_Datum: the Orig fields come from the
        /// computer, the Imp fields from an imported file, and the Chosen fields are what saving
        /// writes. It is a struct, so a copy taken from combinedData must be stored back for a
        /// change to last.
        /// </summary>
        struct bilddata
        {
            internal string Key_Namn;
            internal string Key_Datum;
            internal string OrigMotiv;
            internal string OrigPlats;
            internal string OrigBesk;
            internal string ImpMotiv;
            internal string ImpPlats;
            internal string ImpBesk;
            internal string ChosenMotiv;
            internal string ChosenPlats;
            internal string ChosenBesk;
        }

        /// <summary>
        /// Null only before the first load and between the reset and reload in btnSave_Click;
        /// CombineRegdata uses that null to tell a first load from a merge. Each grid row's Tag is
        /// an index into this list.
        /// </summary>
        List<bilddata> combinedData;

        /// <summary>
        /// The folder of the last imported file, where the backup and the merged .reg file go.
        /// </summary>
        string importFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);


        DataGridView dgvRegister;
        GroupBox groupBox1;
        DataGridViewTextBoxColumn colKey;
        DataGridViewTextBoxColumn colOriginal;
        DataGridViewTextBoxColumn colFromFile;
        DataGridViewTextBoxColumn colChosen;
        GroupBox gbChooseInfo;
        RadioButton rbShowAll;
        ToolTip toolTip1;
        RadioButton rbOnlyMatches;
        RadioButton rbOnlyConflicts;
        RadioButton rbOnlyNew;
        RadioButton rbOnlyOriginal;
        MenuStrip menuStrip1;
        ToolStripMenuItem hjälpToolStripMenuItem;
        Button btnOpen;
        GroupBox gbSettings1;
        RadioButton rbDefaultOriginal;
        RadioButton rbDefaultNone;
        RadioButton rbDefaultImported;
        GroupBox gbSettings2;
        CheckBox cbCopyOfNewFile;
        CheckBox cbSakerhetskopia;
        Button btnSave;
        System.ComponentModel.IContainer components = null;
        #endregion
        #region Code
        FrmImportRegister()
        {
            InitializeComponent();
            Init();
        }

        public static void ShowForm()
        {
            FrmImportRegister frm = new FrmImportRegister();
            frm.Show();
        }

        void Init()
        {
            //Set selected options
            rbShowAll.Checked = true;
            rbDefaultNone.Checked = true;
            cbCopyOfNewFile.Checked = true;
            cbSakerhetskopia.Checked = true;
            this.WindowState = FormWindowState.Maximized;
            // Hooked after the defaults above are set, so those defaults do not rebuild the grid.
            // The rbDefault buttons are not hooked, so switching them changes only the Chosen
            // fields of later merges, not entries already loaded.
            foreach (RadioButton rb in new[] { rbShowAll, rbOnlyOriginal, rbOnlyNew, rbOnlyConflicts, rbOnlyMatches })
                rb.CheckedChanged += (s, e) => InitListview();
            btnOpen.Click += btnOpen_Click;
            dgvRegister.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvRegister.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // combinedData is still null here, so CombineRegdata takes its first-load branch and
            // fills only the Orig fields.
            CombineRegdata(WinInteractions.GetRegInfo(), false);
        }

        /// <summary>
        /// One row per key, with the rows that "Välj vad som visas" asks for. A side that lacks the
        /// key has null fields.
        /// </summary>
        void InitListview()
        {
            dgvRegister.Rows.Clear();
            if (combinedData == null || combinedData.Count == 0)
                return;
            // Joins motiv, plats and besk into three-line cell text, or gives an empty string when
            // motiv is null, so a side counts as absent by its motiv alone; for example M, P and B
            // become the three lines M, P and B.
            Func<string, string, string, string> info = (motiv, plats, besk) => motiv == null ? "" : motiv + "\n" + plats + "\n" + besk;
            
            for (int i = 0; i < combinedData.Count; i++)
            {
                bilddata b = combinedData[i];
                bool dator = b.OrigMotiv != null, import = b.ImpMotiv != null;
                bool lika = info(b.OrigMotiv, b.OrigPlats, b.OrigBesk) == info(b.ImpMotiv, b.ImpPlats, b.ImpBesk);
                // Bara datorns needs computer info, Bara importerat needs file info (rows with
                // both sides also pass), konflikter needs both sides with differing text,
                // identiska needs both sides with equal text; All info skips nothing.
                if ((rbOnlyOriginal.Checked && !dator) || (rbOnlyNew.Checked && !import) || (rbOnlyConflicts.Checked && (!dator || !import || lika)) || (rbOnlyMatches.Checked && (!dator || !import || !lika)))
                    continue;
                // Filtering makes grid row indexes differ from list indexes, so the Tag carries
                // the list index that dgvRegister_CellDoubleClick reads.
                dgvRegister.Rows[dgvRegister.Rows.Add((b.Key_Namn + " " + b.Key_Datum).Trim(), info(b.OrigMotiv, b.OrigPlats, b.OrigBesk), info(b.ImpMotiv, b.ImpPlats, b.ImpBesk), info(b.ChosenMotiv, b.ChosenPlats, b.ChosenBesk))].Tag = i;
            }

        }

        /// <summary>
        /// Opens a .reg file the way a drop does.
        /// </summary>
        void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog() { Filter = "Registerfiler (*.reg)|*.reg|Alla filer (*.*)|*.*" })
            {
                // The chosen path is wrapped as a one-element FileDrop array, the shape
                // dgvRegister_DragDrop casts to, so a picked file goes through the same merge and
                // folder update as a dropped one.
                if (ofd.ShowDialog() == DialogResult.OK)
                    dgvRegister_DragDrop(dgvRegister, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { ofd.FileName }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            }
        }

        /// <summary>
        /// A double-click on a row's "Från datorn" or "Från importfil" copies that side into the
        /// row's "Vald info".
        /// </summary>
        void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and double-clicks in the key or Vald info columns do nothing.
            if (e.RowIndex < 0 || (e.ColumnIndex != colOriginal.Index && e.ColumnIndex != colFromFile.Index))
                return;
            int i = (int)dgvRegister.Rows[e.RowIndex].Tag;
            bilddata b = combinedData[i];
            bool dator = e.ColumnIndex == colOriginal.Index;
            b.ChosenMotiv = dator ? b.OrigMotiv : b.ImpMotiv;
            b.ChosenPlats = dator ? b.OrigPlats : b.ImpPlats;
            b.ChosenBesk = dator ? b.OrigBesk : b.ImpBesk;
            // Without this write-back the change would stay in the local struct copy and be lost.
            combinedData[i] = b;
            // Only this cell is updated, not the whole grid, so the current filter and scroll
            // position stay as they are.
            dgvRegister.Rows[e.RowIndex].Cells[colChosen.Index].Value = dgvRegister.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        /// <summary>
        /// Writes each key's "Vald info" to the registry, after a backup of the computer's info when
        /// "Säkerhetskopiera" is ticked; with "Spara nytt reg. som fil" the result is saved as a .reg
        /// file as well. Nothing is written while a key with info has an empty "Vald info". After
        /// writing, the list starts over from the computer's info, as when the window opens.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            Func<string, string, string, bool> tom = (motiv, plats, besk) => string.IsNullOrEmpty(motiv + plats + besk);
            // Blocks saving when an entry has empty Chosen info while either side has info. With
            // Default vald info set to Ingen, every such row must be double-clicked first. Entries
            // empty on both sides pass and are written empty.
            if (combinedData.Any(b => tom(b.ChosenMotiv, b.ChosenPlats, b.ChosenBesk) && !(tom(b.OrigMotiv, b.OrigPlats, b.OrigBesk) && tom(b.ImpMotiv, b.ImpPlats, b.ImpBesk))))
            {
                MessageBox.Show("Vald info saknas för någon nyckel som har information. Inget har sparats.");
                return;
            }
            string tid = DateTime.Now.ToString("yyyy-MM-dd_HHmmss");
            // Exported before any SetBilddata call, so the backup holds the registry as it was
            // before this save.
            if (cbSakerhetskopia.Checked)
                WinInteractions.ExportBilddata(Path.Combine(importFolder, "Bilddata_säkerhetskopia_" + tid + ".reg"));
            // Every entry is written, including those hidden by the filter. Besk is split on the
            // newline used in the grid text, and a null besk becomes one empty line.
            foreach (bilddata b in combinedData)
                WinInteractions.SetBilddata(b.Key_Namn, b.Key_Datum, b.ChosenMotiv, b.ChosenPlats, (b.ChosenBesk ?? "").Split('\n'));
            if (cbCopyOfNewFile.Checked)
                WinInteractions.ExportBilddata(Path.Combine(importFolder, "Bilddata_sammanslagen_" + tid + ".reg"));
            // Clearing the list makes CombineRegdata take its first-load branch, so the grid shows
            // the registry after the writes with no import side.
            combinedData = null;
            CombineRegdata(WinInteractions.GetRegInfo(), false);
            MessageBox.Show("Klar!");
        }

        /// <summary>
        /// With combinedData null, builds the list from regdata alone, into the Imp or Orig fields
        /// as dataFromFile says. Otherwise joins the current list with regdata on the key
        /// Key_Datum--Key_Namn (D1 and a.jpg give D1--a.jpg) and rebuilds every entry. After a drop
        /// the current list is the computer side: its Orig fields are kept and its earlier Imp
        /// fields are replaced, so a second import replaces the first.
        /// </summary>
        void CombineRegdata(List<WinInteractions.Registerdata> regdata, bool dataFromFile)
        {
            if (combinedData == null)
            {
                combinedData = new List<bilddata>();
            }
            else
            {
                List<bilddata> secondInport = new List<bilddata>();
                foreach (WinInteractions.Registerdata r in regdata)
                    secondInport.Add(new bilddata() { Key_Namn = r.Key_Namn, Key_Datum = r.Key_Datum, ImpPlats = r.Plats, ImpBesk = r.Besk, ImpMotiv = r.Motiv });

                ILookup<string, bilddata> xDator = null;
                ILookup<string, bilddata> xImport = null;

                if (dataFromFile)
                {
                    xDator = combinedData.ToLookup(x => x.Key_Datum + "--" + x.Key_Namn);
                    xImport = secondInport.ToLookup(x => x.Key_Datum + "--" + x.Key_Namn);
                }
                else
                {
                    xImport = combinedData.ToLookup(x => x.Key_Datum + "--" + x.Key_Namn);
                    xDator = secondInport.ToLookup(x => x.Key_Datum + "--" + x.Key_Namn);
                }

                // Taking the union of both sides' keys makes this a full outer join: a key found
                // on only one side still gets an entry.
                var outerKeys = new HashSet<string>(xDator.Select(k => k.Key));
                outerKeys.UnionWith(xImport.Select(k => k.Key));

                // Takes the key and Orig fields from the computer-side entry and the Imp fields
                // from the file-side entry. Chosen follows the default setting; Ingen gives empty
                // strings, which btnSave_Click counts as missing.
                Func<bilddata, bilddata, bilddata> SetBilddata = (xDat, xImp) =>
                {
                    bilddata oBd = new bilddata() { Key_Datum = xDat.Key_Datum, Key_Namn = xDat.Key_Namn, OrigBesk = xDat.OrigBesk, OrigMotiv = xDat.OrigMotiv, OrigPlats = xDat.OrigPlats, ImpBesk = xImp.ImpBesk, ImpMotiv = xImp.ImpMotiv, ImpPlats = xImp.ImpPlats };
                    if (rbDefaultImported.Checked)
                    {
                        oBd.ChosenBesk = oBd.ImpBesk;
                        oBd.ChosenMotiv = oBd.ImpMotiv;
                        oBd.ChosenPlats = oBd.ImpPlats;
                    }
                    else if (rbDefaultOriginal.Checked)
                    {
                        oBd.ChosenBesk = oBd.OrigBesk;
                        oBd.ChosenMotiv = oBd.OrigMotiv;
                        oBd.ChosenPlats = oBd.OrigPlats;
                    }
                    else
                    {
                        oBd.ChosenBesk = "";
                        oBd.ChosenMotiv = "";
                        oBd.ChosenPlats = "";
                    }
                    return oBd;
                };

                // For a key missing on one side, the key is rebuilt from the string: date up to
                // the first "--", name after it. Duplicate keys in a source give one result row per
                // pair.
                var Result = from key in outerKeys
                             from xa in xDator[key].DefaultIfEmpty(new bilddata() { Key_Datum = key.Substring(0, key.IndexOf("--")), Key_Namn = key.Substring(key.IndexOf("--") + 2) })
                             from xb in xImport[key].DefaultIfEmpty(new bilddata() { Key_Datum = key.Substring(0, key.IndexOf("--")), Key_Namn = key.Substring(key.IndexOf("--") + 2) })
                             select SetBilddata(xa, xb);
                // Choices made by double-click before this merge are lost, because each entry is
                // rebuilt with Chosen from the default.
                combinedData = Result.ToList();
                InitListview();
                return;
            }

            // First load: only one side is filled, and the other side's null fields show it as
            // absent. Chosen stays null, which the save check treats as empty.
            if (dataFromFile)
            {
                //Skapa en ny lista med elementen från combinedData i inparametern
                foreach (WinInteractions.Registerdata r in regdata)
                    combinedData.Add(new bilddata() { Key_Namn = r.Key_Namn, Key_Datum = r.Key_Datum, ImpMotiv = r.Motiv, ImpPlats = r.Plats, ImpBesk = r.Besk });
            }
            else
            {
                //Skapa en ny lista med elementen från combinedData i inparametern
                foreach (WinInteractions.Registerdata r in regdata)
                    combinedData.Add(new bilddata() { Key_Namn = r.Key_Namn, Key_Datum = r.Key_Datum, OrigMotiv = r.Motiv, OrigPlats = r.Plats, OrigBesk = r.Besk });
            }
            
            InitListview();

        }

        #endregion Code
        #region Buildcode
        
        /// <summary>
        /// Builds the help text line by line and shows it through FrmMsgBox.ShowMsg.
        /// </summary>
        private void hjälpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strHelp = "";
            strHelp += "Dra och släpp en .reg-fil i listan till vänster för att läsa in den, eller välj en fil genom att klicka på \"Välj fil att importera\"-knappen.\n";
            strHelp += "Den nya filen läses in och nycklarna (bildnamn, eller bildnamn + fotodatum, beroende på vad som valts när informationen sparades) matchas mot det som finns sparat på datorn¨.\n";
            strHelp += "\n";
            strHelp += "Välj vilken information som ska sparas genom att dubbelklicka på aktuell ruta. Om information för någon nyckel finns i antingen dator-kolumnen eller importfilskolumnen, men vald info lämnas tom, visas ett felmeddelande innan informationen skrivs till registret.\n";
            strHelp += "\n";
            strHelp += "\n";
            strHelp += "Inställningar\n";
            strHelp += "\"Välj vad som visas\":\n";
            strHelp += "Välj vilka informationsrader som visas i listan. Detta har ingen påverkan på de genererade filerna eller den sparade informationen.\n";
            strHelp += "\tAll info: Visar alla nycklar som finns antingen på datorn eller i importfilen.\n";
            strHelp += "\tBara datorns: Visar bara nycklar som finns på datorn. Om samma nycklar finns i importfilen visas även den informationen.\n";
            strHelp += "\tBara\timporterat: Visar bara nycklar som finns i importfilen. Om samma nycklar finns på datorn visas även den informationen.\n";
            strHelp += "\tBara konflikter: Visar bara nycklar som finns både i importfilen och på datorn och där informationen skiljer sig åt.\n";
            strHelp += "\tBara identiska: Visar bara nycklar som finns i både importfilen och på datorn och där informationen är identisk\n";
            strHelp += "\n";
            strHelp += "\"Default vald info\":\n";
            strHelp += "Välj om och hur \"Vald info\"-kolumnen, vars innehåll är det som kommer skrivas till registret eller den nya .reg-filen när ändringarna sparas, automatiskt fylls i.\n";
            strHelp += "\tIngen: Kolumnen lämnas tom tills det att användaren valt innehåll.\n";
            strHelp += "\tDatorns: Kolumnen fylls automatiskt med den information som finns på datorn för aktuell nyckel. Finns ingen information så lämnas kolumnen tom.\n";
            strHelp += "\tImporterad: Kolumnen fylls automatiskt med den information som finns i importfilen för aktuell nyckel. Finns ingen information så lämnas kolumnen tom.\n";
            strHelp += "\n";
            strHelp += "\"Registerfiler\":\n";
            strHelp += "Välj om kopior på registerinformationen ska sparas som .reg-filer.\n";
            strHelp += "\tSäkerhetskopiera: En kopia på datorns aktuella registerinformation (som rör Bildspel) sparas som fil.\n";
            strHelp += "\tSpara nytt reg. som fil: En kopia på den sammanslagna registerinformationen sparas som fil.\n";
            strHelp += "Filerna sparas i samma mapp som importfilen, med datum och tid i namnet.\n";
            
            FrmMsgBox.ShowMsg(strHelp, "Hjälp: importera registerdata");

        }

        /// <summary>
        /// Only file drops get the Copy effect; anything else gets None, so no drop follows.
        /// </summary>
        private void dgvRegister_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Uses only the first dropped file. importFolder changes only after parsing and merging
        /// succeed, so a failed file keeps the earlier output folder. Exceptions are caught and
        /// logged rather than passed on, and a parse failure leaves the list as it was.
        /// </summary>
        private void dgvRegister_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                object fromFile = e.Data.GetData(DataFormats.FileDrop, true);
                string[] files = null;
                try
                {
                    files = (string[])fromFile;
                    CombineRegdata(WinInteractions.ParseRegFile(files[0]), true);
                    importFolder = Path.GetDirectoryName(files[0]);

                }
                catch (Exception ex)
                {
                    if (files != null)
                        RT.Log("Krasch: " + ex.Message + "\n" + fromFile.ToString() + " --- " + files[0]);
                    else
                        RT.Log("Krasch: " + ex.Message + "\n" + fromFile.ToString() + " --- array var null.");
                }
                
            }

        }

        /// <summary>
        /// Disposing components also disposes toolTip1, which was created in that container.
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
        /// Designer layout: the grid accepts drops, its key and source columns are read-only and
        /// Vald info is editable. The drop, double-click, help and save handlers are attached here;
        /// btnOpen and the filter buttons are hooked in Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportRegister));
            this.dgvRegister = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.colKey = new DataGridViewTextBoxColumn();
            this.colOriginal = new DataGridViewTextBoxColumn();
            this.colFromFile = new DataGridViewTextBoxColumn();
            this.colChosen = new DataGridViewTextBoxColumn();
            this.gbChooseInfo = new GroupBox();
            this.rbShowAll = new RadioButton();
            this.toolTip1 = new ToolTip(this.components);
            this.rbOnlyOriginal = new RadioButton();
            this.rbOnlyNew = new RadioButton();
            this.rbOnlyConflicts = new RadioButton();
            this.rbOnlyMatches = new RadioButton();
            this.menuStrip1 = new MenuStrip();
            this.hjälpToolStripMenuItem = new ToolStripMenuItem();
            this.btnOpen = new Button();
            this.gbSettings1 = new GroupBox();
            this.rbDefaultNone = new RadioButton();
            this.rbDefaultOriginal = new RadioButton();
            this.rbDefaultImported = new RadioButton();
            this.gbSettings2 = new GroupBox();
            this.cbSakerhetskopia = new CheckBox();
            this.cbCopyOfNewFile = new CheckBox();
            this.btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbChooseInfo.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.gbSettings1.SuspendLayout();
            this.gbSettings2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowDrop = true;
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegister.Columns.AddRange(new DataGridViewColumn[] {
                this.colKey,
                this.colOriginal,
                this.colFromFile,
                this.colChosen});
            this.dgvRegister.Dock = DockStyle.Fill;
            this.dgvRegister.Location = new Point(3, 18);
            this.dgvRegister.MultiSelect = false;
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.RowHeadersVisible = false;
            this.dgvRegister.RowHeadersWidth = 51;
            this.dgvRegister.RowTemplate.Height = 24;
            this.dgvRegister.Size = new Size(898, 547);
            this.dgvRegister.TabIndex = 0;
            this.dgvRegister.DragDrop += new DragEventHandler(this.dgvRegister_DragDrop);
            this.dgvRegister.DragEnter += new DragEventHandler(this.dgvRegister_DragEnter);
            this.dgvRegister.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvRegister_CellDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.dgvRegister);
            this.groupBox1.Location = new Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(904, 568);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // colKey
            // 
            this.colKey.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.colKey.HeaderText = "Nyckel";
            this.colKey.MinimumWidth = 6;
            this.colKey.Name = "colKey";
            this.colKey.ReadOnly = true;
            this.colKey.Width = 78;
            // 
            // colOriginal
            // 
            this.colOriginal.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colOriginal.HeaderText = "Från datorn";
            this.colOriginal.MinimumWidth = 6;
            this.colOriginal.Name = "colOriginal";
            this.colOriginal.ReadOnly = true;
            // 
            // colFromFile
            // 
            this.colFromFile.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFromFile.HeaderText = "Från importfil";
            this.colFromFile.MinimumWidth = 6;
            this.colFromFile.Name = "colFromFile";
            this.colFromFile.ReadOnly = true;
            // 
            // colChosen
            // 
            this.colChosen.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colChosen.HeaderText = "Vald info";
            this.colChosen.MinimumWidth = 6;
            this.colChosen.Name = "colChosen";
            // 
            // gbChooseInfo
            // 
            this.gbChooseInfo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.gbChooseInfo.Controls.Add(this.rbOnlyMatches);
            this.gbChooseInfo.Controls.Add(this.rbOnlyConflicts);
            this.gbChooseInfo.Controls.Add(this.rbOnlyNew);
            this.gbChooseInfo.Controls.Add(this.rbOnlyOriginal);
            this.gbChooseInfo.Controls.Add(this.rbShowAll);
            this.gbChooseInfo.Location = new Point(912, 32);
            this.gbChooseInfo.Name = "gbChooseInfo";
            this.gbChooseInfo.Size = new Size(184, 144);
            this.gbChooseInfo.TabIndex = 2;
            this.gbChooseInfo.TabStop = false;
            this.gbChooseInfo.Text = "Välj vad som visas";
            // 
            // rbShowAll
            // 
            this.rbShowAll.AutoSize = true;
            this.rbShowAll.Checked = true;
            this.rbShowAll.Location = new Point(8, 24);
            this.rbShowAll.Name = "rbShowAll";
            this.rbShowAll.Size = new Size(67, 20);
            this.rbShowAll.TabIndex = 0;
            this.rbShowAll.TabStop = true;
            this.rbShowAll.Text = "All info";
            this.toolTip1.SetToolTip(this.rbShowAll, "Visa information för alla nycklar, både från datorn och importerade.");
            this.rbShowAll.UseVisualStyleBackColor = true;
            // 
            // rbOnlyOriginal
            // 
            this.rbOnlyOriginal.AutoSize = true;
            this.rbOnlyOriginal.Location = new Point(8, 48);
            this.rbOnlyOriginal.Name = "rbOnlyOriginal";
            this.rbOnlyOriginal.Size = new Size(105, 20);
            this.rbOnlyOriginal.TabIndex = 1;
            this.rbOnlyOriginal.Text = "Bara datorns";
            this.toolTip1.SetToolTip(this.rbOnlyOriginal, "Visa bara information för de nycklar som just nu finns på datorn.");
            this.rbOnlyOriginal.UseVisualStyleBackColor = true;
            // 
            // rbOnlyNew
            // 
            this.rbOnlyNew.AutoSize = true;
            this.rbOnlyNew.Location = new Point(8, 72);
            this.rbOnlyNew.Name = "rbOnlyNew";
            this.rbOnlyNew.Size = new Size(120, 20);
            this.rbOnlyNew.TabIndex = 2;
            this.rbOnlyNew.Text = "Bara importerat";
            this.toolTip1.SetToolTip(this.rbOnlyNew, "Visa bara information för nycklar som finns i importfilen men inte på datorn.");
            this.rbOnlyNew.UseVisualStyleBackColor = true;
            // 
            // rbOnlyConflicts
            // 
            this.rbOnlyConflicts.AutoSize = true;
            this.rbOnlyConflicts.Location = new Point(8, 96);
            this.rbOnlyConflicts.Name = "rbOnlyConflicts";
            this.rbOnlyConflicts.Size = new Size(113, 20);
            this.rbOnlyConflicts.TabIndex = 3;
            this.rbOnlyConflicts.Text = "Bara konflikter";
            this.toolTip1.SetToolTip(this.rbOnlyConflicts, "Visa bara information som skiljer sig åt mellan dator och importfil.");
            this.rbOnlyConflicts.UseVisualStyleBackColor = true;
            // 
            // rbOnlyMatches
            // 
            this.rbOnlyMatches.AutoSize = true;
            this.rbOnlyMatches.Location = new Point(8, 120);
            this.rbOnlyMatches.Name = "rbOnlyMatches";
            this.rbOnlyMatches.Size = new Size(114, 20);
            this.rbOnlyMatches.TabIndex = 4;
            this.rbOnlyMatches.Text = "Bara identiska";
            this.toolTip1.SetToolTip(this.rbOnlyMatches, "Visa bara den information som är likadan på datorn och i importfilen.");
            this.rbOnlyMatches.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new Size(20, 20);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.hjälpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1104, 28);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // hjälpToolStripMenuItem
            // 
            this.hjälpToolStripMenuItem.Name = "hjälpToolStripMenuItem";
            this.hjälpToolStripMenuItem.Size = new Size(59, 24);
            this.hjälpToolStripMenuItem.Text = "Hjälp";
            this.hjälpToolStripMenuItem.Click += new EventHandler(this.hjälpToolStripMenuItem_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOpen.AutoSize = true;
            this.btnOpen.Location = new Point(968, 480);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(129, 26);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Text = "Välj fil att importera";
            this.btnOpen.UseVisualStyleBackColor = true;
            // 
            // gbSettings1
            // 
            this.gbSettings1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.gbSettings1.Controls.Add(this.rbDefaultImported);
            this.gbSettings1.Controls.Add(this.rbDefaultOriginal);
            this.gbSettings1.Controls.Add(this.rbDefaultNone);
            this.gbSettings1.Location = new Point(912, 184);
            this.gbSettings1.Name = "gbSettings1";
            this.gbSettings1.Size = new Size(184, 96);
            this.gbSettings1.TabIndex = 5;
            this.gbSettings1.TabStop = false;
            this.gbSettings1.Text = "Default vald info";
            // 
            // rbDefaultNone
            // 
            this.rbDefaultNone.AutoSize = true;
            this.rbDefaultNone.Checked = true;
            this.rbDefaultNone.Location = new Point(8, 24);
            this.rbDefaultNone.Name = "rbDefaultNone";
            this.rbDefaultNone.Size = new Size(61, 20);
            this.rbDefaultNone.TabIndex = 0;
            this.rbDefaultNone.TabStop = true;
            this.rbDefaultNone.Text = "Ingen";
            this.toolTip1.SetToolTip(this.rbDefaultNone, "Välj för varje nyckel vilken information som ska sparas.");
            this.rbDefaultNone.UseVisualStyleBackColor = true;
            // 
            // rbDefaultOriginal
            // 
            this.rbDefaultOriginal.AutoSize = true;
            this.rbDefaultOriginal.Location = new Point(8, 48);
            this.rbDefaultOriginal.Name = "rbDefaultOriginal";
            this.rbDefaultOriginal.Size = new Size(75, 20);
            this.rbDefaultOriginal.TabIndex = 1;
            this.rbDefaultOriginal.Text = "Datorns";
            this.toolTip1.SetToolTip(this.rbDefaultOriginal, "Den information som redan finns på datorn är förvald.");
            this.rbDefaultOriginal.UseVisualStyleBackColor = true;
            // 
            // rbDefaultImported
            // 
            this.rbDefaultImported.AutoSize = true;
            this.rbDefaultImported.Location = new Point(8, 72);
            this.rbDefaultImported.Name = "rbDefaultImported";
            this.rbDefaultImported.Size = new Size(93, 20);
            this.rbDefaultImported.TabIndex = 2;
            this.rbDefaultImported.Text = "Importerad";
            this.toolTip1.SetToolTip(this.rbDefaultImported, "Den information som redan finns i importfilen är förvald.");
            this.rbDefaultImported.UseVisualStyleBackColor = true;
            // 
            // gbSettings2
            // 
            this.gbSettings2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.gbSettings2.Controls.Add(this.cbCopyOfNewFile);
            this.gbSettings2.Controls.Add(this.cbSakerhetskopia);
            this.gbSettings2.Location = new Point(912, 368);
            this.gbSettings2.Name = "gbSettings2";
            this.gbSettings2.Size = new Size(184, 72);
            this.gbSettings2.TabIndex = 6;
            this.gbSettings2.TabStop = false;
            this.gbSettings2.Text = "Registerfiler";
            // 
            // cbSakerhetskopia
            // 
            this.cbSakerhetskopia.AutoSize = true;
            this.cbSakerhetskopia.Location = new Point(8, 24);
            this.cbSakerhetskopia.Name = "cbSakerhetskopia";
            this.cbSakerhetskopia.Size = new Size(136, 20);
            this.cbSakerhetskopia.TabIndex = 0;
            this.cbSakerhetskopia.Text = "Säkerhetskopiera";
            this.toolTip1.SetToolTip(this.cbSakerhetskopia, "Spara en kopia på aktuell registerinfo innan den skrivs över.");
            this.cbSakerhetskopia.UseVisualStyleBackColor = true;
            // 
            // cbCopyOfNewFile
            // 
            this.cbCopyOfNewFile.AutoSize = true;
            this.cbCopyOfNewFile.Location = new Point(8, 48);
            this.cbCopyOfNewFile.Name = "cbCopyOfNewFile";
            this.cbCopyOfNewFile.Size = new Size(159, 20);
            this.cbCopyOfNewFile.TabIndex = 1;
            this.cbCopyOfNewFile.Text = "Spara nytt reg. som fil.";
            this.toolTip1.SetToolTip(this.cbCopyOfNewFile, "Spara den nysammanslagna informationen som en .reg-fil, att ha som säkerhetskopia eller för att kunna flytta den till en annan dator.");
            this.cbCopyOfNewFile.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Location = new Point(968, 448);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(129, 26);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Spara";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FrmImportRegister
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1104, 604);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbSettings2);
            this.Controls.Add(this.gbSettings1);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.gbChooseInfo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmImportRegister";
            this.Text = "Importera registerdata";
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.gbChooseInfo.ResumeLayout(false);
            this.gbChooseInfo.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.gbSettings1.ResumeLayout(false);
            this.gbSettings1.PerformLayout();
            this.gbSettings2.ResumeLayout(false);
            this.gbSettings2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Buildcode
    }
}
