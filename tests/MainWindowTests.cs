/*
 * UI tests for the installer window: its starting state, how the component boxes drive shortcut
 * boxes and the install button, a full install against the local download server, the error path,
 * and aborting the download thread on close. Controls are reached through their private field
 * names with Get, and clicks are simulated through Raise. Install work runs on a background
 * thread, so each test polls a label with WaitFor before asserting.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using UMLight_Installer.GraphicInterface.Button;
using Xunit;
using static UMLight_Installer.Tests.Helpers;

namespace UMLight_Installer.Tests {
    public class MainWindowTests {
        /// <summary>
        /// Sets up one install attempt: the standard component stays as it is, the admin component
        /// follows the argument, and the target path is written into the text box.
        /// </summary>
        private static void Prepare(MainWindow window, bool admin, string folder) {
            Get<CheckBox>(window, "checkBoxAdmin").Checked = admin;
            Get<CheckBox>(window, "checkBoxUMLightShortcut").Checked = false; // shortcuts need Windows Script Host
            Get<CheckBox>(window, "checkBoxAdminShortcut").Checked = false;
            Get<TextBox>(window, "inputPath").Text = folder;
        }

        private static void Install(MainWindow window) {
            // Goes through OnClick, so a disabled ClassicButton is expected to ignore the call.
            Raise(Get<ClassicButton>(window, "btnInstall"), "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void Start_opens_the_window_with_its_art_and_the_install_section_hidden() {
            using (MainWindow window = Open()) {
                Assert.Equal("UMLight Installer", window.Text);
                Assert.Equal(new Size(191, 64), Get<PictureBox>(window, "bottomLogo").Image.Size);
                Assert.IsType<Icon>(new ComponentResourceManager(typeof(MainWindow)).GetObject("$this.Icon"));
                // The default target path ends in the UMLight folder; the admin shortcut box is
                // hidden because the admin component starts unchecked.
                Assert.EndsWith("\\UMLight", Get<TextBox>(window, "inputPath").Text);
                Assert.True(Get<CheckBox>(window, "checkBoxUMLightShortcut").Visible);
                Assert.False(Get<CheckBox>(window, "checkBoxAdminShortcut").Visible);
                Assert.False(Get<Label>(window, "lblInstall").Visible);
            }
        }

        [Fact]
        public void Components_show_their_shortcut_box_and_none_disables_install() {
            using (MainWindow window = Open()) {
                CheckBox umlight = Get<CheckBox>(window, "checkBoxUMLight");
                CheckBox admin = Get<CheckBox>(window, "checkBoxAdmin");
                ClassicButton button = Get<ClassicButton>(window, "btnInstall");

                admin.Checked = true;
                Assert.True(Get<CheckBox>(window, "checkBoxAdminShortcut").Visible);
                // With both components unchecked, the shortcut boxes are hidden and the install
                // button is disabled.
                admin.Checked = false;
                umlight.Checked = false;
                Assert.False(Get<CheckBox>(window, "checkBoxAdminShortcut").Visible);
                Assert.False(Get<CheckBox>(window, "checkBoxUMLightShortcut").Visible);
                Assert.False(button.isEnable());

                // Clicking while disabled must not start anything: the install section stays
                // hidden and the path box stays editable.
                Install(window);
                Assert.False(Get<Label>(window, "lblInstall").Visible);
                Assert.True(Get<TextBox>(window, "inputPath").Enabled);

                umlight.Checked = true;
                Assert.True(Get<CheckBox>(window, "checkBoxUMLightShortcut").Visible);
                Assert.True(button.isEnable());
            }
        }

        [Fact]
        public void Install_downloads_every_listed_file_without_bin_replacing_only_the_installed_components() {
            // The server and window are disposed in reverse order, so the window closes before the
            // server stops and the current directory is restored.
            using (new DownloadServer("UMLight/bin/UMLight.exe", "UMLight/bin/lib/a.dll", "UMLightAdmin/bin/UMLight-Admin.exe"))
            using (MainWindow window = Open()) {
                // Stale content in a component folder and an unrelated file beside it show that
                // only the installed component folders are replaced.
                Directory.CreateDirectory("inst\\UMLight");
                Directory.CreateDirectory("inst\\UMLight\\UMLight");
                File.WriteAllText(Path.Combine("inst\\UMLight\\UMLight", "old.txt"), "");
                File.WriteAllText(Path.Combine("inst\\UMLight", "notes.txt"), "");
                Prepare(window, true, "inst/UMLight");

                Install(window);
                // WaitFor does not fail on timeout, so the label is asserted again below.
                WaitFor(() => Get<Label>(window, "lblDetailedAdvance").Text == "Terminé");

                Assert.Equal("Terminé", Get<Label>(window, "lblDetailedAdvance").Text);
                Assert.Equal("100 %", Get<Label>(window, "lblPercentAdvance").Text);
                // Each file's content is its repository path, and the bin segment is dropped:
                // UMLight/bin/lib/a.dll lands as UMLight/lib/a.dll.
                Assert.Equal("UMLight/bin/UMLight.exe", File.ReadAllText("inst\\UMLight\\UMLight\\UMLight.exe"));
                Assert.Equal("UMLight/bin/lib/a.dll", File.ReadAllText("inst\\UMLight\\UMLight\\lib\\a.dll"));
                Assert.Equal("UMLightAdmin/bin/UMLight-Admin.exe", File.ReadAllText("inst\\UMLight\\UMLightAdmin\\UMLight-Admin.exe"));
                Assert.False(File.Exists(Path.Combine("inst\\UMLight\\UMLight", "old.txt")));
                Assert.True(File.Exists(Path.Combine("inst\\UMLight", "notes.txt")));
            }
        }

        [Fact]
        public void Install_failure_shows_the_errors_and_unlocks_the_form() {
            using (DownloadServer server = new DownloadServer("UMLight/bin/UMLight.exe"))
            using (MainWindow window = Open()) {
                // A listed file that the server can't send, failing in the download thread.
                Process.Start("ln", "-s missing " + Path.Combine(server.Repository, "UMLight", "bin", "gone.dll")).WaitForExit();
                // First a component the server lacks, then a folder that can't be made, then the download.
                foreach ((bool admin, string folder) in new[] { (true, "inst/UMLight"), (false, ""), (false, "inst/UMLight") }) {
                    // One window serves all three attempts, so each must leave the form unlocked
                    // for the next one to start.
                    Prepare(window, admin, folder);
                    Install(window);
                    WaitFor(() => Get<Label>(window, "lblErrorMsg").Visible);

                    // Every failure has to show both error labels, hide the install section and
                    // re-enable the component boxes, the path box and the button.
                    Assert.True(Get<Label>(window, "lblErrorMsg").Visible);
                    Assert.True(Get<Label>(window, "lblErrorVerif").Visible);
                    Assert.False(Get<Label>(window, "lblInstall").Visible);
                    Assert.True(Get<CheckBox>(window, "checkBoxUMLight").Enabled);
                    Assert.True(Get<CheckBox>(window, "checkBoxAdmin").Enabled);
                    Assert.True(Get<TextBox>(window, "inputPath").Enabled);
                    Assert.True(Get<ClassicButton>(window, "btnInstall").isEnable());
                }
            }
        }

        [Fact]
        public void Closing_during_an_install_aborts_the_download() {
            // The server holds no regular files, only the pipe created below.
            using (DownloadServer server = new DownloadServer()) {
                // A named pipe that no one writes: the server never answers its download.
                Directory.CreateDirectory(Path.Combine(server.Repository, "UMLight", "bin"));
                Process.Start("mkfifo", Path.Combine(server.Repository, "UMLight", "bin", "UMLight.exe")).WaitForExit();
                // The window is not in a using block because Close is what the test exercises.
                MainWindow window = Open();
                Prepare(window, false, "inst/UMLight");

                Install(window);
                // The thread is read right after the click, before Close, while the download is
                // blocked on the pipe.
                Thread download = Get<Thread>(window, "_installThread");
                window.Close();

                // Join returning true within five seconds shows that closing ended the install
                // thread instead of leaving it waiting on the server.
                Assert.True(download.Join(5000));
            }
        }
    }
}
