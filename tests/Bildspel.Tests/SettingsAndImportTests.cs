/*
 * Tests the settings dialog's restore-defaults button and FrmImportRegister, which compares image
 * info in the registry with an exported .reg file, lets each row take either side and saves the
 * result. Registry info is set and exported through WinInteractions, so each test controls what
 * the computer and the file hold. The form's private drop and double-click handlers are called
 * through reflection, and modal dialogs are answered with AnswerDialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bildspel.HelperForms;
using Xunit;

namespace Bildspel.Tests
{
    public class SettingsAndImportTests : TestEnv
    {
        /// <summary>
        /// The answer is queued before btnSettings is clicked, since the settings dialog is modal
        /// and PerformClick returns only after it closes. Inside the dialog, restoring defaults
        /// must put 3000 in the interval box and one control per metadatanamn entry in pMetadata
        /// before the chosen button ends the dialog.
        /// </summary>
        private void RestoreDefaultsThen(Form1 main, string button)
        {
            AnswerDialogs(d =>
            {
                Find<Button>(d, "btnRestoreDefaullt").PerformClick();
                Assert.Equal("3000", Find<TextBox>(d, "tbInterval").Text);
                Assert.Equal(Conf.metadatanamn.Count, Find<Panel>(d, "pMetadata").Controls.Count);
                Find<Button>(d, button).PerformClick();
            });
            Find<Button>(main, "btnSettings").PerformClick();
        }

        [Fact]
        public void RestoreDefaultIsKeptOnlyBySave()
        {
            Conf.interval = 5000;
            Conf.WriteConfig();
            Form1 main = new Form1();
            main.Show();

            RestoreDefaultsThen(main, "btnCancel");
            // Cancel after restoring must leave the earlier 5000.
            Assert.Equal(5000, Conf.interval);

            RestoreDefaultsThen(main, "btnSave");
            // Save keeps the default both in Conf and in config.txt.
            Assert.Equal(3000, Conf.interval);
            Assert.Contains("Interval::3000", File.ReadAllLines(ConfigPath));
        }

        private static void Drop(FrmImportRegister f, string file)
        {
            // Calls the private drop handler as if one file had been dragged onto the grid.
            typeof(FrmImportRegister).GetMethod("dgvRegister_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { Find<DataGridView>(f, "dgvRegister"), new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
        }

        [Fact]
        public void ImportSavesTheChosenInfoOnlyWhenEveryKeyHasOne()
        {
            // onlyA holds just a.jpg's info; the later file holds a, b with Gotland and c with
            // Lund. After the deletion and the change below, the computer holds a and b with
            // Öland, and no c.
            WinInteractions.SetBilddata("a.jpg", "", "Blåmes", "Ystad", new[] { "rad 1", "rad 2" });
            string onlyA = Path.Combine(Directory.CreateDirectory(Path.Combine(Dir, "a")).FullName, "Bilddata.reg");
            WinInteractions.ExportBilddata(onlyA);
            WinInteractions.SetBilddata("b.jpg", "2024-05-03 14:22:10", "Skata", "Gotland", new string[0]);
            WinInteractions.SetBilddata("c.jpg", "", "Talgoxe", "Lund", new string[0]);
            string file = Path.Combine(Dir, "Bilddata.reg");
            WinInteractions.ExportBilddata(file);
            WinInteractions.DeleteBilddata("c.jpg", "");
            WinInteractions.SetBilddata("b.jpg", "2024-05-03 14:22:10", "Skata", "Öland", new string[0]);

            Form1 main = new Form1();
            main.Show();
            ToolStripMenuItem item = (ToolStripMenuItem)typeof(Form1).GetField("importeraBildinfoToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            // The menu item is private, so it is read through reflection; it must be available
            // before it is clicked.
            Assert.True(item.Available);
            item.PerformClick();
            FrmImportRegister f = Application.OpenForms.OfType<FrmImportRegister>().Single();
            // The computer's side is the default choice, so c, which is only in the file, starts
            // with no chosen info.
            Find<RadioButton>(f, "rbDefaultOriginal").Checked = true;
            Drop(f, file);

            // c.jpg is only in the file, so "Datorns" leaves its "Vald info" empty.
            AnswerDialogs(d => d.Close());
            Find<Button>(f, "btnSave").PerformClick();
            WinInteractions.GetBilddata("c.jpg", "", out string motiv, out string plats, out string[] besk);
            Assert.Equal("", motiv);
            // With one row lacking chosen info, Save must write no backup or merged file, so the
            // only .reg left in Dir is the imported one.
            Assert.Single(Directory.GetFiles(Dir, "*.reg"));

            DataGridView grid = Find<DataGridView>(f, "dgvRegister");
            // Double-clicking column 2, the file's side, picks the imported info for b and c; rows
            // are found by key, which is the name followed by the date when there is one.
            foreach (string key in new[] { "b.jpg 2024-05-03 14:22:10", "c.jpg" })
                typeof(FrmImportRegister).GetMethod("dgvRegister_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(2, grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == key).Index) });
            AnswerDialogs(d => d.Close());
            Find<Button>(f, "btnSave").PerformClick();

            // a is unchanged, b takes Gotland, and c takes Talgoxe and Lund from the file.
            WinInteractions.GetBilddata("a.jpg", "", out motiv, out plats, out besk);
            Assert.Equal(("Blåmes", "Ystad", "rad 1|rad 2"), (motiv, plats, string.Join("|", besk)));
            WinInteractions.GetBilddata("b.jpg", "2024-05-03 14:22:10", out motiv, out plats, out besk);
            Assert.Equal("Gotland", plats);
            WinInteractions.GetBilddata("c.jpg", "", out motiv, out plats, out besk);
            Assert.Equal(("Talgoxe", "Lund"), (motiv, plats));
            // The backup holds the computer's info from before saving (a Ystad, b Öland); the
            // merged file holds all three keys.
            var backup = WinInteractions.ParseRegFile(Directory.GetFiles(Dir, "Bilddata_säkerhetskopia_*.reg").Single());
            Assert.Equal(new[] { "a.jpg Ystad", "b.jpg Öland" }, backup.Select(r => r.Key_Namn + " " + r.Plats).OrderBy(k => k));
            Assert.Equal(3, WinInteractions.ParseRegFile(Directory.GetFiles(Dir, "Bilddata_sammanslagen_*.reg").Single()).Count);

            // A second file in the same window joins what Spara wrote, not the computer's old info.
            Drop(f, onlyA);
            AnswerDialogs(d => d.Close());
            Find<Button>(f, "btnSave").PerformClick();
            WinInteractions.GetBilddata("b.jpg", "2024-05-03 14:22:10", out motiv, out plats, out besk);
            Assert.Equal("Gotland", plats);
            WinInteractions.GetBilddata("c.jpg", "", out motiv, out plats, out besk);
            Assert.Equal("Talgoxe", motiv);
        }

        [Fact]
        public void ImportToAComputerWithoutInfoTakesTheDefaultChoice()
        {
            WinInteractions.SetBilddata("a.jpg", "", "Blåmes", "Ystad", new string[0]);
            string file = Path.Combine(Dir, "Bilddata.reg");
            WinInteractions.ExportBilddata(file);
            WinInteractions.DeleteBilddata("a.jpg", "");

            // ShowForm is expected to open the form by itself, without the main window.
            FrmImportRegister.ShowForm();
            FrmImportRegister f = Application.OpenForms.OfType<FrmImportRegister>().Single();
            // The imported side is the default here, and the computer no longer has any info for
            // a.jpg.
            Find<RadioButton>(f, "rbDefaultImported").Checked = true;
            Drop(f, file);
            // Cell 3 holds the chosen info as motive and place, each followed by a newline; the
            // empty description adds nothing.
            Assert.Equal("Blåmes\nYstad\n", Find<DataGridView>(f, "dgvRegister").Rows[0].Cells[3].Value);
        }

        [Fact]
        public void ImportListsBothSidesAndFiltersThem()
        {
            // Before the export the registry holds a, b with Öland, and d. Afterwards the computer
            // holds a unchanged, b with Gotland and the new c, and no d. So a matches, b
            // conflicts, c is only on the computer and d only in the file.
            WinInteractions.SetBilddata("a.jpg", "", "Blåmes", "Ystad", new[] { "lika" });
            WinInteractions.SetBilddata("b.jpg", "2024-05-03 14:22:10", "Skata", "Öland", new string[0]);
            WinInteractions.SetBilddata("d.jpg", "2020-01-01 10:00:00", "Kråka", "", new string[0]);
            string file = Path.Combine(Dir, "Bilddata.reg");
            WinInteractions.ExportBilddata(file);
            WinInteractions.DeleteBilddata("d.jpg", "2020-01-01 10:00:00");
            WinInteractions.SetBilddata("b.jpg", "2024-05-03 14:22:10", "Skata", "Gotland", new string[0]);
            WinInteractions.SetBilddata("c.jpg", "", "Talgoxe", "", new string[0]);

            FrmImportRegister.ShowForm();
            FrmImportRegister f = Application.OpenForms.OfType<FrmImportRegister>().Single();
            DataGridView grid = Find<DataGridView>(f, "dgvRegister");
            // Before a drop, the grid lists the computer's three keys.
            Assert.Equal(3, grid.Rows.Count);
            Drop(f, file);

            Func<string[]> keys = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).OrderBy(k => k).ToArray();
            // Keys carry the date after the name when one is set.
            Assert.Equal(new[] { "a.jpg", "b.jpg 2024-05-03 14:22:10", "c.jpg", "d.jpg 2020-01-01 10:00:00" }, keys());
            DataGridViewRow b = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString().StartsWith("b.jpg"));
            // Cell 1 is the computer's side and cell 2 the file's.
            Assert.Equal(("Skata\nGotland\n", "Skata\nÖland\n"), (b.Cells[1].Value, b.Cells[2].Value));

            // Each filter rebuilds the rows: conflicts give only b, matches only a, the computer's
            // side a, b and c, and the file's side a, b and d.
            Find<RadioButton>(f, "rbOnlyConflicts").Checked = true;
            Assert.Equal(new[] { "b.jpg 2024-05-03 14:22:10" }, keys());
            Find<RadioButton>(f, "rbOnlyMatches").Checked = true;
            Assert.Equal(new[] { "a.jpg" }, keys());
            Find<RadioButton>(f, "rbOnlyOriginal").Checked = true;
            Assert.Equal(new[] { "a.jpg", "b.jpg 2024-05-03 14:22:10", "c.jpg" }, keys());
            Find<RadioButton>(f, "rbOnlyNew").Checked = true;
            Assert.Equal(new[] { "a.jpg", "b.jpg 2024-05-03 14:22:10", "d.jpg 2020-01-01 10:00:00" }, keys());
        }
    }
}
