/*
 * Tests open configForm in a shown state, set its radio buttons and check boxes by control name,
 * and press its buttons. They then read the dosbox.conf it writes in the current folder, or reopen
 * the form to see which choices were kept. Each test instance creates its own random temporary
 * folder and makes it the process's current directory in the constructor, so one test's conf file
 * never shows up in another. Saved choices live in the dialog's Settings.Default, which every test
 * shares through one static field. Parallel runs are turned off because the current directory and
 * those settings belong to the whole process.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DOSBoxConf.Tests {
    /// <summary>
    /// Drives configForm as a user would: its controls found by name, its buttons pressed, the
    /// dosbox.conf it writes read back from a temporary current folder.
    /// </summary>
    public class ConfigFormTests {
        // The dialog's own Settings.Default; its class is internal.
        private static readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(configForm).Assembly.GetType("DOSBoxConf.Properties.Settings").GetProperty("Default").GetValue(null);
        /// <summary>
        /// A new random folder for each test class instance, created when the field is initialized
        /// so it already exists when the constructor makes it current.
        /// </summary>
        private readonly string gameFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public ConfigFormTests() {
            Environment.CurrentDirectory = gameFolder;
        }

        private static configForm Open() {
            configForm form = new configForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match. It returns dynamic so
        /// callers can set Checked or call PerformClick without casting. An unknown name leaves an
        /// empty array, and indexing it throws.
        /// </summary>
        private static dynamic Find(Form form, string name) {
            return form.Controls.Find(name, true)[0];
        }

        private static void Check(Form form, params string[] names) {
            foreach (string name in names) {
                Find(form, name).Checked = true;
            }
        }

        /// <summary>
        /// True only when every named control is checked; with no names at all it returns true.
        /// </summary>
        private static bool AllChecked(Form form, params string[] names) {
            foreach (string name in names) {
                if (!Find(form, name).Checked) return false;
            }
            return true;
        }

        private static void Press(Form form, string button) {
            Find(form, button).PerformClick();
        }

        /// <summary>
        /// Read fresh on each call, so asserts made after a second Apply see the rewritten file.
        /// </summary>
        private string Conf() {
            return File.ReadAllText(Path.Combine(gameFolder, "dosbox.conf"));
        }

        [Fact]
        public void FirstOpenShowsIconTitleAndDefaultChoices() {
            // Clears saved choices so the form opens with its own defaults, not with choices left
            // by an earlier test.
            settings.Reset();
            configForm form = Open();
            Assert.Equal("DOSBox Options", form.Text);
            Assert.NotNull(form.Icon);
            Assert.True(AllChecked(form, "overlayRB", "normalRB", "largeRB"));
            Press(form, "okBtn");
            Assert.Contains("output= overlay\r\n", Conf());
            Assert.Contains("scaler= normal3x\r\n", Conf());
        }

        [Fact]
        public void ApplyWritesConfFromChoices() {
            configForm form = Open();
            Check(form, "surfaceRB", "smallRB", "fullScreenChkBox", "autolockChkBox", "saiRB");
            Press(form, "applyBtn");
            Assert.Contains("[sdl]\r\noutput= surface\r\nfullresolution= 0x0\r\nwindowresolution= 640x480\r\nfullscreen= true\r\nautolock= true\r\n", Conf());
            Assert.Contains("[dosbox]\r\nmachine= svga_s3\r\n", Conf());
            Assert.Contains("scaler= 2xsai\r\n", Conf());
            Assert.Contains("[cpu]\r\ncore= dynamic\r\ncycles= max\r\n", Conf());
            // The autoexec section mounts the current folder as C: and runs SIERRA.EXE, and it
            // must be the last thing in the file.
            Assert.EndsWith("[autoexec]\r\ncls\r\n@ECHO OFF\r\nmount c .\r\nc:\r\ncd \\\r\nSIERRA.EXE\r\nexit\r\n", Conf());
            Check(form, "advmameRB");
            Press(form, "applyBtn");
            Assert.Contains("scaler= advmame2x\r\n", Conf());
            Check(form, "largeRB", "supersaiRB");
            Press(form, "applyBtn");
            Assert.Contains("scaler= super2xsai\r\n", Conf());
            Check(form, "supereagleRB");
            Press(form, "applyBtn");
            Assert.Contains("scaler= supereagle\r\n", Conf());
            // Apply rewrites the file without closing the form, unlike OK, which disposes it.
            Assert.True(form.Visible);
            Press(form, "cancelBtn");
        }

        [Fact]
        public void OkSavesChoicesForNextOpen() {
            configForm form = Open();
            Check(form, "openGLRB", "supersaiRB", "smallRB", "fullScreenChkBox");
            Press(form, "okBtn");
            Assert.True(form.IsDisposed);
            Assert.Contains("output= opengl\r\n", Conf());
            // Reload rereads the stored settings, so the next form shows what OK persisted rather
            // than values only held in memory.
            settings.Reload();
            configForm next = Open();
            Assert.True(AllChecked(next, "openGLRB", "supersaiRB", "smallRB", "fullScreenChkBox"));
            next.Dispose();
        }

        [Fact]
        public void CancelKeepsSavedChoicesButSavesPosition() {
            configForm form = Open();
            Check(form, "surfaceRB");
            Press(form, "okBtn");
            form = Open();
            Check(form, "dDrawRB");
            // Moved before Cancel to show that the position is saved even though the changed
            // output choice is thrown away.
            form.Location = new Point(40, 30);
            Press(form, "cancelBtn");
            Assert.True(form.IsDisposed);
            settings.Reload();
            Assert.Equal(new Point(40, 30), settings["formLocation"]);
            configForm next = Open();
            Assert.True(AllChecked(next, "surfaceRB"));
            next.Dispose();
        }

        [Fact]
        public void DefaultsSetsControlsOnlyAndWritesNothing() {
            configForm form = Open();
            Check(form, "surfaceRB", "hqRB", "smallRB", "fullScreenChkBox", "autolockChkBox");
            Press(form, "defaultsBtn");
            Assert.True(AllChecked(form, "overlayRB", "normalRB", "largeRB"));
            Assert.False(AllChecked(form, "fullScreenChkBox") || AllChecked(form, "autolockChkBox"));
            // The test's fresh folder starts with no conf, so its absence proves Defaults wrote
            // nothing.
            Assert.False(File.Exists(Path.Combine(gameFolder, "dosbox.conf")));
            form.Dispose();
        }

        [Fact]
        public void CapturesInGameFolderIsWrittenAndKept() {
            configForm form = Open();
            Check(form, "capturesChkBox");
            Press(form, "okBtn");
            Assert.Contains("captures= .\r\n", Conf());
            form = Open();
            Assert.True(AllChecked(form, "capturesChkBox"));
            Find(form, "capturesChkBox").Checked = false;
            Press(form, "okBtn");
            // Unchecking points captures back to a DOSBox capture folder under local application
            // data instead of the game folder.
            Assert.Contains("captures= " + Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\DOSBox\\capture\r\n", Conf());
        }
    }
}
