using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Domino;
using BrightIdeasSoftware;

namespace braroNix
{
    /// <summary>
    /// Declarations the other parts use but no part holds: the controls InitializeComponent
    /// creates, the names the licence code uses for them and for the window's state, and the
    /// members no other part defines.
    /// </summary>
    public partial class braroNix : Form
    {
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuFile, mnuFileOpen, mnuFileExport, mnuFileExit, mnuService, mnuServiceCheck, mnuServiceRepair, mnuServiceKuerzung, mnuServiceUserLizenz, mnuAboutLogging, btnWebsite;
        private ToolStrip tlbrMain;
        private ToolStripButton tbStart, tbScan, tbShopping, tbSettings, tbUpdate, tbPrinting, tbHelp;
        private ToolStripSeparator toolStripSeparator7, toolStripSeparator8;
        private StatusStrip stsMain;
        private ToolStripProgressBar pbbAction;
        private ToolStripStatusLabel lblStatus;
        private SplitContainer spcMain, spcLeft;
        private TreeView tvwTree;
        private ImageList iltTreeView, iltItem;
        private FastObjectListView ovlMail;
        private OLVColumn olvColumn1, notizen, olvColumn2, olvColumn3, olvColumn4, olvColumn5;
        private ListView lvwAttachment;
        private Panel pnlAttachment, PnlImport;
        private Label label8, lblOriginalSpeicherOrt;
        private WebBrowser wbrHTML;
        private PictureBox peLogo;

        // The licence state toggles the buy button and the activation item.
        private ToolStripItem zrANvS8gn6 => tbShopping;
        private ToolStripItem mMtNGRX6ns => mnuServiceUserLizenz;

        // The licence code's names for the window's state, and state no other part declares.
        private Product eVmNdWSgnk => pd;
        private Lisense op5NbWsinf => objLicense;
        private string ih8NiC383X { get => strnplpath; set => strnplpath = value; }
        private NsfToPstConversion.NSFMessageConverter nsfReader;
        private string I1ZNpKrNqG => strPd_KEY;
        private string p7EN7c2w4S => strConfigValue1;
        private string currentViewName = "";
        private bool isStopped;
        private string qwXRmQPInT;

        /// <summary>
        /// Set by the login dialogs once they are connected.
        /// </summary>
        public bool isConnected;

        /// <summary>
        /// Stand-in for the obfuscator's string decoder, whose runtime is missing: the argument is
        /// returned unchanged (see README, stand-ins).
        /// </summary>
        private static string base64_d(string value) => value;

        /// <summary>
        /// True when a valid licence is present. Whatever fails in the check ends unlicensed.
        /// </summary>
        private bool ikIl5DovkU()
        {
            try
            {
                return _checkLisense();
            }
            catch
            {
                return false;
            }
        }

        private bool IsEvaluationVersion() => ikIl5DovkU();

        // The key format is unknown, so no key is accepted.
        internal string DecodeLicenseKey(string key) => "";
        internal string DecryptLicenseKey(string key) => "";
        private string cipherHandler(string text) => "";

        private void ApplyLicenseState() => Update_TreeSignerToolBar();
        private void ShowEvaluationDialog() => ShowEvaluationLeft();

        private static string GetFirstStringItem(object value)
        {
            object[] values = value as object[];
            return values != null && values.Length > 0 && values[0] != null ? values[0].ToString() : "";
        }

        private void frmActiveSoftware_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void frmExportData_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void frmActiveSoftware_CloseWindow(object sender, FormClosedEventArgs e)
        {
        }

        private void EvaluationDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// A path in folder for fileName that no file holds yet: "name (1).ext", "name (2).ext" ...
        /// </summary>
        private static string GetUniqueFilePath(string folder, string fileName)
        {
            string path = Path.Combine(folder, fileName);
            for (int i = 1; File.Exists(path); i++)
            {
                path = Path.Combine(folder, Path.GetFileNameWithoutExtension(fileName) + " (" + i + ")" + Path.GetExtension(fileName));
            }
            return path;
        }

        private void LogInformation(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        private void mnuAboutLogging_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.SetProduct(eVmNdWSgnk);
            about.SetLicense(op5NbWsinf);
            about.SetStatusText(ih8NiC383X);
            about.ShowDialog(this);
        }

        private void tbScan_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ScanFolderForDatabases(dialog.SelectedPath, tvwTree.Nodes.Add(dialog.SelectedPath, dialog.SelectedPath, 0, 0));
            }
        }

        /// <summary>
        /// Lists the selected view with bodies and extracts its attachments on the bckProcessPST
        /// worker, with AlertForm showing the progress.
        /// </summary>
        private void tbStart_Click(object sender, EventArgs e)
        {
            if (bckProcessPST == null)
            {
                bckProcessPST = new BackgroundWorker();
                bckProcessPST.WorkerReportsProgress = true;
                bckProcessPST.DoWork += MoveMailBoxList;
                bckProcessPST.ProgressChanged += ProgressDisplay;
                bckProcessPST.RunWorkerCompleted += BackgroundProcessComplete;
                bckProcessPST.RunWorkerCompleted += (s, a) => isStopped = false;
            }
            if (string.IsNullOrEmpty(currentViewName) || bckProcessPST.IsBusy)
            {
                return;
            }
            objFrm = new AlertForm();
            objFrm.Canceled += (s, a) => isStopped = true;
            isStopped = false;
            objFrm.Show(this);
            bckProcessPST.RunWorkerAsync();
        }
    }
}
