using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Domino;
using Paravit;

namespace braroNix
{
    /// <summary>
    /// Declarations the other parts use but no part holds: the controls InitializeComponent (.11)
    /// creates, the names the logic parts use for them and for the window's state, and the members
    /// called under another name than the one written.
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
        private TextBox txtCode, txtCodebn, txtOriginalSpeicherOrt, txtGroup, lblTitle;
        private Label label8, lblOriginalSpeicherOrt;
        private WebBrowser wbrHTML;
        private PictureBox peLogo;

        // The logic parts' names for the controls on screen.
        private TreeView EoDNCaCkHQ => tvwTree;
        private FastObjectListView fyGNXwn77X => ovlMail;
        private ToolStripProgressBar GHDK9QmfbO => pbbAction;
        private ToolStripStatusLabel vgENzRtTKQ => lblStatus;
        private ListView L9lKb58j7J => lvwAttachment;
        private ListView lvAttachments => lvwAttachment;
        private WebBrowser webBrowserPreview => wbrHTML;
        private TextBox lblFrom => txtGroup;
        private TextBox lblSubject => lblTitle;
        private TextBox lblDate => txtCodebn;
        private TextBox lblTo => txtCode;
        private TextBox lblCc => txtOriginalSpeicherOrt;
        private IContainer OYWN2tyD6J => components;
        private Control rkvKIv7dET => this;
        private ImageList wUsN5bRD2q => smallImageList;
        private ImageList cUaNfS62le => largeImageList;
        private IconListManager SY1NL3oVOw { get => cl; set => cl = value; }
        private IconListManager fileIconList => cl;
        // The licence state toggles the buy button and the activation item.
        private ToolStripItem zrANvS8gn6 => tbShopping;
        private ToolStripItem mMtNGRX6ns => mnuServiceUserLizenz;

        // The logic parts' names for the window's state.
        private Product eVmNdWSgnk => pd;
        private Lisense op5NbWsinf => objLicense;
        private string ih8NiC383X { get => strnplpath; set => strnplpath = value; }
        private NotesSession i1QRYaE53t { get => session; set => session = value; }
        private NotesDatabase BKCRMLoOHc { get => nersole_strNsfPath; set => nersole_strNsfPath = value; }
        private NotesDXLExporter O4VRysiCYf { get => nse; set => nse = value; }
        private SQLData OqgRQXB6pE { get => objSQLData; set => objSQLData = value; }
        private List<NSSMTPCN> A6nROTPl7s { get => mailoutsettings; set => mailoutsettings = value; }
        private AlertForm SqFRCx9LJ0 { get => objFrm; set => objFrm = value; }
        private IProgressCallback BsGRze9M60 { get => callbak; set => callbak = value; }
        private List<sourceFileList> aJvRExp5gx { get => sourceFilelist; set => sourceFilelist = value; }
        private sourceFileList iFxRTYeJIU { get => sSorceFile; set => sSorceFile = value; }
        private List<clsFolderList> rHlN9CT3eU { get => _TremoveFolderList; set => _TremoveFolderList = value; }
        private clsFolderList s9eNluNlN1 { get => FloderInfo; set => FloderInfo = value; }
        private List<clsMessageHeader> LwCR4L7a8R { get => lstMessageHeaderList; set => lstMessageHeaderList = value; }
        private List<MapiMessage> dv2RvvVd8v { get => mList; set => mList = value; }
        private List<MailLinkList> YXiRJ4J2ql { get => _FilterMailLinkList; set => _FilterMailLinkList = value; }
        private MailLinkList AuiRWCrawb { get => FilterMailLinkList; set => FilterMailLinkList = value; }
        private NsfToPstConversion.NSFMessageConverter WxMRtFgKaW;
        private NsfToPstConversion.NSFMessageConverter nsfReader => WxMRtFgKaW;
        private string BEONUYsVeM { get => EDBTempPath; set => EDBTempPath = value; }
        private string tempFolder => EDBTempPath;
        private string I1ZNpKrNqG => strPd_KEY;
        private string p7EN7c2w4S => strConfigValue1;
        private string b2yR1mJqjB = "";
        private bool wYhNKQnqQL;
        private string qwXRmQPInT;

        /// <summary>
        /// Set by the login dialogs once they are connected.
        /// </summary>
        public bool EFFNFVuklE;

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

        private void IX4lFdaTuj() => listobjectview();
        private void n63laJXCyJ() => setupLicenseFile();
        private void JenlQAs8qp() => VerifiedID();
        private void EsklcgZ9ME(FastObjectListView list) => listview_autoresizelistview(list);
        private void populateTree(sourceFileList obj, TreeNode n) => GetDominoFolder(obj, n);
        private TreeNode AddNodes(TreeNode tree, string path, char pathSeparator, clsFolderList folder) => AddPathToTree(tree, path, pathSeparator, folder);
        private void clearMessageListView() => ClearListView();
        private void ApplyLicenseState() => Update_TreeSignerToolBar();
        private void ShowEvaluationDialog() => ShowEvaluationLeft();
        private void MkqRlCSHIL(clsMessageHeader header) => ShowMessagePreview(header);
        private void btnAddFiles_Click(object sender, EventArgs e) => btnLoad_Click(sender, e);
        private void ExportMailFromView(string view) => UpdateFolderTable(view);
        private void ExportToRFC822Default(string view) => LoadFolderMails(view);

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
            dbyVKsuJDpWNFsLNlW.TtJ0NI70WfA5YsktEX about = new dbyVKsuJDpWNFsLNlW.TtJ0NI70WfA5YsktEX();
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
                PopulateTreeView2(dialog.SelectedPath, EoDNCaCkHQ.Nodes.Add(dialog.SelectedPath, dialog.SelectedPath, 0, 0));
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
                bckProcessPST.RunWorkerCompleted += (s, a) => wYhNKQnqQL = false;
            }
            if (string.IsNullOrEmpty(b2yR1mJqjB) || bckProcessPST.IsBusy)
            {
                return;
            }
            SqFRCx9LJ0 = new AlertForm();
            SqFRCx9LJ0.Canceled += (s, a) => wYhNKQnqQL = true;
            wYhNKQnqQL = false;
            SqFRCx9LJ0.Show(this);
            bckProcessPST.RunWorkerAsync();
        }
    }
}
