/*
 * Runs the installer window: the user picks components, shortcuts and a target folder, and the
 * install button calls _install. That method prepares folders and fetches the file lists on the UI
 * thread, then hands downloads and shortcut creation to a background thread. The thread and a 5 ms
 * UI timer share _actualFile, _actualFileNum, _timeDone and _installFailed, which the timer reads
 * to draw progress, completion or the error state. Closing the form aborts a thread that is still
 * running.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.CSharp;

namespace UMLight_Installer {
    public partial class MainWindow : Form {

        /// <summary>
        /// Lines of the combined file lists split on newline; empty entries stay in the array and
        /// are skipped by the download loop.
        /// </summary>
        private String[] _files;
        /// <summary>
        /// Relative path of the file being downloaded, written by the install thread and read by
        /// the timer; while it is null the timer leaves the progress display alone.
        /// </summary>
        private String _actualFile;
        /// <summary>
        /// Count of non-empty entries reached so far, used as the progress numerator.
        /// </summary>
        private int _actualFileNum;
        private System.Windows.Forms.Timer _timer;
        private Thread _installThread;
        /// <summary>
        /// Set by the install thread once all downloads and shortcuts succeed; the timer then stops
        /// and shows 100 %.
        /// </summary>
        private bool _timeDone;
        /// <summary>
        /// Set when the install thread catches an error; the timer then stops and restores the
        /// editable form.
        /// </summary>
        private bool _installFailed;

        public MainWindow() {
            InitializeComponent();

            MaximizeBox = false;
            lblErrorMsg.Visible = false;
            lblErrorVerif.Visible = false;
            // Default target folder built from the ProgramW6432 environment variable, for example
            // C:\Program Files\UMLight when it expands to C:\Program Files.
            inputPath.Text = System.Environment.ExpandEnvironmentVariables("%ProgramW6432%") + "\\UMLight";
            lblInstall.Visible = false;
            pnlBackAdvance.Visible = false;
            pnlFrontAdvance.Visible = false;
            lblPercentAdvance.Visible = false;
            lblDetailedAdvance.Visible = false;
            // Hidden at start because checkBoxAdmin starts unchecked, matching the rule in
            // _eventCheckedChange.
            checkBoxAdminShortcut.Visible = false;

            /*
                Chargement des événements
             */
            checkBoxUMLight.CheckedChanged += _eventCheckedChange;
            // All four checkboxes share one handler that recomputes button state and shortcut
            // visibility from the current values.
            checkBoxAdmin.CheckedChanged += _eventCheckedChange;

            checkBoxUMLightShortcut.CheckedChanged += _eventCheckedChange;
            checkBoxAdminShortcut.CheckedChanged += _eventCheckedChange;

            btnInstall.Click += _eventInstall;

            FormClosed += _eventClose;

            /*
                Chargement thread et timer
             */
            _timer = new System.Windows.Forms.Timer();
            // The timer polls the shared fields every 5 ms on the UI thread, so the progress
            // widgets are only updated from here.
            _timer.Interval = 5;
            _timer.Tick += _progressBar;

            _actualFile = null;
            _actualFileNum = 0;
            _files = null;
            _installThread = null;
        }
        /*
            Méthodes
         */

        private void _install() {
            // Forward slashes become backslashes so the Split('\\') and concatenations below see
            // one separator, e.g. C:/Apps/UMLight becomes C:\Apps\UMLight.
            String path = Regex.Replace(inputPath.Text, "/", "\\");

            if (checkBoxUMLight.Checked && Directory.Exists(path + "\\UMLight")) { // Si un composant demandé existe déjà alors le supprime, sans toucher au reste de l'emplacement
                Directory.Delete(path + "\\UMLight", true);
            }
            if (checkBoxAdmin.Checked && Directory.Exists(path + "\\UMLightAdmin")) {
                Directory.Delete(path + "\\UMLightAdmin", true);
            }

            String partialPath = "";
            // Creates each missing level in turn: for C:\Apps\UMLight the loop checks C:, then
            // C:\Apps, then C:\Apps\UMLight.
            foreach (String folder in path.Split('\\')) { // Création du chemin qui n'existe pas
                partialPath += partialPath == "" ? folder : "\\" + folder;
                if (!Directory.Exists(partialPath)) {
                    Directory.CreateDirectory(partialPath);
                }
            }

             pnlFrontAdvance.Width = 0;
            // Both flags are reset so a run after a failure does not stop the timer at once.
            _timeDone = false;
            _installFailed = false;

            /*
                Récupération des listes des fichiers selon ce qui a été demandé
             */
            String requestList = "";
            // Each checked component appends its listing, fetched synchronously from the treeUrl
            // setting; a network error here propagates to _eventInstall, which shows the error
            // state.
            if (checkBoxUMLight.Checked) {
                using (StreamReader reader = new StreamReader(WebRequest.Create(ConfigurationManager.AppSettings["treeUrl"] + "UMLight/tree").GetResponse().GetResponseStream())) {
                    requestList += reader.ReadToEnd();
                }
            }
            if (checkBoxAdmin.Checked) {
                using (StreamReader reader = new StreamReader(WebRequest.Create(ConfigurationManager.AppSettings["treeUrl"] + "UMLightAdmin/tree").GetResponse().GetResponseStream())) {
                    requestList += reader.ReadToEnd();
                }
            }

            /*
                Supprime les en-têtes ### files ### des listes récupérées
             */
            string pattern = "###\\s*files\\s*###";
            requestList = Regex.Replace(requestList, pattern, "");

            _files = requestList.Split('\n');

            // Downloads run off the UI thread so the form and timer keep responding; path is
            // captured from the UI thread above.
            _installThread = new Thread(() => {
                try {
                    /*
                        Téléchargement
                     */
                    WebClient client = new WebClient();
                    _actualFileNum = 0;
                    foreach (String file in _files) {
                        if (file != "") {
                            _actualFileNum++;
                            _actualFile = file;

                            String pathFile = path + "\\" + file;
                            // The bin folder right after the component name is dropped from the
                            // destination, e.g. UMLight/bin/lib/a.dll is saved as
                            // path\UMLight\lib\a.dll while the URL keeps bin.
                            pathFile = Regex.Replace(pathFile, "UMLight/bin/", "UMLight/");
                            pathFile = Regex.Replace(pathFile, "UMLightAdmin/bin/", "UMLightAdmin/");
                            pathFile = Regex.Replace(pathFile, "/", "\\");

                            // Entries whose resolved destination falls outside the target folder
                            // are skipped.
                            if (!_isInsideFolder(path, pathFile)) {
                                continue;
                            }

                            /*
                                Crée les dossiers qui n'existent pas pour correspondre au dépôt
                             */
                            String currentPath = "";
                            int i = 0;
                            // Walks every segment except the file name, skipping a bin segment in
                            // second position, so for UMLight/bin/lib/a.dll it creates \UMLight
                            // then \UMLight\lib, mirroring the destination built above.
                            foreach (string s in file.Split('/')) {
                                if (s != file.Split('/').Last()) {
                                    if (i != 1 || s != "bin") {
                                        i++;
                                        currentPath += s == "" ? s : "\\" + s;
                                        if (_isInsideFolder(path, path + "\\" + currentPath) && !Directory.Exists(path + "\\" + currentPath)) {
                                            Directory.CreateDirectory(path + "\\" + currentPath);
                                        }
                                    }
                                }
                            }

                            // The source URL is the downloadUrl setting plus the unmodified
                            // listing entry; a failure jumps to the catch below and stops the
                            // remaining downloads.
                            client.DownloadFile(ConfigurationManager.AppSettings["downloadUrl"] + file, pathFile);
                        }
                    }

                    /*
                        Création des raccourcis si demandé
                     */
                    if (checkBoxUMLight.Checked && checkBoxUMLightShortcut.Checked) {
                        String PathToDesktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\UMLight.lnk";
                        String workingFolder = path + "\\UMLight";
                        String exe = path + "\\UMLight\\UMLight.exe";

                        // The link is made through the WScript.Shell COM object, late-bound with
                        // dynamic, saved on the desktop and pointing at the component's executable
                        // with its folder as working directory.
                        dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
                        dynamic Shortcut = shell.CreateShortcut(PathToDesktop);
                        Shortcut.TargetPath = exe;
                        Shortcut.WorkingDirectory = workingFolder;
                        Shortcut.Save();
                    }

                    if (checkBoxAdmin.Checked && checkBoxAdminShortcut.Checked) {
                        String PathToDesktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\UMLight-Admin.lnk";
                        String workingFolder = path + "\\UMLightAdmin";
                        String exe = path + "\\UMLightAdmin\\UMLight-Admin.exe";

                        dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
                        dynamic Shortcut = shell.CreateShortcut(PathToDesktop);
                        Shortcut.TargetPath = exe;
                        Shortcut.WorkingDirectory = workingFolder;
                        Shortcut.Save();
                    }

                    _timeDone = true;
                    // Clearing _installThread after success keeps _eventClose from aborting a
                    // finished thread.
                    _installThread = null;
                }
                catch (Exception e) when (!(e is ThreadAbortException)) { // Erreur de téléchargement ou de raccourci : affichée par le timer
                    _installFailed = true;
                }
            });
            _installThread.Start();
            _timer.Start();
        }
        /// <summary>
        /// Resolves both paths to full form and compares case-insensitively; the trailing backslash
        /// on root stops C:\Apps\UMLight2 from counting as inside C:\Apps\UMLight.
        /// </summary>
        private static bool _isInsideFolder(String basePath, String candidate) {
            String root = Path.GetFullPath(basePath).TrimEnd('\\') + "\\";
            return Path.GetFullPath(candidate).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        private void _progressBar(Object sender, EventArgs e) {
            if (_actualFile != null && _files != null) { 
                // Percent is the truncated share of list entries reached: entry 3 of 12 gives 0.25
                // × 100 = 25 %, and the bar width is percent × 4, here 100 of the 400-pixel back
                // panel.
                int percent = (int)(decimal.ToDouble(decimal.Divide(_actualFileNum, _files.Count())) * 100);

                lblPercentAdvance.Text = percent + " %";
                pnlFrontAdvance.Width = percent * 4;
                lblDetailedAdvance.Text = _actualFile;
            }

            if (_timeDone) {
                _timer.Stop();
                lblPercentAdvance.Text = "100 %";
                lblDetailedAdvance.Text = "Terminé";
                pnlFrontAdvance.Width = 400;
            }

            if (_installFailed) {
                _timer.Stop();
                _showInstallError();
            }
        }
        /// <summary>
        /// Shows both error labels, hides the progress widgets and re-enables every input so the
        /// user can retry.
        /// </summary>
        private void _showInstallError() {
            lblErrorMsg.Visible = true;
            lblErrorVerif.Visible = true;
            lblInstall.Visible = false;
            pnlBackAdvance.Visible = false;
            pnlFrontAdvance.Visible = false;
            lblPercentAdvance.Visible = false;
            lblDetailedAdvance.Visible = false;
            checkBoxUMLight.Enabled = true;
            checkBoxAdmin.Enabled = true;
            checkBoxUMLightShortcut.Enabled = true;
            checkBoxAdminShortcut.Enabled = true;
            inputPath.Enabled = true;
            btnInstall.enable();
        }
        /*
            Evenements
         */
        private void _eventCheckedChange(Object sender, EventArgs e) {
            // Installing needs at least one component, so the button is disabled when both are
            // unchecked.
            if (!checkBoxUMLight.Checked && !checkBoxAdmin.Checked) {
                btnInstall.disable();
            }
            else {
                btnInstall.enable();
            }

            // A shortcut option is visible only while its component is checked; its checked state
            // is kept while hidden, and _install tests both boxes before creating a link.
            if (!checkBoxUMLight.Checked) {
                checkBoxUMLightShortcut.Visible = false;
            }
            else {
                checkBoxUMLightShortcut.Visible = true;
            }

            if (!checkBoxAdmin.Checked) {
                checkBoxAdminShortcut.Visible = false;
            }
            else {
                checkBoxAdminShortcut.Visible = true;
            }
        }

        private void _eventInstall(Object sender, EventArgs e) {
            // The click is ignored unless the button reports enabled, which blocks a second
            // install while one runs.
            if (btnInstall.isEnable()) {
                pnlFrontAdvance.Width = 0;
                lblErrorMsg.Visible = false;
                lblErrorVerif.Visible = false;
                lblInstall.Visible = true;
                pnlBackAdvance.Visible = true;
                pnlFrontAdvance.Visible = true;
                lblPercentAdvance.Visible = true;
                lblDetailedAdvance.Visible = true;
                checkBoxUMLight.Enabled = false;
                checkBoxAdmin.Enabled = false;
                checkBoxUMLightShortcut.Enabled = false;
                checkBoxAdminShortcut.Enabled = false;
                inputPath.Enabled = false;
                btnInstall.disable();

                try {
                    // Exceptions from the synchronous part of _install (folder deletion and
                    // creation, list fetching) land here; errors inside the thread are reported
                    // through _installFailed instead.
                    _install();
                }
                catch (Exception) {
                    _showInstallError();
                }
            }
        }

        private void _eventClose(Object sender, EventArgs e) {
            if (_installThread != null) { 
                // Abort raises ThreadAbortException inside the thread, which the catch filter in
                // _install lets pass without setting _installFailed.
                _installThread.Abort();
            }
        }
    }
}
