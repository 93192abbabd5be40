/*
 * Tests for WinInteractions, which cover stored picture info (motive, place and description lines)
 * keyed by file name and optional date. Each test writes entries through SetBilddata and checks
 * them through reading, deleting, exporting to a .reg file and parsing it back, and searching
 * under the Conf switches. The shell date parser and the idle counter are checked on their own.
 * Dir comes from the TestEnv base class.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Bildspel.Tests
{
    public class WinInteractionsTests : TestEnv
    {
        [Fact]
        public void InfoForNameAndDateComesBeforeInfoForTheName()
        {
            // The name-only entry has an empty date and a Windows-style path.
            WinInteractions.SetBilddata(@"C:\Bilder\IMG_1.jpg", "", "Skata", "Eskilstuna", new[] { "Namnets" });
            // Same file name in another folder, this time with a date.
            WinInteractions.SetBilddata("/annan/mapp/IMG_1.jpg", "2024-05-03 14:22:10", "Blåmes", "Ystad", new[] { "rad 1", "rad 2" });

            // Lookup from a third folder finds both entries, so only the file name counts; the
            // name-and-date entry wins.
            WinInteractions.GetBilddata("/x/IMG_1.jpg", "2024-05-03 14:22:10", out string motiv, out string plats, out string[] besk);
            Assert.Equal(("Blåmes", "Ystad"), (motiv, plats));
            Assert.Equal(new[] { "rad 1", "rad 2" }, besk);

            // A date with no entry of its own falls back to the name-only entry.
            WinInteractions.GetBilddata("/x/IMG_1.jpg", "2020-01-01 10:00:00", out motiv, out plats, out besk);
            Assert.Equal(("Skata", "Eskilstuna", "Namnets"), (motiv, plats, besk.Single()));

            // Deleting the dated entry leaves the name-only one, so the next lookup falls back to
            // "Skata".
            WinInteractions.DeleteBilddata("IMG_1.jpg", "2024-05-03 14:22:10");
            WinInteractions.GetBilddata("IMG_1.jpg", "2024-05-03 14:22:10", out motiv, out plats, out besk);
            Assert.Equal("Skata", motiv);

            // An unknown name yields empty strings and an empty array, not null.
            WinInteractions.GetBilddata("IMG_2.jpg", "", out motiv, out plats, out besk);
            Assert.Equal(("", ""), (motiv, plats));
            Assert.Empty(besk);
        }

        [Fact]
        public void ExportedInfoParsesBackTheSame()
        {
            // Quotes, a backslash and non-ASCII letters are characters that the .reg text must
            // escape and read back intact.
            WinInteractions.SetBilddata("å \"citat\".jpg", "", "Blåmes\\Talgoxe", "Öland", new[] { "första raden", "ändå en rad" });
            // An empty place and an empty description check that blank values survive the round
            // trip.
            WinInteractions.SetBilddata("b.jpg", "2024-05-03 14:22:10", "Skata", "", new string[0]);
            string file = Path.Combine(Dir, "Bilddata.reg");

            WinInteractions.ExportBilddata(file);

            Assert.StartsWith("Windows Registry Editor Version 5.00", File.ReadAllText(file));
            var parsed = WinInteractions.ParseRegFile(file).Select(r => r.Key_Namn + "|" + r.Key_Datum + "|" + r.Motiv + "|" + r.Plats + "|" + r.Besk);
            var stored = WinInteractions.GetRegInfo().Select(r => r.Key_Namn + "|" + r.Key_Datum + "|" + r.Motiv + "|" + r.Plats + "|" + r.Besk);
            // Both sides are sorted, so only the set of entries is compared, not their order.
            Assert.Equal(stored.OrderBy(s => s), parsed.OrderBy(s => s));
            // Description lines come back joined by "\n".
            Assert.Contains("å \"citat\".jpg||Blåmes\\Talgoxe|Öland|första raden\nändå en rad", parsed);
        }

        [Fact]
        public void SearchInOwnInfoFollowsTheChosenFieldsAndCase()
        {
            WinInteractions.SetBilddata("a.jpg", "2024-05-03 14:22:10", "Blåmes", "Eskilstuna", new[] { "vid fågelbordet" });
            WinInteractions.SetBilddata("b.jpg", "", "Talgoxe", "Blåmesvägen", new string[0]);
            Conf.searchRegistry = true;
            Conf.searchRegMotiv = true;
            Conf.searchRegPlats = false;
            Conf.searchRegBeskrivning = false;
            Conf.matchCase = false;

            // With only motive searched and case ignored, "blåmes" matches a.jpg's "Blåmes", not
            // b.jpg's place "Blåmesvägen"; each result is { name, date }.
            var ids = WinInteractions.GetImageIdentifications(new[] { "blåmes" }.ToList(), true, true, false);
            Assert.Equal(new[] { "a.jpg", "2024-05-03 14:22:10" }, ids.Single());

            Conf.searchRegPlats = true;
            // With place on, b.jpg matches too.
            Assert.Equal(2, WinInteractions.GetImageIdentifications(new[] { "blåmes" }.ToList(), true, true, false).Count);
            // "fågelbord" occurs only in a description, which is still off.
            Assert.Empty(WinInteractions.GetImageIdentifications(new[] { "fågelbord" }.ToList(), true, true, false));

            Conf.searchRegBeskrivning = true;
            Assert.Single(WinInteractions.GetImageIdentifications(new[] { "fågelbord" }.ToList(), true, true, false));

            // With case matched, lowercase "blåmes" no longer hits "Blåmes".
            Conf.matchCase = true;
            Assert.DoesNotContain(WinInteractions.GetImageIdentifications(new[] { "blåmes" }.ToList(), true, true, false), i => i[0] == "a.jpg");

            // With the registry search off, even an exact-case term finds nothing.
            Conf.searchRegistry = false;
            Assert.Empty(WinInteractions.GetImageIdentifications(new[] { "Blåmes" }.ToList(), true, true, false));
        }

        [Fact]
        public void ParseDateTimeReadsTheShellsTextOrGivesNull()
        {
            // The invisible left-to-right and right-to-left marks are stripped, and a missing
            // seconds part becomes zero.
            Assert.Equal(new DateTime(2024, 5, 3, 14, 22, 0), WinInteractions.ParseDateTime("\u200e2024-\u200e05-\u200e03 \u200f\u200e14:22", '-', ':', '.'));
            // The third separator, '.', is accepted in the time.
            Assert.Equal(new DateTime(2024, 5, 3, 14, 22, 10), WinInteractions.ParseDateTime("2024-05-03 14.22.10", '-', ':', '.'));
            Assert.Null(WinInteractions.ParseDateTime("Canon EOS R7", '-', ':', '.'));
            // Month 13 and day 40 are out of range, so the result is null.
            Assert.Null(WinInteractions.ParseDateTime("2024-13-40", '-', ':', '.'));
        }

        [Fact]
        public void IdleTimeGrowsWithoutInput()
        {
            uint before = WinInteractions.Screensaver();
            System.Threading.Thread.Sleep(2100);
            // After 2.1 seconds the idle count rises by 1 to 3, a range that allows for rounding;
            // there must be no input meanwhile.
            Assert.InRange(WinInteractions.Screensaver(), before + 1, before + 3);
        }
    }
}
