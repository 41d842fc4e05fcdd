/*
 * Shared test plumbing: opening the main window, reading its private fields and raising protected
 * control handlers by reflection, pumping the message loop while polling, and a disposable local
 * download server. DownloadServer changes the process-wide current directory and uses one fixed
 * port, which is why the assembly attribute turns off parallel test runs.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UMLight_Installer.Tests {
    static class Helpers {
        /// <summary>
        /// Showing the window creates its handle and runs its load logic, so the tests see the
        /// state a user would.
        /// </summary>
        public static MainWindow Open() {
            MainWindow window = new MainWindow();
            window.Show();
            return window;
        }

        /// <summary>
        /// Finds only instance fields declared on the owner's runtime type; a wrong name gives a
        /// null FieldInfo and the call throws.
        /// </summary>
        public static T Get<T>(object owner, string field) {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Raises a control's event as Windows Forms does, through its protected On… method.</summary>
        public static void Raise(Control control, string method, EventArgs e) {
            // The lookup uses Control, but Invoke dispatches virtually, so a subclass's override
            // of the handler runs.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Gives up silently after 20 seconds, so callers assert the condition again afterwards.
        /// DoEvents lets work marshalled to the UI thread, such as label updates, run between
        /// polls.
        /// </summary>
        public static void WaitFor(Func<bool> condition) {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// Runs stubs/download_server.py on the port of the tests' App.config, serving Folder/repository
    /// with the given files (each holding its own path), and makes Folder the current directory.
    /// </summary>
    sealed class DownloadServer : IDisposable {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string Repository;
        private readonly string _oldDirectory = Directory.GetCurrentDirectory();
        private readonly Process _process;

        /// <summary>
        /// Each file is written under Repository with its own relative path as content, letting
        /// tests identify which source a downloaded file came from.
        /// </summary>
        public DownloadServer(params string[] files) {
            Repository = Path.Combine(Folder, "repository");
            foreach (string file in files) {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Repository, file)));
                File.WriteAllText(Path.Combine(Repository, file), file);
            }
            // Makes sure the repository exists even when no files are given.
            Directory.CreateDirectory(Repository);
            // Relative paths in the tests, such as "inst/UMLight", resolve inside this temporary
            // folder from here on.
            Directory.SetCurrentDirectory(Folder);

            // The server listens on the port of the application's configured tree URL, so the
            // installer under test reaches it unchanged.
            int port = new Uri(ConfigurationManager.AppSettings["treeUrl"]).Port;
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "download_server.py");
            _process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {port} \"{Repository}\"") { UseShellExecute = false });
            // Blocks until a TCP connection to the port succeeds, meaning the script is accepting
            // requests.
            Helpers.WaitFor(() => {
                try {
                    new TcpClient("127.0.0.1", port).Close();
                    return true;
                }
                catch (SocketException) {
                    return false;
                }
            });
        }

        public void Dispose() {
            _process.Kill();
            _process.WaitForExit();
            // The old directory is restored before the folder is deleted, so the process is not
            // left in a removed directory.
            Directory.SetCurrentDirectory(_oldDirectory);
            Directory.Delete(Folder, true);
        }
    }
}
