/*
 * Tests FrmSearch2 opened from the main window: search phrases over folder names, file names and
 * image info kept in the registry, and species lists built from folder names against a taxonomy
 * file. The constructor builds one picture tree, one set of registry entries and one taxonomy
 * group for every test. Results clicks a button and waits for the list to fill.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bildspel.HelperForms;
using Bildspel.Taxonomi;
using Xunit;

namespace Bildspel.Tests
{
    public class SearchTests : TestEnv
    {
        private readonly string root;

        public SearchTests()
        {
            // Folder names carry a species, a date or both; IMG_7 to IMG_9 get Skata as their
            // motive only in the registry, so finding them depends on registry search.
            root = Path.Combine(Dir, "Bilder");
            MakeImage(Path.Combine(root, "Blåmes"), "IMG_1.jpg");
            MakeImage(Path.Combine(root, "Talgoxe 2"), "IMG_2.jpg");
            MakeImage(Path.Combine(root, "2021-05-03 - blåmes"), "IMG_3.jpg");
            MakeImage(Path.Combine(root, "Resa"), "Skata, Eskilstuna.jpg");
            MakeImage(Path.Combine(root, "2024-05-03"), "IMG_7.jpg");
            WinInteractions.SetBilddata("IMG_7.jpg", "2024-05-03 14:22:10", "Skata", "Torshälla", new string[0]);
            MakeImage(Path.Combine(root, "2024-05-03"), "IMG_8.jpg");
            WinInteractions.SetBilddata("IMG_8.jpg", "2024-05-04 10:00:00", "Skata", "", new string[0]);
            MakeImage(Path.Combine(root, "2023"), "IMG_9.jpg");
            WinInteractions.SetBilddata("IMG_9.jpg", "2023-06-01 10:00:00", "Skata", "", new string[0]);
            // Points the program path into the test folder so that the Taxa folder written next,
            // beside it, is the one used.
            RT.ExecutablePath = Path.Combine(Dir, "Bildspel.exe");
            Directory.CreateDirectory(Path.Combine(Dir, "Taxa"));
            // Taxar.csv maps a species file to its group name; faglar.csv lists id, scientific and
            // Swedish name, with Kungsörn the only species that no picture has.
            File.WriteAllText(Path.Combine(Dir, "Taxa", "Taxar.csv"), "faglar.csv;Fåglar\n");
            File.WriteAllText(Path.Combine(Dir, "Taxa", "faglar.csv"), "Taxon id;Vetenskapligt namn;Svenskt namn\n100046;Cyanistes caeruleus;Blåmes\n103061;Parus major;Talgoxe\n103071;Pica pica;Skata\n100067;Aquila chrysaetos;Kungsörn\n");
            Art.UpdateTaxonomi();
            Conf.searchFolder = root;
            // Turns on registry info in searches; the TestEnv config has it off.
            Conf.searchRegistry = true;
            Conf.alFileDisallowedBeginnings = new System.Collections.Generic.List<string> { "img" };
            Conf.alArtlistDirectory = Path.Combine(Dir, "Artinfo");
            Directory.CreateDirectory(Conf.alArtlistDirectory);
        }

        /// <summary>
        /// The main window's btnSearch is expected to open exactly one FrmSearch2.
        /// </summary>
        private FrmSearch2 OpenFromMainWindow()
        {
            Form1 main = new Form1();
            main.Show();
            Find<Button>(main, "btnSearch").PerformClick();
            return Application.OpenForms.OfType<FrmSearch2>().Single();
        }

        private static string[] Results(FrmSearch2 f, string button)
        {
            ListBox results = Find<ListBox>(f, "lbResults");
            Find<Button>(f, button).PerformClick();
            // The search fills the list later and shows "Söker..." meanwhile, so messages are
            // pumped for up to 300 × 20 ms = 6 s until a real first item appears; an empty result
            // waits the full time.
            for (int i = 0; i < 300 && (results.Items.Count == 0 || results.Items[0].ToString() == "Söker..."); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return results.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void PhrasesMustsAndOwnInfoFindFoldersAndFiles()
        {
            FrmSearch2 f = OpenFromMainWindow();
            TextBox search = Find<TextBox>(f, "tbSearch");

            // Semicolons separate alternatives, and a hit on either term counts, whether in a
            // folder name, a file name or a registry motive.
            search.Text = "blåmes;skata";
            string[] found = Results(f, "btnSearch");
            Assert.Contains(Path.Combine(root, "Blåmes"), found);
            Assert.Contains(Path.Combine(root, "2021-05-03 - blåmes"), found);
            Assert.Contains(Path.Combine(root, "Resa", "Skata, Eskilstuna.jpg"), found);
            Assert.Contains(Path.Combine(root, "2024-05-03", "IMG_7.jpg"), found);
            Assert.Contains(Path.Combine(root, "2024-05-03", "IMG_8.jpg"), found);

            // A leading + makes a term required, so only the folder with 2021 in its name is left
            // of the blåmes hits.
            search.Text = "blåmes;+2021";
            found = Results(f, "btnSearch");
            Assert.Contains(Path.Combine(root, "2021-05-03 - blåmes"), found);
            Assert.DoesNotContain(Path.Combine(root, "Blåmes"), found);

            // A leading - excludes a term: the Eskilstuna file and the 2021 folder drop out while
            // the plain Blåmes folder stays.
            search.Text = "blåmes;skata;-eskilstuna;-2021";
            found = Results(f, "btnSearch");
            Assert.Contains(Path.Combine(root, "Blåmes"), found);
            Assert.DoesNotContain(Path.Combine(root, "2021-05-03 - blåmes"), found);
            Assert.DoesNotContain(Path.Combine(root, "Resa", "Skata, Eskilstuna.jpg"), found);
        }

        [Fact]
        public void SpeciesListsAndNotes()
        {
            FrmSearch2 f = OpenFromMainWindow();
            // The species list takes its names from the folders; "Talgoxe 2" is expected as
            // Talgoxe, without the trailing number.
            string[] arter = Results(f, "btnShowArtlista");
            Assert.Contains("Blåmes", arter);
            Assert.Contains("Talgoxe", arter);
            Assert.Contains("Skata", arter);
            Assert.DoesNotContain("Talgoxe 2", arter);

            ListBox taxar = Find<ListBox>(f, "lbTaxar");
            taxar.SetSelected(taxar.Items.IndexOf("Fåglar"), true);
            Find<CheckBox>(f, "cbBaraTaxa").Checked = true;
            // With Fåglar selected and cbBaraTaxa on, the missing species are those of the group
            // with no picture, which leaves only Kungsörn.
            Assert.Equal(new[] { "Kungsörn" }, Results(f, "btnShowMissingSpecies"));

            Results(f, "btnShowArtlista");
            ListBox results = Find<ListBox>(f, "lbResults");
            results.SelectedItem = "Skata";
            // contextMenu is private, so it is read through reflection to click Artinformation for
            // the selected species.
            ContextMenu menu = (ContextMenu)typeof(FrmSearch2).GetField("contextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Artinformation").PerformClick();
            FrmArtinfo note = Application.OpenForms.OfType<FrmArtinfo>().Single();
            // The note form is filled from the taxonomy row, hence Pica pica.
            Assert.Equal("Pica pica", Find<TextBox>(note, "tbVetenskapligtNamn").Text);
            Find<TextBox>(note, "tbHabitat").Text = "Odlingslandskap";
            Find<TextBox>(note, "tbFritext").Text = "Ses året om" + Environment.NewLine + "https://artfakta.se";
            note.Show();
            Find<Button>(note, "btnSave").PerformClick();

            // Clearing the list and reading it again proves the note was saved, including a
            // two-line free text with its line break.
            Artinfo.Arter.Clear();
            Artinfo.LasInArtinfo();
            Assert.Equal("Odlingslandskap", Artinfo.Arter.Single(a => a.SvensktNamn == "Skata").Habitat);
            Assert.Equal("Ses året om" + Environment.NewLine + "https://artfakta.se", Artinfo.Arter.Single(a => a.SvensktNamn == "Skata").Fritext);
        }
    }
}
