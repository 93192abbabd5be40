/*
 * Tests the update check at start and the download of taxonomy files against a local HTTP server
 * process that serves a copy of the update-server folder. The constructor copies the folder,
 * starts the server on a free loopback port and points Conf.updateServer at it; Dispose stops the
 * server before the test folder is removed. The start check runs the program's entry point in a
 * separate application domain with its own config.txt and reads back what the program reported.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Bildspel.Taxonomi;
using Xunit;

namespace Bildspel.Tests
{
    /// <summary>
    /// The stand-in update server's folder, served by Python on a free loopback port.
    /// </summary>
    public class UpdateTests : TestEnv
    {
        private readonly string served;
        private readonly Process server;

        public UpdateTests()
        {
            served = Path.Combine(Dir, "server");
            // Walks five folders up from the test output to the update-server folder kept with the
            // tests.
            string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "update-server"));
            foreach (string file in Directory.GetFiles(stub, "*", SearchOption.AllDirectories))
            {
                // The path below the source root is kept, so subfolders such as Bildspel with its
                // update.txt are rebuilt under served.
                string target = served + file.Substring(stub.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // Binding port 0 lets the system pick a free port, which is released at once for the
            // server to take.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + served) { UseShellExecute = false, RedirectStandardError = true });
            Conf.updateServer = "http://127.0.0.1:" + port + "/";
            // Waits until the server accepts a connection, for at most 100 × 50 ms = 5 s.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(50); }
            }
        }

        public override void Dispose()
        {
            // The server serves from inside Dir, so it is ended before base.Dispose deletes that
            // folder.
            server.Kill();
            server.WaitForExit();
            base.Dispose();
        }

        /// <summary>
        /// Runs in the program's own application domain, where Bildspel is the entry assembly:
        /// ends the main window once the update check at start has answered.
        /// </summary>
        private static void EndWhenUpdateChecked()
        {
            // The timer is created in the other domain on the thread that then runs the program's
            // message loop, so its Tick fires inside that loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                // Keeps waiting while no latest version is known, for at most 100 ticks of 100 ms;
                // after that it reports whatever it has.
                if (RT.LatestAvailableUpdate == "" && ++ticks < 100)
                    return;
                // The result crosses back to the test as a string in the domain's data, in the
                // form "version flag".
                AppDomain.CurrentDomain.SetData("update", RT.LatestAvailableUpdate + " " + RT.UpdateAvailable);
                timer.Stop();
                Application.Exit();
            };
            timer.Start();
        }

        private string CheckAtStart()
        {
            string programDir = Path.Combine(Dir, "program");
            Directory.CreateDirectory(programDir);
            // The program folder gets the test's DLLs, the program and a config.txt that turns on
            // the check at start; with that folder as its base, the new domain reads this config
            // rather than the test's.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(file, Path.Combine(programDir, Path.GetFileName(file)), true);
            File.Copy(typeof(Bild).Assembly.Location, Path.Combine(programDir, "Bildspel.exe"), true);
            File.WriteAllText(Path.Combine(programDir, "config.txt"), "Directory::" + Dir + "\nImageTypes::.jpg\nInterval::3000\ncheckForUpdatesOnStart::True\nupdateServer::" + Conf.updateServer + "\n");
            AppDomain program = AppDomain.CreateDomain("Bildspel", null, new AppDomainSetup() { ApplicationBase = programDir + Path.DirectorySeparatorChar });
            try
            {
                // The timer must be set up before ExecuteAssembly, which blocks until
                // Application.Exit ends the program.
                program.DoCallBack(EndWhenUpdateChecked);
                program.ExecuteAssembly(Path.Combine(programDir, "Bildspel.exe"), new[] { "auto" });
                return (string)program.GetData("update");
            }
            finally
            {
                // Unloading in finally removes the domain even when the run throws.
                AppDomain.Unload(program);
            }
        }

        [Fact]
        public void CheckAtStartSaysWhetherTheServedVersionIsNewer()
        {
            // The served update.txt first names a newer version; rewritten as version|file with a
            // lower version, the flag turns False.
            Assert.Equal("2.21.0.0 True", CheckAtStart());
            File.WriteAllText(Path.Combine(served, "Bildspel", "update.txt"), "2.20.1.0|Bildspel.exe\n");
            Assert.Equal("2.20.1.0 False", CheckAtStart());
        }

        [Fact]
        public void TaxonomyFilesAreFetchedAndRead()
        {
            // The taxonomy files land in a Taxa folder beside the test program, outside Dir, so
            // the finally block removes it.
            RT.ExecutablePath = Application.ExecutablePath;
            string taxa = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Taxa");
            try
            {
                Assert.True(GH.GetTaxafiler());
                // Two groups are expected, and Fåglar must contain Skata's row with its scientific
                // name and id.
                Assert.Equal(new[] { "Dagfjärilar", "Fåglar" }, new System.Collections.Generic.SortedSet<string>(Art.Taxonomi.Keys));
                Assert.Contains(Art.Taxonomi["Fåglar"], a => a.SvensktNamn == "Skata" && a.VetenskapligtNamn == "Pica pica" && a.TaxonId == "103071");
            }
            finally
            {
                if (Directory.Exists(taxa))
                    Directory.Delete(taxa, true);
            }
        }
    }
}
