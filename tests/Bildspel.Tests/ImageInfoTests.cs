/*
 * Tests reading picture metadata and sorting pictures into date folders. GetShortInfo and the two
 * GetFotodatum methods are checked against the bundled EXIF test pictures and against a plain
 * picture without EXIF. The Sort helper fills in FrmSorteraTillDatummappar and runs it, and the
 * tests then check where each file ended up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bildspel.Tests
{
    public class ImageInfoTests : TestEnv
    {
        [Fact]
        public void ShortInfoGivesTheChosenFieldsInTheirOrder()
        {
            string path = CopyExifImage(Dir, "IMG_1.jpg");
            // GetShortInfo returns [name, value] pairs in the order of this list.
            Conf.thingsToShowInShortInfo = new List<string> { "Kameramodell", "Fotodatum", "Exponeringstid", "Bländartal", "ISO-hastighet", "Blixt" };

            var info = FrmImageInfo.GetShortInfo(path);

            // Values come formatted, for example the aperture with a decimal comma and the
            // exposure as a fraction followed by sek.
            Assert.Equal(new[] { "Kameramodell: Canon EOS R7", "Fotodatum: 2024-05-03 14:22", "Exponeringstid: 1/250 sek.", "Bländartal: f/5,6", "ISO-hastighet: ISO-400", "Blixt: Ingen blixt" },
                info.ConvertAll(p => p[0] + ": " + p[1]));
            // The big-endian file, given the same list, yields only exposure time and ISO, so
            // fields it lacks are left out rather than shown empty.
            Assert.Equal(new[] { "Exponeringstid: 1/320 sek.", "ISO-hastighet: ISO-640" },
                FrmImageInfo.GetShortInfo(CopyExifImage(Dir, "IMG_2.jpg", "exif-mm.jpg")).ConvertAll(p => p[0] + ": " + p[1]));
        }

        [Fact]
        public void FotodatumIsTheDateTakenOrNull()
        {
            // FrmImageInfo gives a DateTime with the seconds dropped, WinInteractions a string
            // with seconds; for a picture without EXIF they give null and "" respectively.
            Assert.Equal(new DateTime(2024, 5, 3, 14, 22, 0), FrmImageInfo.GetFotodatum(CopyExifImage(Dir, "a.jpg")));
            Assert.Null(FrmImageInfo.GetFotodatum(MakeImage(Dir, "b.jpg")));
            Assert.Equal("2024-05-03 14:22:10", WinInteractions.GetFotodatum(Path.Combine(Dir, "a.jpg")));
            Assert.Equal("", WinInteractions.GetFotodatum(Path.Combine(Dir, "b.jpg")));
        }

        /// <summary>
        /// format is the Name of the radio button that picks the folder-name pattern; dialogs is
        /// the number of modal dialogs the run opens, each of which is closed.
        /// </summary>
        private void Sort(string from, string to, string format, bool fotodatum, string filtyper = null, bool deleteOld = false, int dialogs = 1)
        {
            using (var f = new FrmSorteraTillDatummappar(10, 10))
            {
                f.Show();
                Find<TextBox>(f, "tbToSort").Text = from;
                Find<TextBox>(f, "tbDestination").Text = to;
                Find<RadioButton>(f, format).Checked = true;
                Find<CheckBox>(f, "cbUseFotodatum").Checked = fotodatum;
                Find<CheckBox>(f, "cbFiltyper").Checked = filtyper != null;
                Find<TextBox>(f, "lbFiltyper").Text = filtyper ?? "";
                Find<CheckBox>(f, "cbDeleteOld").Checked = deleteOld;
                // Answers are queued before the click because btnSave blocks while its modal
                // dialogs are open.
                AnswerDialogs(Enumerable.Repeat<Action<Form>>(d => d.Close(), dialogs).ToArray());
                Find<Button>(f, "btnSave").PerformClick();
            }
        }

        [Fact]
        public void SortingPutsEachPictureInTheFolderOfItsDate()
        {
            string from = Path.Combine(Dir, "100EOSR7"), to = Path.Combine(Dir, "Sorterat");
            CopyExifImage(from, "IMG_1.jpg");
            string plain = MakeImage(from, "IMG_2.jpg");
            // A known last write time sets the date used for a picture without EXIF.
            File.SetLastWriteTime(plain, new DateTime(2023, 1, 2, 12, 0, 0));
            Directory.CreateDirectory(to);

            // With cbUseFotodatum on, the EXIF picture goes to its date-taken folder and the plain
            // one falls back to its last write time; the files are moved, leaving the source
            // empty.
            Sort(from, to, "rbYYYY_MM_DD", true);

            Assert.True(File.Exists(Path.Combine(to, "2024-05-03", "IMG_1.jpg")));
            Assert.True(File.Exists(Path.Combine(to, "2023-01-02", "IMG_2.jpg")));
            Assert.Empty(Directory.GetFiles(from));

            // A file whose date folder can't be made stays, and so does its folder.
            string stays = MakeImage(from, "IMG_3.jpg");
            File.SetLastWriteTime(stays, new DateTime(2022, 2, 2, 12, 0, 0));
            // A plain file named like the date folder blocks that folder from being created.
            File.WriteAllText(Path.Combine(to, "2022-02-02"), "");
            // Two dialogs are expected this time; deleteOld is on, yet the picture must stay where
            // it was.
            Sort(from, to, "rbYYYY_MM_DD", false, deleteOld: true, dialogs: 2);
            Assert.True(File.Exists(stays));
        }

        [Fact]
        public void SortingByLastWriteKeepsBothFilesOfOneNameAndTheChosenTypes()
        {
            string from = Path.Combine(Dir, "kort"), to = Path.Combine(Dir, "Sorterat");
            // Two files named IMG_1.jpg in different subfolders with the same date test a name
            // clash; the .txt file tests the type filter.
            string first = MakeImage(Path.Combine(from, "a"), "IMG_1.jpg");
            string second = Path.Combine(from, "b", "IMG_1.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(second));
            File.WriteAllBytes(second, new byte[] { 1, 2, 3 });
            string text = Path.Combine(from, "notering.txt");
            File.WriteAllText(text, "text");
            foreach (string file in new[] { first, second, text })
                File.SetLastWriteTime(file, new DateTime(2024, 6, 1, 8, 0, 0));
            Directory.CreateDirectory(to);

            // rbYYYYMMDD names the folder with date digits only, and ".jpg" limits the sort to
            // that type.
            Sort(from, to, "rbYYYYMMDD", false, ".jpg");

            // The second IMG_1.jpg is expected as IMG_11.jpg, so a clash adds a digit instead of
            // overwriting; the text file stays in place.
            Assert.Equal(new[] { "IMG_1.jpg", "IMG_11.jpg" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(to, "20240601")), Path.GetFileName).OrderBy(n => n));
            Assert.True(File.Exists(text));
        }
    }
}
