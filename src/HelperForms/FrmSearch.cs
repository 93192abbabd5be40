/*
 * Searches for images below a chosen root folder and starts slideshows from the results. Search
 * splits the semicolon-separated text into ordinary phrases and required '+' phrases. It walks the
 * folder tree matching folder names and file names against them, then appends hits from
 * RT.GetRegistryImages; matched folders go to Folders, matched files to Files, and both fill the
 * result list. The artlist button instead lists each distinct folder name below the root, skipping
 * names that start with a digit or underscore, and sets showArtlista so that a double click
 * gathers the images of every folder with that name. Starting a slideshow expands Folders into
 * their image files, filtered by Conf.imageTypes, and hands Files to Bild.CreateBild.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bildspel.HelperForms
{
	public class FrmSearch : System.Windows.Forms.Form
	{
		public FrmSearch( int x, int y )
		{
			Init( x, y );
		}

		public FrmSearch()
		{
			Init();
		}

		#region Event handling and search related code

		private void Init( int x, int y )
		{
			// Manual start position is needed or Windows ignores the location set on the next
			// line.
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.SetDesktopLocation( x, y );
			this.KeyUp += new System.Windows.Forms.KeyEventHandler( FrmSearch_KeyUp );
			// Shared setup runs after positioning; the parameterless constructor reaches only this
			// part.
			Init();
		}

		private void Init()
		{
			// InitializeComponent must run first, since every control field used below is null
			// until it creates them.
			InitializeComponent();
			this.KeyUp += new System.Windows.Forms.KeyEventHandler( FrmSearch_KeyUp1 );
			btnStartaBildspel.Enabled = false;
			// The form may shrink 50 pixels in height below its designed size but can never be
			// narrower than designed.
			this.MinimumSize = new System.Drawing.Size( this.Width, this.Height - 50 );
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( FrmSearch_KeyDown );
			this.KeyPreview = true;

			// Only direct children of the form get the handler here; controls inside the group
			// boxes rely on KeyPreview, which lets the form see their keys first.
			foreach ( System.Windows.Forms.Control c in this.Controls )
			{
				c.KeyDown += new System.Windows.Forms.KeyEventHandler( FrmSearch_KeyDown );
			}

			tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler( TbSearch_KeyDown );
			lbResults.DoubleClick += new System.EventHandler( LbResults_DoubleClick );
			// Single selection keeps the double-click handler's count check at exactly one item.
			lbResults.SelectionMode = System.Windows.Forms.SelectionMode.One;
			lbResults.MouseUp += new System.Windows.Forms.MouseEventHandler( LbResults_MouseUp );

			// The right-click menu has one item, which opens the selected result in the file
			// explorer.
			contextClick += new System.EventHandler( ContextMenuOpenExplorer );
			contextMenu.MenuItems.Add( new System.Windows.Forms.MenuItem( "Öppna i utforskaren", contextClick ) );
			lbResults.ContextMenu = contextMenu;

			// Set values from configuraion.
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
		}

		private async void Search()
		{
			// Clearing the flag makes a double click treat entries as paths again rather than
			// artlist folder names.
			showArtlista = false;

			if ( tbSearch.Text == "" ) return;

			if ( tbSearchFolder.Text == "" || !System.IO.Directory.Exists( tbSearchFolder.Text ) )
			{
				System.Windows.Forms.MessageBox.Show( "Välj en mapp att söka i." );
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			Folders.Clear();
			Files.Clear();
			lbResults.Items.Clear();
			// The registry flags are copied into Conf at every search, not only when the settings
			// are saved.
			Conf.searchRegistry = cbRegister.Checked;
			Conf.searchRegMotiv = cbRegMotiv.Checked;
			Conf.searchRegPlats = cbRegPlats.Checked;
			Conf.searchRegBeskrivning = cbRegBeskrivning.Checked;

			// Phrases must be parsed before the walk, because CheckForSearchResults reads the
			// search and musts fields.
			GetSearchFrases();

			// Whichever branch is taken, CheckForSearchResults runs exactly once over the search
			// root.
			if ( !cbDoNotShowPath.Checked ) CheckForSearchResults( tbSearchFolder.Text ); else CheckForFolderResults( tbSearchFolder.Text );

			if ( cbDoNotShowPath.Checked ) CheckForSearchResults( tbSearchFolder.Text );

			_files = Files;

			if ( Files.Count > 0 )
			{
				// File hits are listed before folder hits.
				foreach ( string f in Files )
				{
					lbResults.Items.Add( f );
				}
			}

			if ( Folders.Count > 0 )
			{
				foreach ( string f in Folders )
				{
					lbResults.Items.Add( f );
				}
			}

			List<string> reg = RT.GetRegistryImages( search, tbSearchFolder.Text, false );
			// Registry hits already listed are skipped; new ones also go into Files, so a later
			// slideshow includes them.
			foreach ( string r in reg ) if ( !lbResults.Items.Contains( r ) )
				{
					lbResults.Items.Add( r );
					Files.Add( r );
				}

			if ( lbResults.Items.Count > 0 ) lbResults.Enabled = true;
			else
			{
				// The placeholder goes into a disabled list, so it cannot be double-clicked as a
				// result.
				lbResults.Items.Add( "Inga resultat" );
				lbResults.Enabled = false;
			}

			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void StartaBildspel( List<string> files )
		{
			// Needs a non-empty list, since the first file is the starting image; the caller
			// checks Count first.
			Bild a = Bild.CreateBild( files, files[0], this.Left, this.Top, false );
			a.Show();
		}

		private void StartaBildspel( string path = "", string folder = "" )
		{
			// Every matched folder's image files are added to Files, so the slideshow holds all
			// folder hits plus the file hits, whatever was selected.
			GetAllFiles( Folders );

			if ( path == "" )
			{
				try
				{
					// The first file of the folder becomes the start image. An empty folder, or
					// the empty default folder, throws; the exception is swallowed and path stays
					// "".
					path = System.IO.Directory.GetFiles( folder )[0];
				}
				catch
				{
				}
			}

			Bild a = Bild.CreateBild( Files, path, -1, -1, false );
			a.Show();
		}

		private void GetAllFiles( List<string> folders )
		{
			if ( folders == null ) return;

			List<string> ALLFILES = new List<string>();

			foreach ( string i in folders ) FindFiles( ref ALLFILES, i );

			bool extensionOk = false;

			// Walks backwards so RemoveAt never shifts an index not yet visited.
			for ( int i = ALLFILES.Count - 1; i >= 0; i-- )
			{
				extensionOk = false;

				// Comparison ignores case, and GetExtension includes the dot. An entry in
				// Conf.imageTypes must therefore look like ".jpg" to match "a.JPG".
				for ( int j = 0; j < Conf.imageTypes.Count; j++ ) if ( System.IO.Path.GetExtension( ALLFILES[i] ).ToLower() == Conf.imageTypes[j].ToLower() )
					{
						extensionOk = true;
					}

				if ( !extensionOk ) ALLFILES.RemoveAt( i );
			}

			// Except yields distinct paths not already in Files, so repeated calls never list a
			// file twice.
			Files.AddRange( ALLFILES.Except( Files ).ToList() );
		}

		/// <summary>
		/// Collects files depth first: a folder's own files, then each subfolder in turn. The ref
		/// parameter lets a null list be replaced and still reach the caller.
		/// </summary>
		private void FindFiles( ref List<string> files, string folder = "" )
		{
			if ( folder == "" ) folder = tbSearchFolder.Text;
			if ( files == null ) files = new List<string>();
			files.AddRange( System.IO.Directory.GetFiles( folder ) );

			foreach ( string i in System.IO.Directory.GetDirectories( folder ) )
			{
				FindFiles( ref files, i );
			}
		}

		private void CheckForSearchResults( string folder )
		{
			// Index 0 is the folder itself, followed by its immediate subfolders. Only index 0 is
			// ever name-matched, because the name test needs folders[dirCounter] == folder.
			List<string> folders = System.IO.Directory.GetDirectories( folder ).ToList();
			folders.Insert( 0, folder );

			string[] files = new string[0];
			string file = "";
			string folderName = "";
			string folderWithSlashes = "";

			for ( int dirCounter = 0; dirCounter < folders.Count; dirCounter++ )
			{
				// Takes the last path segment, lowercased unless case must match;
				// "C:\Bilder\Fluga" gives "fluga".
				if ( cbMatchCase.Checked ) folderName = folders[dirCounter].Substring( folders[dirCounter].LastIndexOf( "\\" ) + 1 );
				else folderName = folders[dirCounter].Substring( folders[dirCounter].LastIndexOf( "\\" ) + 1 ).ToLower();

				// Path relative to the search root. The root's own name therefore never satisfies
				// a '+' phrase; "C:\Bilder\Turåker\Fluga" under root "C:\Bilder" gives
				// "\turåker\fluga".
				if ( cbMatchCase.Checked ) folderWithSlashes = folders[dirCounter].Replace( tbSearchFolder.Text, "" );
				else folderWithSlashes = folders[dirCounter].Replace( tbSearchFolder.Text, "" ).ToLower();

				// Search if user wants to search from folders.
				if ( cbFoldernames.Checked && folders[dirCounter] == folder && folder != tbSearchFolder.Text )
				{
					// Start searching.
					for ( int cnt = 0; cnt < search.Count; cnt++ )
					{
						if ( cbExcludeDate.Checked )
						{
							// Strips leading digits, spaces and dashes in that order; "2019 -
							// fluga" becomes " - fluga", then "- fluga", then " fluga", and
							// finally "fluga".
							for ( ; folderName.Length > 0 && char.IsNumber( folderName[0] ); folderName = folderName.Remove( 0, 1 ) ) { }
							folderName = folderName.TrimStart();
							for ( ; folderName.StartsWith( "-" ); folderName = folderName.Remove( 0, 1 ) ) { }
							folderName = folderName.TrimStart();
						}

						// If exact match is used.
						if ( folderName == search[cnt] || ( !cbOnlyFullFoldernameMatches.Checked && folderName.Contains( search[cnt] ) ) )
						{
							// Exclude results containing underscore at the beginning if user so wishes (to exclude "archive" etc. folders).
							if ( cbIgnoreResultsWithUnderscore.Checked && folderName.StartsWith( "_" ) ) continue;

							// A folder already in Folders is skipped for this phrase, so it is
							// never added twice.
							if ( Folders.Contains( folders[dirCounter] ) ) continue;

							// A missing '+' phrase ends the whole call, so neither this folder's
							// files nor its subfolders are searched.
							for ( int mstctr = 0; mstctr < musts.Count; mstctr++ ) if ( !folderWithSlashes.Contains( musts[mstctr] ) ) return;

							// A matching folder is added and the call returns, so nothing below it
							// is searched. StartaBildspel later pulls in all its images through
							// GetAllFiles.
							Folders.Add( folders[dirCounter] );
							return;
						}
					}
				}

				// No matches? Pursue to search files...
				if ( !Folders.Contains( folders[dirCounter] ) ) if ( cbFilenames.Checked )
					{
						// Starts true for each file and is reset after it; one failing '+' phrase
						// sets it false and blocks every phrase match for that file.
						bool mstreturn = true;
						files = System.IO.Directory.GetFiles( folders[dirCounter] );

						// Check for every file...
						for ( int a = 0; a < files.Length; a++ )
						{
							file = System.IO.Path.GetFileNameWithoutExtension( files[a] );

							if ( !cbMatchCase.Checked ) file = file.ToLower();

							// Without match case, a must passes if the lowercased relative path
							// contains it. "+turåker" accepts "\Turåker\Fluga1.jpg". With match
							// case, only the original-case path counts.
							for ( int mstctr = 0; mstctr < musts.Count; mstctr++ ) if ( cbMatchCase.Checked || !files[a].Replace( tbSearchFolder.Text, "" ).ToLower().Contains( musts[mstctr] ) )
									if ( !files[a].Replace( tbSearchFolder.Text, "" ).Contains( musts[mstctr] ) ) mstreturn = false;

							// ... with user specified searches.
							for ( int b = 0; b < search.Count; b++ )
							{
								// And add all results to the results list.
								if ( mstreturn && cbOnlyFullFilenameMatches.Checked && search[b] == file && !Files.Contains( files[a] ) )
								{
									// Full-name mode compares against the name without extension,
									// so "fluga" matches "Fluga.jpg" only when case is ignored.
									Files.Add( files[a] );
								}
								else if ( mstreturn && !cbOnlyFullFilenameMatches.Checked && file.Contains( search[b] ) && !Files.Contains( files[a] ) )
								{
									Files.Add( files[a] );
								}
							}

							mstreturn = true;
						}
					}

				// Recurses into the next subfolder, so each subfolder gets its own call. Its files
				// may be visited again by this loop, but the Files.Contains checks keep each path
				// once.
				if ( dirCounter < folders.Count - 1 ) CheckForSearchResults( folders[dirCounter + 1] );
				else return;
			}
		}

		/// <summary>
		/// Gets the search frases from the textbox and adds them to the list.
		/// </summary>
		private void GetSearchFrases()
		{
			// Lowercases the text box contents themselves, so the user sees the search text
			// change.
			if ( !cbMatchCase.Checked ) tbSearch.Text = tbSearch.Text.ToLower();
			search.Clear();
			musts.Clear();
			// An empty segment, as from a trailing semicolon, yields an empty phrase, and Contains
			// matches an empty phrase against every name.
			List<string> searchPhrases = tbSearch.Text.Split( new char[] { ';' } ).ToList();

			foreach ( string s in searchPhrases )
			{
				string phrase = s.Trim().Replace( "\"", "" );

				// Every plus sign is removed from a required phrase, not only the leading one;
				// "+turåker" becomes "turåker".
				if ( phrase.StartsWith( "+" ) ) musts.Add( phrase.Replace( "+", "" ) );
				else search.Add( phrase );
			}
		}

		private void CheckForFolderResults( string folder )
		{
			string search = tbSearch.Text;
			string path = tbSearchFolder.Text;

			if ( !cbMatchCase.Checked )
			{
				search = search.ToLower();
				path = path.ToLower();
			}
		}

		/// <summary>
		/// Creates an artlist based on folders.
		/// </summary>
		private void GetArtlista()
		{
			Folders.Clear();
			Files.Clear();
			lbResults.Items.Clear();
			// Set before the folder check, so a double click after a failed check still takes the
			// artlist path.
			showArtlista = true;

			if ( tbSearchFolder.Text == "" || !System.IO.Directory.Exists( tbSearchFolder.Text ) )
			{
				System.Windows.Forms.MessageBox.Show( "Välj en mapp att söka i." );
			}
			else
				GetFolderBasedArtlista();
		}

		/// <summary>
		/// Gets the artlist based on folder names.
		/// </summary>
		private void GetFolderBasedArtlista()
		{
			List<string> folders = new List<string>();
			// Immediate subfolders plus, through GetFolders, every deeper folder; the list covers
			// the whole tree, not only the top level.
			folders.AddRange( System.IO.Directory.GetDirectories( tbSearchFolder.Text ) );

			foreach ( string f in System.IO.Directory.GetDirectories( tbSearchFolder.Text ) )
			{
				folders.AddRange( GetFolders( f ) );
			}

			if ( folders.Count == 0 ) return;

			string folderName = "";

			int counter = 0;
			counter = folders.Count - 1;

			// Stops above index 0, which is handled separately after the loop with the same test.
			while ( counter > 0 )
			{
				folderName = folders[counter].Substring( folders[counter].LastIndexOf( "\\" ) + 1 );

				// Names starting with a digit or an underscore are dropped. The others keep their
				// full path in Folders and their leaf name in the list.
				if ( char.IsNumber( folderName[0] ) || folderName.StartsWith( "_" ) )
				{
					folders.RemoveAt( counter );
				}
				else
				{
					Folders.Add( folders[counter] );
					folders[counter] = folderName;
				}

				counter--;
			}

			folderName = folders[counter].Substring( folders[counter].LastIndexOf( "\\" ) + 1 );

			if ( char.IsNumber( folderName[0] ) || folderName.StartsWith( "_" ) ) folders.RemoveAt( counter );
			else
			{
				Folders.Add( folders[counter] );
				folders[counter] = folderName;
			}

			if ( folders.Count == 0 ) return;

			// After sorting, duplicates are adjacent. An entry is shown only if it differs from
			// the next one, and the last is always shown. ["fjäril","fluga","fluga"] shows fjäril,
			// then fluga.
			folders.Sort();

			for ( counter = 0; counter < folders.Count - 1; counter++ )
			{
				if ( folders[counter] != folders[counter + 1] ) lbResults.Items.Add( folders[counter] );
			}

			lbResults.Items.Add( folders[counter] );
		}

		/// <summary>
		/// Gets the artlist based on file names.
		/// </summary>
		private void GetFileBasedArtlista()
		{
			return;
		}

		/// <summary>
		/// Returns all folders in folder.
		/// </summary>
		private List<string> GetFolders( string dir )
		{
			List<string> result = new List<string>();

			// A missing folder yields an empty list instead of throwing.
			if ( !System.IO.Directory.Exists( dir ) ) return result;
			else
			{
				// Immediate children come first, then each child's descendants, so every folder
				// below dir appears once.
				result.AddRange( System.IO.Directory.GetDirectories( dir ) );

				string[] subdirs = System.IO.Directory.GetDirectories( dir );

				foreach ( string r in subdirs ) result.AddRange( GetFolders( r ) );
			}

			return result;
		}
		#endregion Event handling and search related code

		/// <summary>
		/// Preserves the feature to change between lines using up and down keys.
		/// </summary>
		private void FrmSearch_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			e.Handled = true;
		}

		private void FrmSearch_KeyUp1( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			e.Handled = true;
		}

		/// <summary>
		/// Used to query right click in the search results box.
		/// </summary>
		private void LbResults_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			// Selects the item under the pointer so the context menu acts on the right-clicked
			// entry. A click outside any item selects nothing, and the menu handler then returns
			// early.
			lbResults.SelectedIndex = lbResults.IndexFromPoint( e.Location );
		}

		private void ContextMenuOpenExplorer( object sender, System.EventArgs e )
		{
			if ( lbResults.SelectedItem == null ) return;
			WinInteractions.OpenInExplorer( lbResults.SelectedItem.ToString() );
		}

		/// <summary>
		/// Used to close the window when escape is pressed and querying for new search when control-F is pressed.
		/// </summary>
		private void FrmSearch_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// The same handler is attached to the form and to its direct child controls.
			if ( e.KeyCode == System.Windows.Forms.Keys.Escape )
			{
				e.SuppressKeyPress = true;
				this.Close();
				e.Handled = true;
			}
			else if ( e.KeyCode == System.Windows.Forms.Keys.F && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control )
			{
				// ModifierKeys must equal Control exactly, so Ctrl+Shift+F does not move focus.
				tbSearch.Select();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Starts a slideshow from the selected result.
		/// </summary>
		private void LbResults_DoubleClick( object sender, System.EventArgs e )
		{
			if ( lbResults.SelectedItems.Count == 1 )
			{
				string sel = lbResults.SelectedItem.ToString();

				if ( showArtlista )
				{
					// Picks every folder with the selected name, so all same-named folders feed one
					// slideshow.
					List<string> tempFolders = Folders.Where( x => x.Substring( x.LastIndexOf( "\\" ) + 1 ) == sel ).ToList();
					// Files is emptied so the slideshow holds only the images of the same-named
					// folders.
					Files.Clear();
					GetAllFiles( tempFolders );
					if ( Files.Count > 0 ) StartaBildspel( Files );
				}
				else if ( System.IO.Directory.Exists( sel ) )
				{
					// The slideshow starts at the first file in the chosen folder.
					StartaBildspel( "", sel );
				}
				else if ( System.IO.File.Exists( sel ) ) StartaBildspel( sel, "" );
			}
		}

		/// <summary>
		/// Return is pressed in the searchbox. Perform a search.
		/// </summary>
		private void TbSearch_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// Return runs the search; SuppressKeyPress keeps the key press from reaching the text
			// box.
			if ( e.KeyCode == System.Windows.Forms.Keys.Return )
			{
				Search();
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void btnSearch_Click( object sender, System.EventArgs e )
		{
			// Search never awaits, so it runs to the end before the next line, and Files and
			// Folders are filled when StartaBildspel reads them.
			Search();
			btnStartaBildspel.Enabled = true;
			if ( cbShowImages.Checked ) StartaBildspel();
			if ( cbCloseThisAfterSearch.Checked ) this.Close();
		}

		private void btnStartaBildspel_Click( object sender, System.EventArgs e )
		{
			StartaBildspel();
		}

		private void btnSaveSettings_Click( object sender, System.EventArgs e )
		{
			// Only this button writes the form's state back to Conf before persisting it through
			// WriteSearchSettings.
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
			Conf.WriteSearchSettings();
		}

		private void btnCancel_Click( object sender, System.EventArgs e )
		{
			this.Close();
		}

		private void btnShowArtlista_Click( object sender, System.EventArgs e )
		{
			GetArtlista();
		}
		/// <summary>
		/// Paths of matched folders, or of every listed folder while showArtlista is set;
		/// GetAllFiles expands them into image files.
		/// </summary>
		private List<string> Folders = new List<string>();
		/// <summary>
		/// Matched file paths plus registry hits, extended with folder images before a slideshow
		/// starts.
		/// </summary>
		private List<string> Files = new List<string>();
		private List<string> _files = new List<string>();

		/// <summary>
		/// Parsed phrases from GetSearchFrases: search holds the alternatives, musts the required
		/// '+' parts.
		/// </summary>
		private List<string> search = new List<string>();
		private List<string> musts = new List<string>();
		/// <summary>
		/// True while the result list shows artlist folder names instead of full paths.
		/// </summary>
		private bool showArtlista = false;

		private System.Windows.Forms.ContextMenu contextMenu = new System.Windows.Forms.ContextMenu();
		private System.EventHandler contextClick;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bildspel.HelperForms.FrmSearch));
			this.btnOpen = new System.Windows.Forms.Button();
			this.cbShowImages = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbSearchFolder = new System.Windows.Forms.TextBox();
			this.cbFoldernames = new System.Windows.Forms.CheckBox();
			this.cbFilenames = new System.Windows.Forms.CheckBox();
			this.cbOnlyFullFilenameMatches = new System.Windows.Forms.CheckBox();
			this.lblResults = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.cbCloseThisAfterSearch = new System.Windows.Forms.CheckBox();
			this.btnSaveSettings = new System.Windows.Forms.Button();
			this.tbSearch = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cbExcludeDate = new System.Windows.Forms.CheckBox();
			this.cbRegMotiv = new System.Windows.Forms.CheckBox();
			this.cbRegBeskrivning = new System.Windows.Forms.CheckBox();
			this.cbRegPlats = new System.Windows.Forms.CheckBox();
			this.cbIgnoreWithStartingNumbers = new System.Windows.Forms.CheckBox();
			this.cbDoNotShowPath = new System.Windows.Forms.CheckBox();
			this.cbDoNotShowDuplicateNames = new System.Windows.Forms.CheckBox();
			this.btnShowArtlista = new System.Windows.Forms.Button();
			this.cbIgnoreResultsWithUnderscore = new System.Windows.Forms.CheckBox();
			this.btnStartaBildspel = new System.Windows.Forms.Button();
			this.cbOnlyFullFoldernameMatches = new System.Windows.Forms.CheckBox();
			this.cbMatchCase = new System.Windows.Forms.CheckBox();
			this.lbResults = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.cbRegister = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnSaveArtlistSettings = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOpen
			// 
			this.btnOpen.AutoSize = true;
			this.btnOpen.Location = new System.Drawing.Point(374, 23);
			this.btnOpen.Margin = new System.Windows.Forms.Padding(2);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(56, 25);
			this.btnOpen.TabIndex = 6;
			this.btnOpen.Text = "Öppna";
			this.btnOpen.UseVisualStyleBackColor = true;
			// 
			// cbShowImages
			// 
			this.cbShowImages.AutoSize = true;
			this.cbShowImages.Location = new System.Drawing.Point(5, 20);
			this.cbShowImages.Margin = new System.Windows.Forms.Padding(2);
			this.cbShowImages.Name = "cbShowImages";
			this.cbShowImages.Size = new System.Drawing.Size(187, 17);
			this.cbShowImages.TabIndex = 7;
			this.cbShowImages.Text = "Visa bilder direkt sökningen är klar";
			this.cbShowImages.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 6);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(195, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Mapp att söka i (inklusive undermappar)";
			// 
			// tbSearchFolder
			// 
			this.tbSearchFolder.Location = new System.Drawing.Point(9, 23);
			this.tbSearchFolder.Margin = new System.Windows.Forms.Padding(2);
			this.tbSearchFolder.Name = "tbSearchFolder";
			this.tbSearchFolder.Size = new System.Drawing.Size(361, 20);
			this.tbSearchFolder.TabIndex = 5;
			// 
			// cbFoldernames
			// 
			this.cbFoldernames.AutoSize = true;
			this.cbFoldernames.Location = new System.Drawing.Point(5, 118);
			this.cbFoldernames.Margin = new System.Windows.Forms.Padding(2);
			this.cbFoldernames.Name = "cbFoldernames";
			this.cbFoldernames.Size = new System.Drawing.Size(100, 17);
			this.cbFoldernames.TabIndex = 10;
			this.cbFoldernames.Text = "Sök mappnamn";
			this.cbFoldernames.UseVisualStyleBackColor = true;
			// 
			// cbFilenames
			// 
			this.cbFilenames.AutoSize = true;
			this.cbFilenames.Location = new System.Drawing.Point(6, 304);
			this.cbFilenames.Margin = new System.Windows.Forms.Padding(2);
			this.cbFilenames.Name = "cbFilenames";
			this.cbFilenames.Size = new System.Drawing.Size(81, 17);
			this.cbFilenames.TabIndex = 14;
			this.cbFilenames.Text = "Sök filnamn";
			this.cbFilenames.UseVisualStyleBackColor = true;
			// 
			// cbOnlyFullFilenameMatches
			// 
			this.cbOnlyFullFilenameMatches.AutoSize = true;
			this.cbOnlyFullFilenameMatches.Location = new System.Drawing.Point(6, 323);
			this.cbOnlyFullFilenameMatches.Margin = new System.Windows.Forms.Padding(2);
			this.cbOnlyFullFilenameMatches.Name = "cbOnlyFullFilenameMatches";
			this.cbOnlyFullFilenameMatches.Size = new System.Drawing.Size(156, 17);
			this.cbOnlyFullFilenameMatches.TabIndex = 15;
			this.cbOnlyFullFilenameMatches.Text = "Matcha endast hela filnamn";
			this.toolTip1.SetToolTip(this.cbOnlyFullFilenameMatches, "Exklusive filändelse.");
			this.cbOnlyFullFilenameMatches.UseVisualStyleBackColor = true;
			// 
			// lblResults
			// 
			this.lblResults.AutoSize = true;
			this.lblResults.Location = new System.Drawing.Point(8, 289);
			this.lblResults.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblResults.Name = "lblResults";
			this.lblResults.Size = new System.Drawing.Size(0, 13);
			this.lblResults.TabIndex = 9;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnCancel.AutoSize = true;
			this.btnCancel.Location = new System.Drawing.Point(512, 539);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Avbryt";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSearch.AutoSize = true;
			this.btnSearch.Location = new System.Drawing.Point(512, 482);
			this.btnSearch.Margin = new System.Windows.Forms.Padding(2);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(95, 25);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Sök";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// cbCloseThisAfterSearch
			// 
			this.cbCloseThisAfterSearch.AutoSize = true;
			this.cbCloseThisAfterSearch.Location = new System.Drawing.Point(5, 43);
			this.cbCloseThisAfterSearch.Margin = new System.Windows.Forms.Padding(2);
			this.cbCloseThisAfterSearch.Name = "cbCloseThisAfterSearch";
			this.cbCloseThisAfterSearch.Size = new System.Drawing.Size(180, 17);
			this.cbCloseThisAfterSearch.TabIndex = 8;
			this.cbCloseThisAfterSearch.Text = "Stäng detta fönster efter sökning";
			this.cbCloseThisAfterSearch.UseVisualStyleBackColor = true;
			// 
			// btnSaveSettings
			// 
			this.btnSaveSettings.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSaveSettings.AutoSize = true;
			this.btnSaveSettings.Location = new System.Drawing.Point(235, 425);
			this.btnSaveSettings.Margin = new System.Windows.Forms.Padding(2);
			this.btnSaveSettings.Name = "btnSaveSettings";
			this.btnSaveSettings.Size = new System.Drawing.Size(120, 25);
			this.btnSaveSettings.TabIndex = 16;
			this.btnSaveSettings.Text = "Spara inställningar";
			this.toolTip1.SetToolTip(this.btnSaveSettings, "Checkrutor + mapp att söka i");
			this.btnSaveSettings.UseVisualStyleBackColor = true;
			this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
			// 
			// tbSearch
			// 
			this.tbSearch.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
									| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tbSearch.Location = new System.Drawing.Point(9, 76);
			this.tbSearch.Margin = new System.Windows.Forms.Padding(2);
			this.tbSearch.Name = "tbSearch";
			this.tbSearch.Size = new System.Drawing.Size(361, 20);
			this.tbSearch.TabIndex = 1;
			this.toolTip1.SetToolTip(this.tbSearch, "Semikolonseparerade.");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 57);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Sökord";
			// 
			// cbExcludeDate
			// 
			this.cbExcludeDate.AutoSize = true;
			this.cbExcludeDate.Location = new System.Drawing.Point(5, 157);
			this.cbExcludeDate.Margin = new System.Windows.Forms.Padding(2);
			this.cbExcludeDate.Name = "cbExcludeDate";
			this.cbExcludeDate.Size = new System.Drawing.Size(295, 17);
			this.cbExcludeDate.TabIndex = 12;
			this.cbExcludeDate.Text = "Exkludera datuminformation vid matchning av mappnamn";
			this.toolTip1.SetToolTip(this.cbExcludeDate, resources.GetString("cbExcludeDate.ToolTip"));
			this.cbExcludeDate.UseVisualStyleBackColor = true;
			// 
			// cbRegMotiv
			// 
			this.cbRegMotiv.AutoSize = true;
			this.cbRegMotiv.Location = new System.Drawing.Point(6, 384);
			this.cbRegMotiv.Margin = new System.Windows.Forms.Padding(2);
			this.cbRegMotiv.Name = "cbRegMotiv";
			this.cbRegMotiv.Size = new System.Drawing.Size(78, 17);
			this.cbRegMotiv.TabIndex = 27;
			this.cbRegMotiv.Text = "Sök i motiv";
			this.toolTip1.SetToolTip(this.cbRegMotiv, "Exklusive filändelse.");
			this.cbRegMotiv.UseVisualStyleBackColor = true;
			// 
			// cbRegBeskrivning
			// 
			this.cbRegBeskrivning.AutoSize = true;
			this.cbRegBeskrivning.Location = new System.Drawing.Point(6, 427);
			this.cbRegBeskrivning.Margin = new System.Windows.Forms.Padding(2);
			this.cbRegBeskrivning.Name = "cbRegBeskrivning";
			this.cbRegBeskrivning.Size = new System.Drawing.Size(107, 17);
			this.cbRegBeskrivning.TabIndex = 28;
			this.cbRegBeskrivning.Text = "Sök i beskrivning";
			this.toolTip1.SetToolTip(this.cbRegBeskrivning, "Exklusive filändelse.");
			this.cbRegBeskrivning.UseVisualStyleBackColor = true;
			// 
			// cbRegPlats
			// 
			this.cbRegPlats.AutoSize = true;
			this.cbRegPlats.Location = new System.Drawing.Point(6, 406);
			this.cbRegPlats.Margin = new System.Windows.Forms.Padding(2);
			this.cbRegPlats.Name = "cbRegPlats";
			this.cbRegPlats.Size = new System.Drawing.Size(75, 17);
			this.cbRegPlats.TabIndex = 29;
			this.cbRegPlats.Text = "Sök i plats";
			this.toolTip1.SetToolTip(this.cbRegPlats, "Exklusive filändelse.");
			this.cbRegPlats.UseVisualStyleBackColor = true;
			// 
			// cbIgnoreWithStartingNumbers
			// 
			this.cbIgnoreWithStartingNumbers.AutoSize = true;
			this.cbIgnoreWithStartingNumbers.Location = new System.Drawing.Point(5, 198);
			this.cbIgnoreWithStartingNumbers.Margin = new System.Windows.Forms.Padding(2);
			this.cbIgnoreWithStartingNumbers.Name = "cbIgnoreWithStartingNumbers";
			this.cbIgnoreWithStartingNumbers.Size = new System.Drawing.Size(202, 17);
			this.cbIgnoreWithStartingNumbers.TabIndex = 31;
			this.cbIgnoreWithStartingNumbers.Text = "Ignorera resultat med inledande siffror";
			this.toolTip1.SetToolTip(this.cbIgnoreWithStartingNumbers, "Ta inte med mappar som börjar med siffror i sökresultaten.");
			this.cbIgnoreWithStartingNumbers.UseVisualStyleBackColor = true;
			// 
			// cbDoNotShowPath
			// 
			this.cbDoNotShowPath.AutoSize = true;
			this.cbDoNotShowPath.Location = new System.Drawing.Point(6, 242);
			this.cbDoNotShowPath.Margin = new System.Windows.Forms.Padding(2);
			this.cbDoNotShowPath.Name = "cbDoNotShowPath";
			this.cbDoNotShowPath.Size = new System.Drawing.Size(197, 17);
			this.cbDoNotShowPath.TabIndex = 32;
			this.cbDoNotShowPath.Text = "Visa endast mappnamn, inte sökväg";
			this.toolTip1.SetToolTip(this.cbDoNotShowPath, "Visa inte hela sökvägar. Kryssas denna i så tas inga filer med i resultaten.");
			this.cbDoNotShowPath.UseVisualStyleBackColor = true;
			// 
			// cbDoNotShowDuplicateNames
			// 
			this.cbDoNotShowDuplicateNames.AutoSize = true;
			this.cbDoNotShowDuplicateNames.Location = new System.Drawing.Point(6, 261);
			this.cbDoNotShowDuplicateNames.Margin = new System.Windows.Forms.Padding(2);
			this.cbDoNotShowDuplicateNames.Name = "cbDoNotShowDuplicateNames";
			this.cbDoNotShowDuplicateNames.Size = new System.Drawing.Size(167, 17);
			this.cbDoNotShowDuplicateNames.TabIndex = 33;
			this.cbDoNotShowDuplicateNames.Text = "Visa bara mappnamn en gång";
			this.toolTip1.SetToolTip(this.cbDoNotShowDuplicateNames, "Om flera mappar har samma namn dyker namnet bara upp en gång i resutatet. Alla mat" +
			"chande mappars filer visas om bildspel startas.");
			this.cbDoNotShowDuplicateNames.UseVisualStyleBackColor = true;
			// 
			// btnShowArtlista
			// 
			this.btnShowArtlista.Location = new System.Drawing.Point(512, 454);
			this.btnShowArtlista.Name = "btnShowArtlista";
			this.btnShowArtlista.Size = new System.Drawing.Size(93, 23);
			this.btnShowArtlista.TabIndex = 34;
			this.btnShowArtlista.Text = "Visa artlista";
			this.toolTip1.SetToolTip(this.btnShowArtlista, "Lista alla fotade arter. \"Arter\" väljs som alla mappnamn i grundsökvägen som inte börjar med siffror eller undertreck.");
			this.btnShowArtlista.UseCompatibleTextRendering = true;
			this.btnShowArtlista.UseVisualStyleBackColor = true;
			this.btnShowArtlista.Click += new System.EventHandler(this.btnShowArtlista_Click);
			// 
			// cbIgnoreResultsWithUnderscore
			// 
			this.cbIgnoreResultsWithUnderscore.AutoSize = true;
			this.cbIgnoreResultsWithUnderscore.Location = new System.Drawing.Point(5, 178);
			this.cbIgnoreResultsWithUnderscore.Margin = new System.Windows.Forms.Padding(2);
			this.cbIgnoreResultsWithUnderscore.Name = "cbIgnoreResultsWithUnderscore";
			this.cbIgnoreResultsWithUnderscore.Size = new System.Drawing.Size(239, 17);
			this.cbIgnoreResultsWithUnderscore.TabIndex = 13;
			this.cbIgnoreResultsWithUnderscore.Text = "Ignorera resultat med inledande underscore _";
			this.cbIgnoreResultsWithUnderscore.UseVisualStyleBackColor = true;
			// 
			// btnStartaBildspel
			// 
			this.btnStartaBildspel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnStartaBildspel.AutoSize = true;
			this.btnStartaBildspel.Location = new System.Drawing.Point(512, 510);
			this.btnStartaBildspel.Margin = new System.Windows.Forms.Padding(2);
			this.btnStartaBildspel.Name = "btnStartaBildspel";
			this.btnStartaBildspel.Size = new System.Drawing.Size(95, 25);
			this.btnStartaBildspel.TabIndex = 3;
			this.btnStartaBildspel.Text = "Starta bildspel";
			this.btnStartaBildspel.UseVisualStyleBackColor = true;
			this.btnStartaBildspel.Click += new System.EventHandler(this.btnStartaBildspel_Click);
			// 
			// cbOnlyFullFoldernameMatches
			// 
			this.cbOnlyFullFoldernameMatches.AutoSize = true;
			this.cbOnlyFullFoldernameMatches.Location = new System.Drawing.Point(5, 137);
			this.cbOnlyFullFoldernameMatches.Margin = new System.Windows.Forms.Padding(2);
			this.cbOnlyFullFoldernameMatches.Name = "cbOnlyFullFoldernameMatches";
			this.cbOnlyFullFoldernameMatches.Size = new System.Drawing.Size(175, 17);
			this.cbOnlyFullFoldernameMatches.TabIndex = 11;
			this.cbOnlyFullFoldernameMatches.Text = "Matcha endast hela mappnamn";
			this.cbOnlyFullFoldernameMatches.UseVisualStyleBackColor = true;
			// 
			// cbMatchCase
			// 
			this.cbMatchCase.AutoSize = true;
			this.cbMatchCase.Location = new System.Drawing.Point(5, 80);
			this.cbMatchCase.Margin = new System.Windows.Forms.Padding(2);
			this.cbMatchCase.Name = "cbMatchCase";
			this.cbMatchCase.Size = new System.Drawing.Size(307, 17);
			this.cbMatchCase.TabIndex = 9;
			this.cbMatchCase.Text = "Matcha versaler/gemener (gäller ej motiv/plats/beskrivning)";
			this.cbMatchCase.UseVisualStyleBackColor = true;
			// 
			// lbResults
			// 
			this.lbResults.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
									| System.Windows.Forms.AnchorStyles.Left )
									| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lbResults.FormattingEnabled = true;
			this.lbResults.Location = new System.Drawing.Point(8, 569);
			this.lbResults.Name = "lbResults";
			this.lbResults.Size = new System.Drawing.Size(599, 173);
			this.lbResults.TabIndex = 17;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(371, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 13);
			this.label3.TabIndex = 18;
			this.label3.Text = "Sökhjälp:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(371, 76);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(170, 13);
			this.label4.TabIndex = 19;
			this.label4.Text = "Sökfraser är semikolonseparerade.";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(371, 95);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(202, 13);
			this.label5.TabIndex = 20;
			this.label5.Text = "Sökresultat kan begränsas av fraser som ";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(371, 114);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(173, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "måste vara med, dessa inled med +";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(371, 137);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(111, 13);
			this.label7.TabIndex = 22;
			this.label7.Text = "Ex: fluga;fjäril;+turåker";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(371, 156);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(199, 13);
			this.label8.TabIndex = 23;
			this.label8.Text = "Visar alla resultat som innehåller Turåker ";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(371, 175);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(141, 13);
			this.label9.TabIndex = 24;
			this.label9.Text = "och antingen fluga eller fjäril.";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(9, 346);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(0, 13);
			this.label10.TabIndex = 25;
			// 
			// cbRegister
			// 
			this.cbRegister.AutoSize = true;
			this.cbRegister.Location = new System.Drawing.Point(6, 363);
			this.cbRegister.Margin = new System.Windows.Forms.Padding(2);
			this.cbRegister.Name = "cbRegister";
			this.cbRegister.Size = new System.Drawing.Size(101, 17);
			this.cbRegister.TabIndex = 26;
			this.cbRegister.Text = "Sök i egen data";
			this.cbRegister.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(371, 195);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(184, 13);
			this.label11.TabIndex = 30;
			this.label11.Text = "Sök i egen data hanterar inte måsten.";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbShowImages);
			this.groupBox1.Controls.Add(this.cbCloseThisAfterSearch);
			this.groupBox1.Controls.Add(this.cbMatchCase);
			this.groupBox1.Controls.Add(this.cbDoNotShowDuplicateNames);
			this.groupBox1.Controls.Add(this.cbFoldernames);
			this.groupBox1.Controls.Add(this.cbDoNotShowPath);
			this.groupBox1.Controls.Add(this.cbOnlyFullFoldernameMatches);
			this.groupBox1.Controls.Add(this.cbIgnoreWithStartingNumbers);
			this.groupBox1.Controls.Add(this.cbIgnoreResultsWithUnderscore);
			this.groupBox1.Controls.Add(this.cbFilenames);
			this.groupBox1.Controls.Add(this.cbExcludeDate);
			this.groupBox1.Controls.Add(this.cbOnlyFullFilenameMatches);
			this.groupBox1.Controls.Add(this.cbRegMotiv);
			this.groupBox1.Controls.Add(this.cbRegPlats);
			this.groupBox1.Controls.Add(this.cbRegister);
			this.groupBox1.Controls.Add(this.cbRegBeskrivning);
			this.groupBox1.Controls.Add(this.btnSaveSettings);
			this.groupBox1.Location = new System.Drawing.Point(9, 101);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 455);
			this.groupBox1.TabIndex = 36;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Inställningar";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnSaveArtlistSettings);
			this.groupBox2.Location = new System.Drawing.Point(381, 258);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(226, 173);
			this.groupBox2.TabIndex = 37;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Alternativ för artlista";
			// 
			// btnSaveArtlistSettings
			// 
			this.btnSaveArtlistSettings.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSaveArtlistSettings.Location = new System.Drawing.Point(81, 141);
			this.btnSaveArtlistSettings.Name = "btnSaveArtlistSettings";
			this.btnSaveArtlistSettings.Size = new System.Drawing.Size(139, 23);
			this.btnSaveArtlistSettings.TabIndex = 0;
			this.btnSaveArtlistSettings.Text = "Spara artlisteinställningar";
			this.btnSaveArtlistSettings.UseVisualStyleBackColor = true;
			// 
			// FrmSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(616, 748);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnShowArtlista);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbResults);
			this.Controls.Add(this.btnStartaBildspel);
			this.Controls.Add(this.tbSearch);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblResults);
			this.Controls.Add(this.tbSearchFolder);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOpen);
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject("$this.Icon") ) );
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmSearch";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Sök bilder";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Designer-created controls. Each is null until InitializeComponent assigns it, which is
		/// why Init calls that first.
		/// </summary>
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.CheckBox cbShowImages;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbSearchFolder;
		private System.Windows.Forms.CheckBox cbFoldernames;
		private System.Windows.Forms.CheckBox cbFilenames;
		private System.Windows.Forms.CheckBox cbOnlyFullFilenameMatches;
		private System.Windows.Forms.Label lblResults;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.CheckBox cbCloseThisAfterSearch;
		private System.Windows.Forms.Button btnSaveSettings;
		private System.Windows.Forms.TextBox tbSearch;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnStartaBildspel;
		private System.Windows.Forms.CheckBox cbOnlyFullFoldernameMatches;
		private System.Windows.Forms.CheckBox cbExcludeDate;
		private System.Windows.Forms.CheckBox cbIgnoreResultsWithUnderscore;
		private System.Windows.Forms.CheckBox cbMatchCase;
		private System.Windows.Forms.ListBox lbResults;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox cbRegMotiv;
		private System.Windows.Forms.CheckBox cbRegister;
		private System.Windows.Forms.CheckBox cbRegBeskrivning;
		private System.Windows.Forms.CheckBox cbRegPlats;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox cbIgnoreWithStartingNumbers;
		private System.Windows.Forms.CheckBox cbDoNotShowPath;
		private System.Windows.Forms.CheckBox cbDoNotShowDuplicateNames;
		private System.Windows.Forms.Button btnShowArtlista;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnSaveArtlistSettings;
	}
}
