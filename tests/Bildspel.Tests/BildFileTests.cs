/*
 * Tests that drive a Bild through HandleKey as a user would, answer the dialogs it opens through
 * AnswerDialogs, and then check the files on disk, the picture info stored by WinInteractions and
 * the lines that StubCalls returns. The copy-and-rename test follows one info entry from the copy
 * dialog to the renamed file. The delete test checks the order in which Ctrl+Z brings pictures
 * back. The key test links a picture to a species through Taxa files it writes first.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bildspel.Taxonomi;
using Xunit;

namespace Bildspel.Tests
{
    public class BildFileTests : TestEnv
    {
        /// <summary>
        /// Polls StubCalls every 100 ms, at most 100 times (about ten seconds), so a call logged
        /// after HandleKey returns is still found; on timeout it gives null and the caller's
        /// Assert.NotNull fails.
        /// </summary>
        private string WaitForStubCall(string start)
        {
            for (int i = 0; i < 100 && !StubCalls().Any(l => l.StartsWith(start)); i++)
                Thread.Sleep(100);
            return StubCalls().FirstOrDefault(l => l.StartsWith(start));
        }

        [Fact]
        public void CopyWithInfoAndRenameCarryTheStoredInfo()
        {
            string path = CopyExifImage(Dir, "IMG_1.JPG");
            // SetBilddata keys only by the file name, so this entry is found for the copy's target
            // name in any folder; infoFound records whether the dialog saw it.
            WinInteractions.SetBilddata("Blåmes, Eskilstuna.JPG", "2024-05-03 14:22:10", "Blåmes", "", new string[0]);
            Bild b = Bild.CreateBild(path);
            bool infoFound = false;
            AnswerDialogs(d =>
            {
                Find<TextBox>(d, "tbNewFile").Text = Dir + "\\Blåmes, Eskilstuna.JPG";
                Find<CheckBox>(d, "cbTieToName").Checked = true;
                Find<CheckBox>(d, "cbTieToName").Checked = false;
                infoFound = Find<Label>(d, "lblInfoExistsAlready").Visible;
                Find<TextBox>(d, "tbMotiv").Text = "Blåmes";
                Find<TextBox>(d, "tbPlats").Text = "Eskilstuna";
                Find<Button>(d, "btnSave").PerformClick();
            });
            b.HandleKey(Keys.Control | Keys.Shift | Keys.C);
            Assert.True(infoFound);

            string copy = Path.Combine(Dir, "Blåmes, Eskilstuna.jpg");
            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(copy));
            // GetBilddata tries the name-plus-date entry first and then the name-only one, so this
            // finds what the dialog saved.
            WinInteractions.GetBilddata(copy, "2024-05-03 14:22:10", out string motiv, out string plats, out string[] _);
            Assert.Equal(("Blåmes", "Eskilstuna"), (motiv, plats));

            b = Bild.CreateBild(copy);
            AnswerDialogs(d =>
            {
                d.Controls.OfType<TextBox>().Single().Text = "Blåmes 2.jpg";
                ((Button)d.AcceptButton).PerformClick();
            });
            b.HandleKey(Keys.Control | Keys.R);

            string renamed = Path.Combine(Dir, "Blåmes 2.jpg");
            Assert.False(File.Exists(copy));
            Assert.Equal(renamed, b.CurrentPath);
            WinInteractions.GetBilddata(renamed, "2024-05-03 14:22:10", out motiv, out plats, out string[] _);
            Assert.Equal("Blåmes", motiv);
            // The old name now gives "", which GetBilddata returns when neither entry exists: the
            // rename moved the info rather than copying it.
            WinInteractions.GetBilddata(copy, "2024-05-03 14:22:10", out motiv, out plats, out string[] _);
            Assert.Equal("", motiv);
        }

        [Fact]
        public void DeletedPicturesComeBackNewestFirst()
        {
            string a = MakeImage(Dir, "a.jpg"), c = MakeImage(Dir, "c.jpg");
            MakeImage(Dir, "b.jpg");
            byte[] bytesA = File.ReadAllBytes(a);
            Bild b = Bild.CreateBild(a);
            b.HandleKey(Keys.Delete);
            Assert.False(File.Exists(a));
            Assert.DoesNotContain(a, b.Images);
            // Deleting a moved the view on; step forward until c is shown.
            while (b.CurrentPath != c)
                b.Next();
            b.HandleKey(Keys.Delete);

            // Two deletions undone in turn: c, deleted last, comes back first, then a with its
            // bytes unchanged.
            b.HandleKey(Keys.Control | Keys.Z);
            Assert.Equal(c, b.CurrentPath);
            b.HandleKey(Keys.Control | Keys.Z);
            Assert.Equal(a, b.CurrentPath);
            Assert.Equal(bytesA, File.ReadAllBytes(a));
            Assert.Equal(3, b.Images.Count);
        }

        [Fact]
        public void SpeciesAndMapKeysOpenTheirPages()
        {
            RT.ExecutablePath = Path.Combine(Dir, "Bildspel.exe");
            Directory.CreateDirectory(Path.Combine(Dir, "Taxa"));
            File.WriteAllText(Path.Combine(Dir, "Taxa", "Taxar.csv"), "faglar.csv;Fåglar\n");
            // Taxon id 100046 reappears in the artfakta URL, and the scientific name reappears in
            // the vilkenart URL with its space written as %20.
            File.WriteAllText(Path.Combine(Dir, "Taxa", "faglar.csv"), "Taxon id;Vetenskapligt namn;Svenskt namn\n100046;Cyanistes caeruleus;Blåmes\n");
            Art.UpdateTaxonomi();
            Bild b = Bild.CreateBild(CopyExifImage(Path.Combine(Dir, "Blåmes"), "IMG_1.jpg"));

            Assert.True(b.GetGps(out double latitude, out double longitude));
            Assert.Equal((59.5, 17.25), (latitude, longitude));

            b.HandleKey(Keys.Shift | Keys.A);
            Assert.NotNull(WaitForStubCall("xdg-open https://artfakta.se/taxa/100046/information"));
            b.HandleKey(Keys.M);
            Assert.NotNull(WaitForStubCall("xdg-open https://www.google.com/maps?q=59.5,17.25"));
            b.HandleKey(Keys.V);
            Assert.NotNull(WaitForStubCall("xdg-open https://vilkenart.se/Art.aspx?Namn=Cyanistes%20caeruleus"));

            // exif-mm.jpg is meant to carry big-endian ("MM") EXIF; its GPS must still come out as
            // 59.8586,17.6389 in the map URL.
            Bild.CreateBild(CopyExifImage(Dir, "IMG_2.jpg", "exif-mm.jpg")).HandleKey(Keys.M);
            Assert.NotNull(WaitForStubCall("xdg-open https://www.google.com/maps?q=59.8586,17.6389"));
        }
    }
}
