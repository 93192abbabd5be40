/*
 * Checks that settings written through WriteConfig and its two sibling write calls are read back
 * by Init. Also checks that Init replaces bad values in config.txt with a fallback or keeps the
 * earlier value.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace Bildspel.Tests
{
    public class ConfTests : TestEnv
    {
        [Fact]
        public void WrittenSettingsAreReadBackAtTheNextStart()
        {
            Conf.interval = 4500;
            Conf.imageTypes = new System.Collections.Generic.List<string> { ".jpg" };
            Conf.showRandomOrder = true;
            Conf.zoomStepCount = 7;
            Conf.startupDirectory = Dir;
            Conf.thingsToShowInShortInfo = new System.Collections.Generic.List<string> { "Fotodatum", "Kameramodell" };
            Conf.searchFolder = Dir;
            Conf.alBaraTaxa = true;
            // Three writes are needed because the species-list and copy settings go out through
            // their own calls, not through WriteConfig.
            Conf.WriteArtlistaSettings();
            Conf.copyToUseDefaultPath = false;
            Conf.WriteCopySettings();
            Conf.WriteConfig();

            // Every field gets a different value before Init, so each assertion proves its value
            // came back from storage.
            Conf.interval = 1;
            Conf.imageTypes = null;
            Conf.showRandomOrder = false;
            Conf.zoomStepCount = 0;
            Conf.thingsToShowInShortInfo = null;
            Conf.searchFolder = "";
            Conf.alBaraTaxa = false;
            Conf.copyToUseDefaultPath = true;
            Conf.Init();

            Assert.Equal(4500, Conf.interval);
            Assert.Equal(new[] { ".jpg" }, Conf.imageTypes);
            Assert.True(Conf.showRandomOrder);
            Assert.Equal(7, Conf.zoomStepCount);
            // The written startupDirectory comes back as Conf.directory.
            Assert.Equal(Dir, Conf.directory);
            Assert.Equal(new[] { "Fotodatum", "Kameramodell" }, Conf.thingsToShowInShortInfo);
            Assert.Equal(Dir, Conf.searchFolder);
            Assert.True(Conf.alBaraTaxa);
            Assert.False(Conf.copyToUseDefaultPath);
            // Conf's fields are static, so these two are set back for the tests that follow.
            Conf.alBaraTaxa = false;
            Conf.copyToUseDefaultPath = true;
        }

        [Fact]
        public void ReadConfigFallsBackOnBadValues()
        {
            Conf.form1StartCoordinates = new Point(140, 150);
            // Interval 0 and a window position of 99999,99999 are the bad values; the empty list
            // lines must give empty results.
            File.WriteAllText(ConfigPath, "Interval::0\nImageTypes::.png\nForm1StartCoordinates::99999,99999\nDirectory::" + Dir + "\nThingsToShowInShortInfo::\nfolderToSortPath::\n");
            Conf.Init();

            // Interval 0 falls back to 3000, and the unusable position leaves the earlier 140,150
            // in place.
            Assert.Equal(3000, Conf.interval);
            Assert.Equal(new[] { ".png" }, Conf.imageTypes);
            Assert.Equal(new Point(140, 150), Conf.form1StartCoordinates);
            Assert.Empty(Conf.thingsToShowInShortInfo);
        }
    }
}
