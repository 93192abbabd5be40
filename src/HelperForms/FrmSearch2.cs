/*
 * Searches a chosen folder tree for images by folder names, file names and RT's registry, and
 * builds lists of photographed or missing species from folder and file names, showing either kind
 * of result in lbResults. Search parses the search box into search, musts and nots on the UI
 * thread, then runs DoSearch on searchthread, which fills Folders and Files through the recursive
 * CheckForSearchResults and hands back to the UI thread with Invoke. GetArtlista likewise copies
 * the selected taxon groups and runs DoGetArtlista, which fills Arter with species-name groups.
 * showArtlista tells the double-click handler which of the two lists is shown. Options are loaded
 * from Conf in Init and written back by either save button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Linq;
using Bildspel.Taxonomi;

namespace Bildspel.HelperForms {
    public partial class FrmSearch2 : Form {
        /// <summary>
        /// Folders whose own name matched the search; their files are collected only when a
        /// slideshow starts, through GetAllFiles.
        /// </summary>
        private List<string> Folders = new List<string>();
        /// <summary>
        /// Matching image paths from the last search and the input of the slideshow: GetAllFiles
        /// appends the files of Folders here, and a double-click in the species list replaces the
        /// contents with that species' paths.
        /// </summary>
        private List<string> Files = new List<string>();
        private List<string> _files = new List<string>();
        /// <summary>
        /// Plain phrases from GetSearchFrases; a folder or file qualifies by matching any one of
        /// them.
        /// </summary>
        private List<string> search = new List<string>();
        /// <summary>
        /// Phrases that the path of every hit, below the search root, must contain.
        /// </summary>
        private List<string> musts = new List<string>();
        /// <summary>
        /// Phrases that exclude a folder or file whose own name holds them.
        /// </summary>
        private List<string> nots = new List<string>();
        /// <summary>
        /// True while lbResults shows species rather than paths, which changes what a double-click
        /// does.
        /// </summary>
        private bool showArtlista = false;
        /// <summary>
        /// Species groups keyed by name; each Artinstans carries one image path, or an empty or
        /// null path for a species that has no image file.
        /// </summary>
        private List<IGrouping<string, Artinstans>> Arter = new List<IGrouping<string, Artinstans>>();
        /// <summary>
        /// Items 0 to 3 are looked up by index in ResetContextMenuEvHan, so their order must match
        /// the Add calls in Init.
        /// </summary>
        private ContextMenu contextMenu = new ContextMenu();
        private EventHandler contextOpenExplorerEvent, contextOpenArtfaktaEvent, contextOpenVilkenArtEvent, contextAddArtinfoEvent;
        private MouseEventHandler resetContextMenu;
        /// <summary>
        /// The thread of the running search or species list; btnCancel_Click and
        /// FrmSearch2_FormClosing abort it, and btnSearch_Click waits on it.
        /// </summary>
        private Thread searchthread;
        /// <summary>
        /// Selected taxon group names, copied from lbTaxar before a species list is built and read
        /// by the CheckAllowed filters.
        /// </summary>
        private List<string> selectedTaxar = new List<string>();
        /// <summary>
        /// Set by ResetContextMenuEvHan for the right-clicked row and read by the Artfakta and
        /// VilkenArt menu handlers.
        /// </summary>
        private string selectedResultTaxa = "", selectedResultVetenskap = "";

        /// <summary>
        /// One image of a species: Name is the species name used as the group key, Path the image
        /// file. As a struct field, a Path that is never set stays null.
        /// </summary>
        struct Artinstans {
            internal string Name;
            internal string Path;
        }

        /// <summary>
        /// Opens the window at the given desktop coordinates.
        /// </summary>
        public FrmSearch2(int x, int y) { 
            Init(x, y); 
        }

        /// <summary>
        /// Opens the window where the form's default start position puts it.
        /// </summary>
        public FrmSearch2() { 
            Init();
        }

        /// <summary>
        /// Fills the read-only help tab with the Swedish usage text, one array entry per line.
        /// </summary>
        private void WriteHelp() {
            string[] s = { "Sök:",
                           "Sökning på flera fraser är möjligt: sökfraser är semikolonseparerade.",
                           "Sökresultat kan begränsas med fraser som måste eller inte får vara med.",
                           "MÅSTE inleds med +",
                           "INTE inleds med -",
                           "Fraser utan begränsningar klassas som ELLER",
                           "Exempel: <blå;röd;+eskilstuna;-vinge> hämtar alla resultat som innehåller \"blå\" och/eller \"röd\" och \"eskilstuna\" och inte \"vinge\"",
                           "Sökning i egen data hanterar i dagsläget inte begränsningar.",
                           "",
                           "",
                           "Artlista:",
                           "Visa vilka arter som fotats, ett sökresultat per art.",
                           "Alla bilder som hör till arten visas vid dubbelklick på den i resultatrutan.",
                           "En \"art\" är i grunden antingen det som skrivits in som \"Motiv\" i egenbildinfo, eller namnet på en fil eller mapp. ",
                           "Fil- och mappnamn kan väljas bort eller förfinas under fliken \"Inställningar artlista.\" ",
                           "Avslutande siffror, specialtecken eller liknande trunkeras.",
                           "Inställningarna \"Tillåt inledande...\" gör att filer eller mappar vars namn inleds med aktuell teckentyp kan tas med i resultatet, men de klipps bort från själva namnet.",
                           "Avgränsningstecken används efter att eventuella icke-bokstäver räknats bort, för att dela upp namnet. Första kvarvarande delen är den som kommer räknas som namn. ",
                           "OBS! Om \"Hämta bara...grupp(er)\" är ibockad används hela fil- eller mappnamnet för att bestämma art, förutsatt att det inte exkluderats av tidigare inställningar.",
                           "",
            };
            tbHelp.Lines = s;
        }

        /// <summary>
        /// Position has to be set to Manual before SetDesktopLocation, or the form start position
        /// overrides the given coordinates.
        /// </summary>
        private void Init(int x, int y) {
            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(x, y);
            Init();
        }

        /// <summary>
        /// Aborts a search or species list that is still running when the window closes.
        /// </summary>
        private void FrmSearch2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            if (searchthread != null && searchthread.IsAlive) searchthread.Abort();
        }

        /// <summary>
        /// Builds the controls first, since every later step uses them, then wires events, loads
        /// the saved options from Conf into the checkboxes and text boxes, and fills the taxon list
        /// from Art.Taxonomi, loading the taxonomy first when it is empty.
        /// </summary>
        private void Init() {
            InitializeComponent();
            // Stops a running search thread, whichever constructor opened the window.
            FormClosing += new FormClosingEventHandler(FrmSearch2_FormClosing);
            this.KeyUp += new KeyEventHandler(FrmSearch_KeyUp);
            btnStartaBildspel.Enabled = false;
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height - 50);
            this.ActiveControl = tbSearch;
            this.KeyDown += new KeyEventHandler(FrmSearch_KeyDown);
            // Only the form's direct children get this handler: tabControl1 and two labels, not
            // the controls inside the tab pages.
            foreach (Control c in this.Controls) c.KeyDown += new KeyEventHandler(FrmSearch_KeyDown);
            tbSearch.KeyDown += new KeyEventHandler(TbSearch_KeyDown);
            lbResults.DoubleClick += new EventHandler(LbResults_DoubleClick);
            lbResults.SelectionMode = SelectionMode.One;
            lbResults.MouseUp += new MouseEventHandler(LbResults_MouseUp);
            
            contextOpenExplorerEvent += new EventHandler(ContextMenuOpen_Explorer_Click);
            contextOpenArtfaktaEvent += new EventHandler(ContextMenuOpen_Artfakta_Click);
            contextOpenVilkenArtEvent += new EventHandler(ContextMenuOpen_VilkenArt_Click);
            contextMenu.MenuItems.Add(new MenuItem("Öppna i utforskaren", contextOpenExplorerEvent));
            contextMenu.MenuItems.Add(new MenuItem("Öppna på Artfakta", contextOpenArtfaktaEvent));
            contextMenu.MenuItems.Add(new MenuItem("Öppna i VilkenArt", contextOpenVilkenArtEvent));
            // Only the first three items start disabled; Artinformation is added after this loop
            // and starts enabled.
            for (int i = 0; i < contextMenu.MenuItems.Count; i++) contextMenu.MenuItems[i].Enabled = false;
            contextAddArtinfoEvent += new EventHandler(ContextMenu_Artinfo_Click_);
            contextMenu.MenuItems.Add(new MenuItem("Artinformation", contextAddArtinfoEvent));
            btnOpen.Click += new EventHandler(BtnOpen_Click);
            resetContextMenu += new MouseEventHandler(ResetContextMenuEvHan);
            lblResultCount.Text = "";

            cbMatchCase.Checked = Conf.matchCase;
            tbSearchFolder.Text = Conf.searchFolder;
            cbShowImages.Checked = Conf.showImagesImmediately;
            cbCloseThisAfterSearch.Checked = Conf.closeSearchWindowWhenDone;
            cbFoldernames.Checked = Conf.searchFoldernames;
            cbOnlyFullFoldernameMatches.Checked = Conf.matchOnlyCompleteFoldername;
            cbExcludeDate.Checked = Conf.excludeDateOnCompleteFoldername;
            cbIgnoreResultsWithUnderscore.Checked = Conf.excludeFoldersWithInitialUnderscore;
            cbFilenames.Checked = Conf.searchFilenames;
            cbOnlyFullFilenameMatches.Checked = Conf.matchOnlyCompleteFilename;
            cbRegister.Checked = Conf.searchRegistry;
            cbRegMotiv.Checked = Conf.searchRegMotiv;
            cbRegPlats.Checked = Conf.searchRegPlats;
            cbRegBeskrivning.Checked = Conf.searchRegBeskrivning;
            cbDoNotShowDuplicateNames.Checked = Conf.searchHideDuplicateFolderNames;
            cbDoNotShowPath.Checked = Conf.searchHideFolderPath;
            cbIgnoreWithStartingNumbers.Checked = Conf.searchIgnoreFoldersWithInitialNumbers;

            cbBaraTaxa.Checked = Conf.alBaraTaxa;
            cbSiffrorFil.Checked = Conf.alFileAllowNumber;
            cbSiffrorMapp.Checked = Conf.alFolderAllowNumber;
            cbSpecialFil.Checked = Conf.alFileAllowSpecial;
            cbSpecialMapp.Checked = Conf.alFolderAllowSpecial;
            cbUseFileNames.Checked = Conf.alUseFile;
            cbUseFolderNames.Checked = Conf.alUseFolder;
            tbFilingresser.Lines = Conf.alFileDisallowedBeginnings.ToArray();
            tbMappingresser.Lines = Conf.alFolderDisallowedBeginnings.ToArray();
            // Keeps lbTaxar in step with later taxonomy loads; FrmSearch2_FormClosed removes the
            // handler again.
            Art.TaxonomiUpdated += new EventHandler(eUpdateTaxonomi);
            if (Art.Taxonomi.Count == 0) Art.UpdateTaxonomi();

            InitlbTaxar();
            // With no taxon groups loaded the list is disabled, so the "only these groups" filter
            // has nothing to select from.
            if(lbTaxar.Items.Count == 0) {
                lbTaxar.Text = "Hittar inga taxa-filer.";
                lbTaxar.Enabled = false;
            }
            FormClosed += new FormClosedEventHandler(FrmSearch2_FormClosed);
            WriteHelp();
        }

        /// <summary>
        /// A new delegate for the same instance and method compares equal, so this removes the
        /// handler that Init added.
        /// </summary>
        private void FrmSearch2_FormClosed(object sender, FormClosedEventArgs e) {
            Art.TaxonomiUpdated -= new EventHandler(eUpdateTaxonomi);
        }

        /// <summary>
        /// Runs on the UI thread. Lists files before folders and shows the count, or the "Inga
        /// resultat" state when both lists are empty, then re-enables the buttons that Search
        /// disabled.
        /// </summary>
        private void SetSearchResults() {
            lbResults.Items.Clear();
            if (Files.Count > 0) {
                foreach (string f in Files) {
                    lbResults.Items.Add(f);
                }
            }
            if (Folders.Count > 0) {
                foreach (string f in Folders) {
                    lbResults.Items.Add(f);
                }
            }
            if (lbResults.Items.Count > 0) {
                lbResults.Enabled = true;
                btnStartaBildspel.Enabled = true;
                lblResultCount.Text = "Antal resultat: " + lbResults.Items.Count.ToString();
            } else {
                SetNoResultsFoundState();
            }
            lbResults.Enabled = true;
            btnOpen.Enabled = true;
            btnSearch.Enabled = true;
            btnShowArtlista.Enabled = true;
            btnShowMissingSpecies.Enabled = true;
            btnStartaBildspel.Enabled = true;
        }

        /// <summary>
        /// Runs on searchthread. Searches from the root, then adds RT's registry hits for the same
        /// phrases unless the file is already listed or its directory is a matched folder, and
        /// finally moves to the UI thread to show the results.
        /// </summary>
        private void DoSearch() {
            CheckForSearchResults(tbSearchFolder.Text);
            _files = Files;
            List<string> registerImages = RT.GetRegistryImages(search, tbSearchFolder.Text, cbMatchCase.Checked);
            foreach (string s in registerImages) {
                if (!Files.Contains(s) && !Folders.Contains(Path.GetDirectoryName(s))) {
                    Files.Add(s);
                }
            }
            if (this.InvokeRequired) {
                Action action = () => {
                    SetSearchResults();
                };
                this.Invoke(action);
            } else SetSearchResults();
        }

        /// <summary>
        /// Returns without any change for an empty search box. Otherwise it clears the previous
        /// results, shows "Söker..." and disables the buttons until SetSearchResults turns them
        /// back on. The four registry options are copied into Conf before the search starts;
        /// nothing is written to disk here.
        /// </summary>
        private void Search() {
            showArtlista = false;
            if (tbSearch.Text == "") return;
            if (tbSearchFolder.Text == "" || !Directory.Exists(tbSearchFolder.Text)) {
                MessageBox.Show("Välj en mapp att söka i.");
                return;
            }
            Folders.Clear();
            Files.Clear();
            lbResults.Items.Clear();
            lbResults.Items.Add("Söker...");
            Conf.searchRegistry = cbRegister.Checked;
            Conf.searchRegMotiv = cbRegMotiv.Checked;
            Conf.searchRegPlats = cbRegPlats.Checked;
            Conf.searchRegBeskrivning = cbRegBeskrivning.Checked;
            lbResults.Enabled = false;
            btnOpen.Enabled = false;
            btnSearch.Enabled = false;
            btnShowArtlista.Enabled = false;
            btnShowMissingSpecies.Enabled = false;
            btnStartaBildspel.Enabled = false;
            // The phrases are read on the UI thread, which also lowercases the search box.
            GetSearchFrases();
            searchthread = new Thread(new ThreadStart(DoSearch));
            searchthread.Start();
        }

        /// <summary>
        /// Shows a single "Inga resultat" row and a zero count, leaves the buttons usable and
        /// resets the wait cursor that GetMissingArtlista may have set.
        /// </summary>
        private void SetNoResultsFoundState() {
            lbResults.Items.Add("Inga resultat");
            lbResults.Enabled = false;
            btnStartaBildspel.Enabled = false;
            lblResultCount.Text = "Antal resultat: 0";

            lbResults.Enabled = true;
            btnOpen.Enabled = true;
            btnSearch.Enabled = true;
            btnShowArtlista.Enabled = true;
            btnShowMissingSpecies.Enabled = true;
            btnStartaBildspel.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Starts a slideshow over the given paths at the first one, placed at this window's
        /// position; the callers only get here with a non-empty list.
        /// </summary>
        private void StartaBildspel(List<string> files) {
            Bild b = Bild.CreateBild(files, files[0], this.Left, this.Top, false);
            b.Show();
        }

        /// <summary>
        /// Adds the image files of all matched folders to Files and opens a slideshow over all of
        /// it. When no start file is given, the first file directly in folder is used; an empty or
        /// missing folder throws, and the catch leaves path empty.
        /// </summary>
        private void StartaBildspel(string path = "", string folder = "") {
            GetAllFiles(Folders);
            if (path == "") {
                try {
                    path = Directory.GetFiles(folder)[0];
                } catch {
                    //if nothing is found leave it at empty path
                }
            }
            Bild b = Bild.CreateBild(Files, path, -1, -1, false);
            b.Show();
        }

        /// <summary>
        /// Collects files recursively and keeps only those whose extension matches Conf.imageTypes,
        /// ignoring case. For example, "IMG_1.JPG" is kept when ".jpg" is listed. The loop walks
        /// backward so RemoveAt does not shift unchecked items. Files already listed are not added
        /// again.
        /// </summary>
        private void GetAllFiles(List<string> folders) {
            if (folders == null) return;
            List<string> files = new List<string>();
            foreach (string f in folders) FindFiles(ref files, f);
            bool add = false;
            for (int i = files.Count - 1; i >= 0; i--) {
                add = false;
                for (int j = 0; j < Conf.imageTypes.Count; j++) if (Path.GetExtension(files[i]).ToLower() == Conf.imageTypes[j].ToLower()) {
                        add = true;
                    }
                if (!add) files.RemoveAt(i);
            }
            // Except also drops repeats inside the new list, so each path is added at most once.
            Files.AddRange(files.Except(Files).ToList());
        }

        /// <summary>
        /// Depth-first: the folder's own files, then each subfolder's in turn. An empty folder
        /// argument means the search root.
        /// </summary>
        private void FindFiles(ref List<string> files, string folder = "") {
            if (folder == "") folder = tbSearchFolder.Text;
            if (files == null) files = new List<string>();
            files.AddRange(Directory.GetFiles(folder));
            foreach (string d in Directory.GetDirectories(folder)) {
                FindFiles(ref files, d);
            }
        }

        /// <summary>
        /// Returns every folder below dir, not dir itself: the direct children first, then each
        /// child's descendants. A missing dir gives an empty list.
        /// </summary>
        private List<string> GetFolders(string dir) {
            List<string> folders = new List<string>();
            if (!Directory.Exists(dir)) return folders;
            folders.AddRange(Directory.GetDirectories(dir));
            string[] dirs = Directory.GetDirectories(dir);
            foreach (string d in dirs) folders.AddRange(GetFolders(d));
            return folders;
        }

        /// <summary>
        /// Checks one folder and its direct children, calling itself for each child, and adds hits
        /// to Folders and Files. A folder's own name is tested only in the call that received it,
        /// and never for the search root. A folder whose name matches is added whole and the call
        /// returns, so its files and subfolders are not checked one by one. File names are matched
        /// only in folders not already in Folders.
        /// </summary>
        private void CheckForSearchResults(string folder) {
            List<string> folderPaths = Directory.GetDirectories(folder).ToList();
            // Index 0 is the folder itself, so its files are checked along with those of its
            // children.
            folderPaths.Insert(0, folder);
            string[] files = new string[0];
            string filename = "";
            string foldername = "";
            string foldernameMustCheck = "";
            bool eligible = true, hasMusts = true;

            for (int i = 0; i < folderPaths.Count; i++) {
                if (cbMatchCase.Checked) {
                    // foldername is the last path segment, tested against phrases and nots;
                    // foldernameMustCheck is the whole path below the root, tested against musts.
                    foldername = folderPaths[i].Substring(folderPaths[i].LastIndexOfAny(RT.PathSeparators) + 1);
                    foldernameMustCheck = folderPaths[i].Replace(tbSearchFolder.Text, "");
                } else {
                    foldername = folderPaths[i].Substring(folderPaths[i].LastIndexOfAny(RT.PathSeparators) + 1).ToLower();
                    foldernameMustCheck = folderPaths[i].Replace(tbSearchFolder.Text, "").ToLower();
                }
                if (cbFoldernames.Checked && folderPaths[i] == folder && folder != tbSearchFolder.Text) {
                    eligible = true;
                    hasMusts = false;
                    // A must fails only when neither the relative path nor, with case ignored, its
                    // lowercase form contains it. Nots are checked against the folder's own name
                    // only.
                    for (int j = 0; j < musts.Count; j++) if ((cbMatchCase.Checked || !folder.Replace(tbSearchFolder.Text, "").ToLower().Contains(musts[j])) && !folder.Replace(tbSearchFolder.Text, "").Contains(musts[j])) eligible = false;
                    for (int j = 0; j < nots.Count; j++) if (foldername.Contains(nots[j])) eligible = false;
                    if (eligible) {
                        for (int j = 0; j < search.Count; j++) {
                            // Strips a leading date from the name: digits, then spaces, then
                            // dashes, then spaces. For example "20210512 - blåmes" becomes
                            // "blåmes", while "2021-05 blåmes" becomes "05 blåmes", since only one
                            // run of digits is removed.
                            if (cbExcludeDate.Checked) {
                                while (foldername.Length > 0 && Char.IsNumber(foldername[0])) foldername = foldername.Remove(0, 1);
                                foldername = foldername.TrimStart();
                                while (foldername.StartsWith("-")) foldername = foldername.Remove(0, 1);
                                foldername = foldername.TrimStart();
                            }
                            // Whole-name mode needs the name to equal the phrase; otherwise
                            // containing it is enough, so "blå" matches "blåmes".
                            if (foldername == search[j] || (!cbOnlyFullFoldernameMatches.Checked && foldername.Contains(search[j]))) {
                                if ((!cbIgnoreResultsWithUnderscore.Checked || !foldername.StartsWith("_"))
                                    && !Folders.Contains(foldername)) {
                                    // A must missing from the path ends this whole call, so
                                    // neither this folder's files nor its remaining children are
                                    // checked.
                                    for (int k = 0; k < musts.Count; k++) if (!foldernameMustCheck.Contains(musts[k])) return;
                                    hasMusts = true;
                                }
                            }
                        }
                        // With only nots in the search box, search is empty and every eligible
                        // folder counts as a match.
                        if (eligible && (hasMusts || search.Count == 0)) {
                            Folders.Add(folderPaths[i]);
                            return;
                        }
                    }
                }
                // Folders already matched by name are skipped here, since GetAllFiles takes in
                // their files later.
                if (!Folders.Contains(folderPaths[i])) if (cbFilenames.Checked) {
                        eligible = true;
                        files = Directory.GetFiles(folderPaths[i]);
                        for (int j = 0; j < files.Length; j++) {
                            filename = Path.GetFileNameWithoutExtension(files[j]);
                            if (!cbMatchCase.Checked) filename = filename.ToLower();
                            // Musts are tested against the file's whole path below the root, so a
                            // folder name above the file can meet them; nots are tested against
                            // the file name without extension only.
                            for (int k = 0; k < musts.Count; k++) if ((cbMatchCase.Checked || !files[j].Replace(tbSearchFolder.Text, "").ToLower().Contains(musts[k])) && !files[j].Replace(tbSearchFolder.Text, "").Contains(musts[k])) eligible = false;
                            for (int k = 0; k < nots.Count; k++) if (filename.Contains(nots[k])) eligible = false;
                            if (eligible) {
                                for (int k = 0; k < search.Count; k++) {
                                    if (cbOnlyFullFilenameMatches.Checked && search[k] == filename && !Files.Contains(files[j])) {
                                        Files.Add(files[j]);
                                    } else if (!cbOnlyFullFilenameMatches.Checked && filename.Contains(search[k]) && !Files.Contains(files[j])) {
                                        Files.Add(files[j]);
                                    }
                                }
                                if (search.Count == 0) Files.Add(files[j]); //This is if the search string is empty aka all images in the folder is returned
                            }
                            // Resets eligibility so that a rejected file does not exclude the next
                            // one.
                            eligible = true;
                        }
                    }
                // While handling index i the call recurses into the child at i+1, so each child
                // gets its own call. The loop then also reaches that child at the next index and
                // checks its files again, where the Contains checks keep a phrase match from being
                // added twice.
                if (i < folderPaths.Count - 1) CheckForSearchResults(folderPaths[i + 1]); else return;
            }
        }

        /// <summary>
        /// Splits the search box on ';'. Phrases starting with '+' become musts, with every '+'
        /// removed, phrases starting with '-' become nots, which leave out the folders and files
        /// whose name holds them, and the rest are plain phrases. Quotes are stripped. When case is
        /// ignored, the search box text itself is lowercased. For example, "Blå;+Eskilstuna" gives
        /// search ["blå"] and musts ["eskilstuna"].
        /// </summary>
        private void GetSearchFrases() {
            if (!cbMatchCase.Checked) tbSearch.Text = tbSearch.Text.ToLower();
            search.Clear();
            musts.Clear();
            nots.Clear();
            // An empty piece, as from a trailing ';', becomes an empty phrase, and every name
            // contains the empty string.
            List<string> frases = tbSearch.Text.Split(';').ToList();
            foreach (string f in frases) {
                string frase = f.Trim().Replace("\"", "");
                if(frase.StartsWith("+")) musts.Add(frase.Replace("+","")); else if(frase.StartsWith("-")) nots.Add(frase.Substring(1)); else search.Add(frase);
            }
            // With no plain phrase, the first must becomes the phrase: "+eskilstuna;+blå" gives
            // search ["eskilstuna"] and musts ["blå"].
            if(search.Count==0 && musts.Count > 0) {
                search.Add(musts[0]);
                musts.RemoveAt(0);
            }
        }

        /// <summary>
        /// Adds one species group per folder name below the search root, with one entry per image
        /// file directly in each allowed folder; an allowed folder without files still adds its
        /// species with an empty path.
        /// </summary>
        private void GetFolderBasedArtlista() {
            // A folder's species name is its last segment lowercased, with trailing digits and
            // surrounding spaces removed, so "Blåmes 2" gives "blåmes". The case-keeping variant
            // below names the image entries.
            Func<string, string> GetArtnamn = (string folder) => {
                string artnamn = folder.Substring(folder.LastIndexOfAny(RT.PathSeparators) + 1).ToLower();
                while(artnamn.Length > 0 && Char.IsNumber(artnamn[artnamn.Length - 1])) artnamn = artnamn.Remove(artnamn.Length - 1);
                return artnamn.Trim();
            };
            Func<string, string> GetArtnamnNonCaselowering = (string folder) => {
                string artnamn = folder.Substring(folder.LastIndexOfAny(RT.PathSeparators) + 1);
                while (artnamn.Length > 0 && Char.IsNumber(artnamn[artnamn.Length - 1])) artnamn = artnamn.Remove(artnamn.Length - 1);
                return artnamn.Trim();
            };

            // Rejects empty names and names starting with a digit or another non-letter unless the
            // matching checkbox allows it, and names starting with any line of tbMappingresser,
            // ignoring case; an empty line there matches every name. With cbBaraTaxa checked, only
            // names equal to a Swedish or scientific name in one of the selected groups pass.
            Func<string, bool> CheckAllowed = (string folder) => {
                string artnamnet = GetArtnamn(folder);
                bool ret = false;
                if (artnamnet.Length == 0 || (!cbSiffrorMapp.Checked && Char.IsNumber(artnamnet[0]))) return false;
                if (!cbSpecialMapp.Checked && !Char.IsNumber(artnamnet[0]) && !Char.IsLetter(artnamnet[0])) return false;
                for (int i = 0; i < tbMappingresser.Lines.Length; i++) {
                    if (artnamnet.StartsWith(tbMappingresser.Lines[i].ToLower())) return false;
                }

                if (cbBaraTaxa.Checked) {
                    foreach (string s in selectedTaxar) {
                        if (Art.Taxonomi[s.ToString()].FirstOrDefault(x => x.SvensktNamn.ToLower() == artnamnet || x.VetenskapligtNamn.ToLower() == artnamnet) != null) {
                            return true;
                        }
                    }
                    return false;
                } else ret = true;
                return ret;
            };

            List<string> folders = new List<string>();
            List<Artinstans> folderArter = new List<Artinstans>();
            // All folders below the root, the root itself excluded: each child plus its
            // descendants from GetFolders.
            folders.AddRange(Directory.GetDirectories(tbSearchFolder.Text));
            foreach(string s in Directory.GetDirectories(tbSearchFolder.Text)) {
                folders.AddRange(GetFolders(s));
            }
            // Where is lazy, so CheckAllowed runs for each folder as the loop below reaches it.
            IEnumerable<string> folder = folders.Where(f => CheckAllowed(f));
            List<string> inguaMappar = new List<string>();
            foreach (string s in folder) {
                inguaMappar.AddRange(Directory.GetFiles(s));
                if(Directory.GetFiles(s).Length == 0) {
                    // These entries get an empty Path, which the double-click handler treats as no
                    // image.
                    var ma = new List<string>() { s }.Select(f => new Artinstans() { Name = GetArtnamn(f), Path = "" });
                    Arter.AddRange(ma.GroupBy(a => a.Name).Select(g => g).ToList());
                }
            }
            // Joining on the lowercased extension keeps only files whose type is in
            // Conf.imageTypes, so "a.JPG" matches ".jpg". Each entry takes the parent folder's
            // name with its case kept and trailing digits removed.
            var artd = inguaMappar.Join(Conf.imageTypes, fil => Path.GetExtension(fil).ToLower(), type => type.ToLower(), (fil, type) => new Artinstans() { Path = fil, Name = GetArtnamnNonCaselowering(Path.GetDirectoryName(fil).Substring(Path.GetDirectoryName(fil).LastIndexOfAny(RT.PathSeparators) + 1)) });
            Arter.AddRange(artd.GroupBy(a => a.Name).Select(g => g).ToList());
        }

        /// <summary>
        /// Adds one species group per file name: each image file that RT.GetAllImages returns for
        /// the root and that passes CheckAllowed becomes an entry named from its own file name.
        /// </summary>
        private void GetFileBasedArtlista() {
            List<string> allaFiler = RT.GetAllImages(tbSearchFolder.Text, true);
            // The name is the file name without extension, cut at the first comma and stripped of
            // trailing non-letters while more than one character is left: "Blåmes, Tyresta 3.jpg"
            // gives "Blåmes", "Talgoxe_03.jpg" gives "Talgoxe".
            Func<string, string> GetArtnamn = (string fil) => {
                string artnamn = fil.Substring(fil.LastIndexOfAny(RT.PathSeparators) + 1).Replace(Path.GetExtension(fil), "").Split(',')[0];
                while (artnamn.Length > 1 && !Char.IsLetter(artnamn[artnamn.Length - 1])) artnamn = artnamn.Remove(artnamn.Length - 1);
                return artnamn;
            };

            // Same rules as the folder filter, using the file checkboxes and tbFilingresser. The
            // name is lowercased for these tests but keeps its case as the group key.
            Func<string, bool> CheckAllowed = (string fil) => {
                string artnamnet = GetArtnamn(fil).ToLower();
                bool ret = false;
                if (!cbSiffrorFil.Checked && Char.IsNumber(artnamnet[0])) return false;
                if (!cbSpecialFil.Checked && !Char.IsNumber(artnamnet[0]) && !Char.IsLetter(artnamnet[0])) return false;
                for (int i = 0; i < tbFilingresser.Lines.Length; i++) {
                    if (artnamnet.StartsWith(tbFilingresser.Lines[i].ToLower())) return false;
                }

                if (cbBaraTaxa.Checked) {
                    foreach (string s in selectedTaxar) {
                        if (Art.Taxonomi[s.ToString()].FirstOrDefault(x => x.SvensktNamn.ToLower() == artnamnet || x.VetenskapligtNamn.ToLower() == artnamnet) != null) {
                            return true;
                        }
                    }
                    return false;
                } else ret = true;
                return ret;
            };

            // Filters first, then joins on the extension to keep only the types listed in
            // Conf.imageTypes.
            var artd = allaFiler.Where(fil => CheckAllowed(fil)).Join(Conf.imageTypes, fil => Path.GetExtension(fil).ToLower(), type => type.ToLower(), (fil, type) => new Artinstans() { Path = fil, Name = GetArtnamn(fil) });
            Arter.AddRange(artd.GroupBy(a => a.Name).Select(g => g).ToList());
        }

        /// <summary>
        /// Builds groups from RT's registry. It reads lbTaxar's selections directly, so it needs
        /// the UI thread, asks for images recorded under the Swedish names of each selected group's
        /// species, and names each entry from its file name as GetFileBasedArtlista does.
        /// </summary>
        private void GetRegisterBasedArtlista() {
            Func<string, string> GetArtnamn = (string fil) => {
                string artnamn = fil.Substring(fil.LastIndexOfAny(RT.PathSeparators) + 1).Replace(Path.GetExtension(fil), "").Split(',')[0];
                while (artnamn.Length > 1 && !Char.IsLetter(artnamn[artnamn.Length - 1])) artnamn = artnamn.Remove(artnamn.Length - 1);
                return artnamn;
            };
            List<string> selectedtaxar = new List<string>();
            foreach (var t in lbTaxar.SelectedItems) selectedtaxar.Add(t.ToString().ToLower());
            List<string> selectedArter = new List<string>();
            List<string> arter = new List<string>();
            foreach (var t in Art.Taxonomi.Where(x => selectedtaxar.Contains(x.Key.ToLower())).ToList()) {
                arter = t.Value.Select(x => x.SvensktNamn).ToList();
                selectedArter.AddRange(RT.GetRegistryImagesWithName(arter, tbSearchFolder.Text));
            }
            var artd = selectedArter.Select(art => new Artinstans() { Path = art, Name = GetArtnamn(art) });
            Arter.AddRange(artd.GroupBy(x => x.Name).Select(g => g).ToList());
        }

        /// <summary>
        /// Runs on the UI thread. Sorts the groups by name and adds a row only when it differs,
        /// ignoring case, from the last row added, so neighbouring "Blåmes" and "blåmes" give one
        /// row; the double-click handler then gathers both groups. The count shows rows, not
        /// groups.
        /// </summary>
        private void SetArtlistResults() {
            lbResults.Items.Clear();
            if (Arter.Count == 0) {
                SetNoResultsFoundState();
            } else {
                Arter = Arter.OrderBy(a => a.Key).ToList();
                lbResults.Items.Clear();
                for (int i = 0; i < Arter.Count; i++) {
                    if (i == 0) lbResults.Items.Add(Arter[i].Key);
                    else if (lbResults.Items[lbResults.Items.Count - 1].ToString().ToLower() != Arter[i].Key.ToString().ToLower()) lbResults.Items.Add(Arter[i].Key);
                }
                lblResultCount.Text = "Antal resultat: " + lbResults.Items.Count.ToString();
                lbResults.Enabled = true;
                btnOpen.Enabled = true;
                btnSearch.Enabled = true;
                btnShowArtlista.Enabled = true;
                btnShowMissingSpecies.Enabled = true;
                btnStartaBildspel.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on searchthread: folder names first, then file names, each adding to Arter, then
        /// shows the list on the UI thread.
        /// </summary>
        private void DoGetArtlista() {
            if (cbUseFolderNames.Checked) GetFolderBasedArtlista();
            if (cbUseFileNames.Checked) GetFileBasedArtlista();
            if (this.InvokeRequired) {
                Action action = () => {
                    SetArtlistResults();
                };
                this.Invoke(action);
            } else SetArtlistResults();
        }
        
        /// <summary>
        /// Starts a species list on searchthread. selectedTaxar is filled here, before the thread
        /// starts, from the rows selected in lbTaxar.
        /// </summary>
        private void GetArtlista() {
            Arter.Clear();
            lbResults.Items.Clear();
            lbResults.Items.Add("Söker...");
            showArtlista = true;
            if (tbSearchFolder.Text == "" || !Directory.Exists(tbSearchFolder.Text)) {
                MessageBox.Show("Välj en mapp att söka i.");
                return;
            }
            lbResults.Enabled = false;
            btnOpen.Enabled = false;
            btnSearch.Enabled = false;
            btnShowArtlista.Enabled = false;
            btnShowMissingSpecies.Enabled = false;
            btnStartaBildspel.Enabled = false;
            selectedTaxar.Clear();
            foreach (var t in lbTaxar.SelectedItems) selectedTaxar.Add(t.ToString());
            searchthread = new Thread(new ThreadStart(DoGetArtlista));
            searchthread.Start();
        }

        /// <summary>
        /// Lists the species of the selected taxon groups that have no folder or file here. It runs
        /// on the UI thread under a wait cursor: it builds Arter as GetArtlista would, drops each
        /// group species whose Swedish or scientific name equals a found name ignoring case, and
        /// lists the rest by Swedish name, or by scientific name when the Swedish one is empty.
        /// With "blåmes" found, a group of Blåmes and Talgoxe lists only Talgoxe.
        /// </summary>
        private void GetMissingArtlista() {
            Arter.Clear();
            lbResults.Items.Clear();
            showArtlista = true;
            if (tbSearchFolder.Text == "" || !Directory.Exists(tbSearchFolder.Text)) {
                MessageBox.Show("Välj en mapp att söka i.");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            selectedTaxar.Clear();
            foreach (var t in lbTaxar.SelectedItems) selectedTaxar.Add(t.ToString());
            if (cbUseFolderNames.Checked) GetFolderBasedArtlista();
            if (cbUseFileNames.Checked) GetFileBasedArtlista();
            List<Artinstans> missingArter = new List<Artinstans>();
            List<Art> arter = new List<Art>();
            List<string> selectedtaxar = new List<string>();
            foreach (var t in lbTaxar.SelectedItems) selectedtaxar.Add(t.ToString().ToLower());

            foreach (var t in Art.Taxonomi.Where(x => selectedtaxar.Contains(x.Key.ToLower())).ToList()) {
                arter = t.Value.ToList();
                // Walks backward so that RemoveAt does not skip the next species.
                for (int i = arter.Count - 1; i >= 0; i--) {
                    for (int j = 0; j < Arter.Count; j++) {
                        if (Arter[j].Key.ToLower() == arter[i].SvensktNamn.ToLower() || Arter[j].Key.ToLower()==arter[i].VetenskapligtNamn.ToLower()) {
                            arter.RemoveAt(i);
                            break;
                        }
                    }
                }
                foreach (var a in arter) {
                    if (a.SvensktNamn != "") missingArter.Add(new Artinstans() { Name = a.SvensktNamn }); else missingArter.Add(new Artinstans() { Name = a.VetenskapligtNamn });
                }
            }
            // Arter now holds only missing species with null paths, so double-clicking one shows
            // the "Hittar inga filer" message.
            Arter = missingArter.Where(x => x.Name != "").GroupBy(x => x.Name).ToList();
            if (Arter.Count == 0) {
                SetNoResultsFoundState();
            } else {
                Arter = Arter.OrderBy(a => a.Key).ToList();
                lbResults.Items.Clear();
                for (int i = 0; i < Arter.Count; i++) {
                    if (i == 0) lbResults.Items.Add(Arter[i].Key);
                    else if (lbResults.Items[lbResults.Items.Count - 1].ToString().ToLower() != Arter[i].Key.ToString().ToLower()) lbResults.Items.Add(Arter[i].Key);
                }
                lblResultCount.Text = "Antal resultat: " + lbResults.Items.Count.ToString();
                lbResults.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks every key release on the form as handled.
        /// </summary>
        private void FrmSearch_KeyUp(object sender, KeyEventArgs e) {
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Art.GetTaxaOchVetenskap fills both result fields from the row text. Explorer is enabled
        /// for an existing file or folder, Artfakta when the first field is non-empty, VilkenArt
        /// when the second is, and Artinformation for any row. With no row selected all items are
        /// disabled, yet the menu still opens.
        /// </summary>
        private void ResetContextMenuEvHan(object sender, MouseEventArgs e) {
            string selected = lbResults.SelectedIndex < 0 ? "" : lbResults.Items[lbResults.SelectedIndex].ToString();
            if (selected == "") {
                foreach (MenuItem item in contextMenu.MenuItems) item.Enabled = false;
            } else {
                Art.GetTaxaOchVetenskap(selected, out selectedResultTaxa, out selectedResultVetenskap);
                if (File.Exists(selected) || Directory.Exists(selected)) contextMenu.MenuItems[0].Enabled = true; else contextMenu.MenuItems[0].Enabled = false;
                if (selectedResultTaxa != "") contextMenu.MenuItems[1].Enabled = true; else contextMenu.MenuItems[1].Enabled = false;
                if(selectedResultVetenskap != "") contextMenu.MenuItems[2].Enabled = true; else contextMenu.MenuItems[2].Enabled = false;
                contextMenu.MenuItems[3].Enabled = true;
            }
            contextMenu.Show(lbResults, e.Location);
        }

        /// <summary>
        /// Selects the row under the pointer for any button, so a right-click acts on that row; off
        /// the rows IndexFromPoint gives no index and the selection is cleared.
        /// </summary>
        private void LbResults_MouseUp(object sender, MouseEventArgs e) {
            lbResults.SelectedIndex = lbResults.IndexFromPoint(e.Location);
            if (e.Button == MouseButtons.Right) resetContextMenu(this, e);
        }

        /// <summary>
        /// Opens the species note of the selected row: the stored one when there is one, else a new
        /// one with the species' names.
        /// </summary>
        private void ContextMenu_Artinfo_Click_(object sender, EventArgs e) {
            string selected = lbResults.SelectedItem.ToString();
            Art.GetTaxaOchVetenskap(selected, out string taxonId, out string vetenskapligt);
            // Without a taxon id art stays null and the row's last path segment serves as the
            // Swedish name, so a folder row gives its folder name and a species row stays as it
            // is.
            Art art = Art.Taxonomi.Values.SelectMany(a => a).FirstOrDefault(a => taxonId != "" && a.TaxonId == taxonId);
            string svenskt = art != null ? art.SvensktNamn : Path.GetFileName(selected);
            // A stored note matches by taxon id or by Swedish name, ignoring case.
            Artinfo artinfo = Artinfo.Arter.FirstOrDefault(a => (taxonId != "" && a.TaxonId == taxonId) || a.SvensktNamn.ToLower() == svenskt.ToLower());
            if (artinfo != null) FrmArtinfo.ShowArt(artinfo); else FrmArtinfo.ShowArt(svenskt, vetenskapligt);
        }

        /// <summary>
        /// Picks the folder to search in, as the main window's "Öppna mapp" does.
        /// </summary>
        private void BtnOpen_Click(object sender, EventArgs e) {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog()) {
                fbd.RootFolder = Environment.SpecialFolder.Desktop;
                if (fbd.ShowDialog() == DialogResult.OK) tbSearchFolder.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Rows that are species names or "Inga resultat" do nothing here.
        /// </summary>
        private void ContextMenuOpen_Explorer_Click(object sender, EventArgs e) {
            string selected = lbResults.SelectedItem.ToString();
            if (File.Exists(selected) || Directory.Exists(selected)) WinInteractions.OpenInExplorer(selected);
        }

        /// <summary>
        /// Uses the value stored when the menu was opened, not the current selection.
        /// </summary>
        private void ContextMenuOpen_Artfakta_Click(object sender, EventArgs e) {
            RT.OpenInArtfakta(selectedResultTaxa);
        }

        private void ContextMenuOpen_VilkenArt_Click(object sender, EventArgs e) {
            RT.OpenInVilkenArt(selectedResultVetenskap);
        }

        /// <summary>
        /// Escape closes the window; Ctrl+F with no other modifier moves focus to the search box.
        /// </summary>
        private void FrmSearch_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                e.SuppressKeyPress = true;
                Close();
                e.Handled = true;
            } else if (e.KeyCode == Keys.F && ModifierKeys == Keys.Control) {
                tbSearch.Select();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Species mode collects the paths of every group whose name equals the row, ignoring case,
        /// and opens a slideshow, or shows a message when all paths are empty or null, as for empty
        /// folders and missing species. Path mode opens the slideshow over all results at the first
        /// file of a folder row that has files directly in it, or at a file row's own file;
        /// anything else does nothing.
        /// </summary>
        private void LbResults_DoubleClick(object sender, EventArgs e) {
            if (lbResults.SelectedItems.Count != 1) return;
            string sel = lbResults.SelectedItem.ToString();
            if (showArtlista) {
                Files.Clear();
                var selected = Arter.Where(a => a.Key.ToLower() == sel.ToLower());
                foreach (var s in selected) {
                    foreach (Artinstans a in s) Files.Add(a.Path);
                }
                if (Files.Count == 0) {
                    MessageBox.Show("Hittar inga filer.\nOm arten endast består av en tom mapp är det därför. Annars, kontakta utvecklaren.\n(Enklaste sätt att hitta mappen är att använda den vanliga sökfunktionen.) ", "Fel");
                    return;
                }
                bool hasEntry = false;
                for (int i = 0; i < Files.Count; i++) if (!String.IsNullOrEmpty(Files[i])) {
                        hasEntry = true;
                        break;
                    }
                if (hasEntry) StartaBildspel(Files);else MessageBox.Show("Hittar inga filer.\nOm arten endast består av en tom mapp är det därför. Annars, kontakta utvecklaren.\n(Enklaste sätt att hitta mappen är att använda den vanliga sökfunktionen.)", "Fel");
                return;
            }
            if (Directory.Exists(sel) && Directory.EnumerateFiles(sel).Count() > 0) {
                StartaBildspel("", sel);
            } else if (File.Exists(sel)) StartaBildspel(sel);
        }

        /// <summary>
        /// Enter runs the search; SuppressKeyPress keeps the key from reaching the text box.
        /// </summary>
        private void TbSearch_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                Search();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Search only starts the thread and returns. The slideshow and close options below wait
        /// for it, handling messages meanwhile, since the results come back through Invoke.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            Search();
            btnStartaBildspel.Enabled = true;
            while ((cbShowImages.Checked || cbCloseThisAfterSearch.Checked) && searchthread != null && !searchthread.Join(20)) Application.DoEvents();
            // With no start file or folder the slideshow opens over all results; the empty folder
            // makes the first-file lookup fail, leaving the start path empty.
            if (cbShowImages.Checked) StartaBildspel("", "");
            if (cbCloseThisAfterSearch.Checked) Close();
        }

        private void btnStartaBildspel_Click(object sender, EventArgs e) {
            StartaBildspel("", "");
        }

        /// <summary>
        /// Copies every option on both settings tabs, the search folder and the selected taxon
        /// groups into Conf, and writes both the species-list settings and the search settings.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e) {
            Conf.matchCase = cbMatchCase.Checked;
            Conf.searchFolder = tbSearchFolder.Text;
            Conf.showImagesImmediately = cbShowImages.Checked;
            Conf.closeSearchWindowWhenDone = cbCloseThisAfterSearch.Checked;
            Conf.searchFoldernames = cbFoldernames.Checked;
            Conf.matchOnlyCompleteFilename = cbOnlyFullFilenameMatches.Checked;
            Conf.matchOnlyCompleteFoldername = cbOnlyFullFoldernameMatches.Checked;
            Conf.excludeDateOnCompleteFoldername = cbExcludeDate.Checked;
            Conf.excludeFoldersWithInitialUnderscore = cbIgnoreResultsWithUnderscore.Checked;
            Conf.searchFilenames = cbFilenames.Checked;
            Conf.matchOnlyCompleteFilename = cbOnlyFullFilenameMatches.Checked;
            Conf.searchRegistry = cbRegister.Checked;
            Conf.searchRegMotiv = cbRegMotiv.Checked;
            Conf.searchRegPlats = cbRegPlats.Checked;
            Conf.searchRegBeskrivning = cbRegBeskrivning.Checked;
            Conf.searchIgnoreFoldersWithInitialNumbers = cbIgnoreWithStartingNumbers.Checked;
            Conf.searchHideFolderPath = cbDoNotShowPath.Checked;
            Conf.searchHideDuplicateFolderNames = cbDoNotShowDuplicateNames.Checked;

            Conf.alBaraTaxa = cbBaraTaxa.Checked;
            Conf.alSelectedTaxar.Clear();
            for (int i = 0; i < lbTaxar.SelectedItems.Count; i++) Conf.alSelectedTaxar.Add(lbTaxar.SelectedItems[i].ToString());
            Conf.alUseFolder = cbUseFolderNames.Checked;
            Conf.alFolderAllowSpecial = cbSpecialMapp.Checked;
            Conf.alFolderAllowNumber = cbSiffrorMapp.Checked;
            Conf.alFolderDisallowedBeginnings = tbMappingresser.Lines.ToList();
            Conf.alUseFile = cbUseFileNames.Checked;
            Conf.alFileAllowSpecial = cbSpecialFil.Checked;
            Conf.alFileAllowNumber = cbSiffrorFil.Checked;
            Conf.alFileDisallowedBeginnings = tbFilingresser.Lines.ToList();
            Conf.WriteArtlistaSettings();
            Conf.WriteSearchSettings();
        }

        /// <summary>
        /// Aborts the running thread and restores the buttons. Folders and Files keep what the
        /// aborted search had gathered, and btnStartaBildspel works from those.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            if (searchthread != null) searchthread.Abort();
            lbResults.Items.Clear();
            btnOpen.Enabled = true;
            btnSearch.Enabled = true;
            btnShowArtlista.Enabled = true;
            btnShowMissingSpecies.Enabled = true;
            btnStartaBildspel.Enabled = true;
        }

        private void btnShowArtlista_Click(object sender, EventArgs e) {
            GetArtlista();
        }

        /// <summary>
        /// Same body as btnSaveSettings_Click, so the save button on either tab stores both groups
        /// of settings.
        /// </summary>
        private void btnSaveArtSettings_Click(object sender, EventArgs e) {
            Conf.matchCase = cbMatchCase.Checked;
            Conf.searchFolder = tbSearchFolder.Text;
            Conf.showImagesImmediately = cbShowImages.Checked;
            Conf.closeSearchWindowWhenDone = cbCloseThisAfterSearch.Checked;
            Conf.searchFoldernames = cbFoldernames.Checked;
            Conf.matchOnlyCompleteFilename = cbOnlyFullFilenameMatches.Checked;
            Conf.matchOnlyCompleteFoldername = cbOnlyFullFoldernameMatches.Checked;
            Conf.excludeDateOnCompleteFoldername = cbExcludeDate.Checked;
            Conf.excludeFoldersWithInitialUnderscore = cbIgnoreResultsWithUnderscore.Checked;
            Conf.searchFilenames = cbFilenames.Checked;
            Conf.matchOnlyCompleteFilename = cbOnlyFullFilenameMatches.Checked;
            Conf.searchRegistry = cbRegister.Checked;
            Conf.searchRegMotiv = cbRegMotiv.Checked;
            Conf.searchRegPlats = cbRegPlats.Checked;
            Conf.searchRegBeskrivning = cbRegBeskrivning.Checked;
            Conf.searchIgnoreFoldersWithInitialNumbers = cbIgnoreWithStartingNumbers.Checked;
            Conf.searchHideFolderPath = cbDoNotShowPath.Checked;
            Conf.searchHideDuplicateFolderNames = cbDoNotShowDuplicateNames.Checked;

            Conf.alBaraTaxa = cbBaraTaxa.Checked;
            Conf.alSelectedTaxar.Clear();
            for (int i = 0; i < lbTaxar.SelectedItems.Count; i++) Conf.alSelectedTaxar.Add(lbTaxar.SelectedItems[i].ToString());
            Conf.alUseFolder = cbUseFolderNames.Checked;
            Conf.alFolderAllowSpecial = cbSpecialMapp.Checked;
            Conf.alFolderAllowNumber = cbSiffrorMapp.Checked;
            Conf.alFolderDisallowedBeginnings = tbMappingresser.Lines.ToList();
            Conf.alUseFile = cbUseFileNames.Checked;
            Conf.alFileAllowSpecial = cbSpecialFil.Checked;
            Conf.alFileAllowNumber = cbSiffrorFil.Checked;
            Conf.alFileDisallowedBeginnings = tbFilingresser.Lines.ToList();
            Conf.WriteArtlistaSettings();
            Conf.WriteSearchSettings();
        }

        /// <summary>
        /// Rebuilds the taxon list when Art reports a new taxonomy.
        /// </summary>
        private void eUpdateTaxonomi(object sender, EventArgs e) {
            UpdateTaxonomi();
        }

        private void UpdateTaxonomi() {
            InitlbTaxar();
        }

        /// <summary>
        /// Lists the taxonomy's group names and reselects those saved in Conf.alSelectedTaxar;
        /// selections made since the last save are dropped.
        /// </summary>
        private void InitlbTaxar() {
            lbTaxar.Items.Clear();
            for (int i = 0; i < Art.Taxonomi.Keys.Count; i++) {
                lbTaxar.Items.Add(Art.Taxonomi.Keys.ElementAt(i));
            }
            for (int i = 0; i < Conf.alSelectedTaxar.Count; i++) if (lbTaxar.Items.Contains(Conf.alSelectedTaxar[i])) lbTaxar.SetSelected(lbTaxar.Items.IndexOf(Conf.alSelectedTaxar[i]), true);
            lbTaxar.Enabled = true;
        }

        /// <summary>
        /// Unlike the species list, the missing-species list is built on the UI thread, so the
        /// window waits until it is done.
        /// </summary>
        private void btnShowMissingSpecies_Click(object sender, EventArgs e) {
            GetMissingArtlista();
        }
    }
}
