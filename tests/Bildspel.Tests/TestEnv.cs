using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bildspel.Tests
{
    /// <summary>
    /// Each test starts from a config.txt of its own beside the program (Conf reads it from there),
    /// in a folder of its own, with the stand-ins' log emptied.
    /// </summary>
    public abstract class TestEnv : IDisposable
    {
        protected static readonly string ConfigPath = AppDomain.CurrentDomain.BaseDirectory + "config.txt";
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "bildspel-test-" + Guid.NewGuid().ToString("N"));
        protected readonly string StubLog;

        protected TestEnv()
        {
            Directory.CreateDirectory(Dir);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Bildspel", false);
            StubLog = Path.Combine(Dir, "stubs.log");
            Environment.SetEnvironmentVariable("BILDSPEL_STUBLOG", StubLog);
            File.WriteAllText(ConfigPath, "Directory::" + Dir + "\nImageTypes::.jpg,.png\nInterval::3000\nIntervalChangeSize::200\nZoomStepCount::4\nMaxZoomPercent::100\n"
                + "AntalPanoreringssteg::5\nBeginCarouselAutomatically::False\nShowFromSubFolders::True\nShowRandomOrder::False\ncheckForUpdatesOnStart::False\n"
                + "matchCase::False\nsearchRegistry::False\nsearchRegMotiv::True\nsearchRegPlats::True\nsearchRegBeskrivning::False\n");
            Conf.Init();
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// A small picture with its number drawn on it, so each file has other bytes.
        /// </summary>
        protected string MakeImage(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            using (Bitmap b = new Bitmap(40, 30))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.FromArgb(name.GetHashCode()));
                b.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// The test picture with EXIF: date taken 2024-05-03 14:22:10, Canon EOS R7, 1/250 s,
        /// f/5.6, ISO 400, GPS 59°30'N 17°15'E. exif-mm.jpg has big-endian EXIF: 1/320 s, ISO 640,
        /// GPS 59.8586 N 17.6389 E.
        /// </summary>
        protected string CopyExifImage(string folder, string name, string data = "exif.jpg")
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", data), path);
            return path;
        }

        /// <summary>
        /// Answers the modal dialogs that the job opens, one answer each in turn, from the
        /// dialog's own message loop.
        /// </summary>
        protected static void AnswerDialogs(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> answered = new HashSet<Form>();
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null)
                    return;
                answered.Add(dialog);
                queue.Dequeue()(dialog);
                if (queue.Count == 0)
                    Application.Idle -= idle;
            };
            Application.Idle += idle;
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected string[] StubCalls()
        {
            return File.Exists(StubLog) ? File.ReadAllLines(StubLog) : new string[0];
        }
    }
}
