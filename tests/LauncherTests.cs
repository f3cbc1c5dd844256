/*
 * Each test builds a fresh folder with GameFolder, copying in the built launcher and the
 * dosbox.exe and sciAudio.exe built under stubs. Run then starts the launcher there under mono and
 * returns all standard output. The started programs inherit that output, so their lines show which
 * arguments and settings reached them and in what order.
 */
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace DOSBoxLauncher.Tests {
    /// <summary>
    /// Runs the built launchers with Mono from a temporary game folder whose name has a space and
    /// a non-ASCII letter, beside the built stand-ins, and reads what the stand-ins print.
    /// </summary>
    public class LauncherTests {
        /// <summary>
        /// BaseDirectory ends in a separator, so four ".." steps climb from the test's
        /// bin/Debug/&lt;framework&gt; folder to the one holding tests, the launcher projects and
        /// stubs.
        /// </summary>
        private static readonly string top = Path.GetFullPath(Path.Combine(System.AppContext.BaseDirectory, "..", "..", "..", ".."));

        private static string Built(string project, string file) {
            return Path.Combine(top, project, "bin", "Debug", "net48", file);
        }

        private static string GameFolder(string launcher, bool withConf) {
            // The random middle folder makes every call's path new, so the File.Copy calls below
            // never meet an existing file.
            string game = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Jeu été");
            Directory.CreateDirectory(Path.Combine(game, "DOSBox"));
            Directory.CreateDirectory(Path.Combine(game, "sciAudio"));
            File.Copy(Built(launcher, "DOSBoxLauncher.exe"), Path.Combine(game, "DOSBoxLauncher.exe"));
            File.Copy(Built("stubs/DOSBox", "dosbox.exe"), Path.Combine(game, "DOSBox", "dosbox.exe"));
            File.Copy(Built("stubs/sciAudio", "sciAudio.exe"), Path.Combine(game, "sciAudio", "sciAudio.exe"));
            File.WriteAllText(Path.Combine(game, "sciAudio", "COMMAND.CON"), "");
            if (withConf) {
                // These lines are what the tests later find echoed; for example, GAME.EXE must
                // come back as "program= GAME.EXE".
                File.WriteAllText(Path.Combine(game, "dosbox.conf"), "[sdl]\r\noutput= opengl\r\n\r\n[autoexec]\r\nmount c .\r\nGAME.EXE\r\nexit\r\n");
            }
            return game;
        }

        /// <summary>
        /// A launcher still running after waitMs (blocked on a message box) is killed. What the
        /// started programs printed comes back once they have all ended.
        /// </summary>
        private static string Run(string game, int waitMs) {
            ProcessStartInfo start = new ProcessStartInfo("mono", "DOSBoxLauncher.exe") {
                WorkingDirectory = game, UseShellExecute = false, RedirectStandardOutput = true
            };
            using (Process launcher = Process.Start(start)) {
                // Reading starts before the wait so a full pipe cannot stall the launcher; the
                // read ends only once every process sharing the pipe, including those it started,
                // has exited.
                Task<string> output = launcher.StandardOutput.ReadToEndAsync();
                if (!launcher.WaitForExit(waitMs)) {
                    launcher.Kill();
                }
                // If the read has not finished within 10 s, this text is returned instead, so the
                // Contains checks fail with a readable reason.
                return output.Wait(10000) ? output.Result : "a started program is still running";
            }
        }

        [Fact]
        public void LauncherStartsEmulatorWithConfPath() {
            string game = GameFolder("DOSBoxLauncher", true);
            string output = Run(game, 20000);
            // This launcher passes the full conf path joined with a backslash, and the trailing
            // newline shows the argument ends there.
            Assert.Contains("DOSBox stand-in: -conf " + game + "\\dosbox.conf\n", output);
            Assert.Contains("output= opengl\n", output);
            Assert.Contains("program= GAME.EXE\n", output);
        }

        [Fact]
        public void LauncherWithoutConfStartsNothing() {
            string output = Run(GameFolder("DOSBoxLauncher", false), 3000);
            Assert.DoesNotContain("DOSBox stand-in", output);
        }

        [Fact]
        public void SciAudioLauncherStartsHelperAndEmulatorThenTellsHelperToExit() {
            string output = Run(GameFolder("DOSBoxLauncher.sciAudio", true), 20000);
            Assert.Contains("sciAudio stand-in: started", output);
            Assert.Contains("DOSBox stand-in: -conf dosbox.conf\n", output);
            // The pattern requires the exit line after the program line, so the helper is told to
            // exit only after the emulator has run.
            Assert.Matches("program= GAME.EXE\n(.|\n)*sciAudio stand-in: exit command read", output);
        }

        [Fact]
        public void SciAudioLauncherLogsFailedEmulatorStartAndStillTellsHelperToExit() {
            string game = GameFolder("DOSBoxLauncher.sciAudio", true);
            // Overwriting dosbox.exe with text makes its start fail.
            File.WriteAllText(Path.Combine(game, "DOSBox", "dosbox.exe"), "not a program");
            string output = Run(game, 20000);
            Assert.Contains("Error: ", File.ReadAllText(Path.Combine(game, "error.log")));
            Assert.Contains("sciAudio stand-in: exit command read", output);
        }
    }
}
