/*
 * Tests for the Bild slideshow window: keyboard and Next/Previous moves over a folder's pictures,
 * the saved last shown picture, and subfolders included in a parent's show. They also cover
 * starting the program with one picture as its argument, and the main window's open, set-default
 * and continue buttons. Each test builds its pictures in the TestEnv folder and drives the forms
 * directly, answering modal dialogs through AnswerDialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bildspel.Tests
{
    public class BildTests : TestEnv
    {
        /// <summary>
        /// Zero-padded names keep the files distinct and in numeric order by name.
        /// </summary>
        private Bild StartFolder(int count)
        {
            for (int i = 0; i < count; i++)
                MakeImage(Dir, "bild" + i.ToString("00") + ".jpg");
            return Bild.CreateBild(Dir);
        }

        [Fact]
        public void KeysMoveThroughTheFolderAndTheHistory()
        {
            // Random order is off so the positions asserted below follow b.Images.
            Conf.showRandomOrder = false;
            Bild b = StartFolder(15);
            var list = b.Images;
            Assert.Equal(15, list.Count);
            Assert.Equal(list[0], b.CurrentPath);

            Assert.True(b.HandleKey(Keys.Right));
            Assert.Equal(list[1], b.CurrentPath);
            b.HandleKey(Keys.Up);
            // Up moves ten ahead, so index 1 becomes 11.
            Assert.Equal(list[11], b.CurrentPath);
            b.HandleKey(Keys.Left);
            // Left returns to the picture shown before, 1, not to index 10, so it walks the
            // history rather than the list.
            Assert.Equal(list[1], b.CurrentPath);
            b.HandleKey(Keys.Left);
            b.HandleKey(Keys.Left);
            // With the history used up, Left from 0 wraps to the last index, 14, and Right from 14
            // wraps back to 0.
            Assert.Equal(list[14], b.CurrentPath);
            b.HandleKey(Keys.Right);
            Assert.Equal(list[0], b.CurrentPath);
            // Shift with an arrow jumps to the last or the first picture.
            b.HandleKey(Keys.Shift | Keys.Right);
            Assert.Equal(list[14], b.CurrentPath);
            b.HandleKey(Keys.Shift | Keys.Left);
            Assert.Equal(list[0], b.CurrentPath);
            b.HandleKey(Keys.Down);
            // Down is ten back with wrap-around: 0 − 10 + 15 = 5.
            Assert.Equal(list[5], b.CurrentPath);

            // Each move is expected to store the picture in Conf and write it to config.txt as a
            // LastShownImage line.
            Assert.Equal(list[5], Conf.lastShownImage);
            Assert.Contains("LastShownImage::" + list[5], File.ReadAllLines(ConfigPath));

            // A folder shown before its parent is still part of the parent's show.
            string sub = MakeImage(Path.Combine(Dir, "under"), "under.jpg");
            // The subfolder's Bild is made first; the parent's Images must still hold its picture,
            // which relies on ShowFromSubFolders being True in the TestEnv config.
            Bild.CreateBild(Path.GetDirectoryName(sub));
            Assert.Contains(sub, Bild.CreateBild(Dir).Images);
        }

        [Fact]
        public void RandomOrderGoesBackTheWayItCame()
        {
            // Random order makes Next pick pictures out of list order, so Previous must follow the
            // recorded history back.
            Conf.showRandomOrder = true;
            Bild b = StartFolder(20);
            var shown = new System.Collections.Generic.List<string> { b.CurrentPath };
            for (int i = 0; i < 6; i++)
            {
                b.Next();
                shown.Add(b.CurrentPath);
            }
            // Guards against a run that never left its first picture, which would let the backward
            // check pass trivially.
            Assert.True(shown.Distinct().Count() > 1);
            // Starts at Count − 2 because the last entry is the current picture; with 7 entries,
            // Previous must show entries 5 down to 0.
            for (int i = shown.Count - 2; i >= 0; i--)
            {
                b.Previous();
                Assert.Equal(shown[i], b.CurrentPath);
            }
            // Once back at the start, Up is still expected to show the first picture of the run.
            b.HandleKey(Keys.Up);
            Assert.Equal(shown[0], b.CurrentPath);
        }

        [Fact]
        public void StartWithAPictureShowsItAndIsLoggedAsSuch()
        {
            string path = MakeImage(Path.Combine(Dir, "automapp"), "vald.jpg");
            MakeImage(Path.Combine(Dir, "automapp"), "annan.jpg");
            string shown = null;
            EventHandler idle = null;
            // Runs once the program's message loop goes idle. It unhooks itself first so it fires
            // only once, reads the path from the single Bild window and closes every form so the
            // entry point returns.
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                shown = Application.OpenForms.OfType<Bild>().SingleOrDefault()?.CurrentPath;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    f.Close();
            };
            Application.Idle += idle;

            // Calls Main with the picture path as its only argument; this blocks until the idle
            // handler closes the forms.
            typeof(Bild).Assembly.EntryPoint.Invoke(null, new object[] { new[] { path } });

            Assert.Equal(path, shown);
            Assert.True(RT.StartedWithImage);
            // The log's last line must record that the program started through that file.
            Assert.EndsWith("Startat via fil " + path, File.ReadAllLines(Conf.logPath).Last());
        }

        [Fact]
        public void MainWindowSetsTheDefaultFolderAndContinuesTheShow()
        {
            string other = Path.Combine(Dir, "annan");
            MakeImage(other, "a.jpg");
            string last = MakeImage(other, "b.jpg");
            Form1 main = new Form1();
            main.Show();
            TextBox box = Find<TextBox>(main, "textBox1");
            box.Text = other;
            // OnKeyDown is protected, so it is reached through reflection to press H in the folder
            // box; no FrmMsgBox may follow.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.H) });
            Assert.Empty(Application.OpenForms.OfType<FrmMsgBox>());
            // Queued before the click because the dialog that btnOpen opens is modal; closing it
            // without a choice must leave the box's text unchanged.
            AnswerDialogs(d => d.Close());
            Find<Button>(main, "btnOpen").PerformClick();
            Assert.Equal(other, box.Text);
            Find<Button>(main, "btnSetDirectoryAsDefault").PerformClick();
            Assert.Contains("Directory::" + other, File.ReadAllLines(ConfigPath));

            // Continue is expected to resume at Conf.lastShownImage, here the second picture of
            // the other folder.
            Conf.lastShownImage = last;
            Find<Button>(main, "btnContinue").PerformClick();

            Assert.Equal(last, Application.OpenForms.OfType<Bild>().Single().CurrentPath);
        }
    }
}
