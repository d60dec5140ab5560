/*
 * Main form whose fields hold the mail connections, source lists, message header lists and
 * controls that its handlers share, plus a few helpers. The constructor sets string settings,
 * builds the controls, then sets TLS protocols and adds a certificate check for the whole process.
 * VerifiedID runs the license check on a worker thread and hands UI work back to the form thread,
 * which enables or disables two toolbar items and can open the evaluation dialog. listobjectview
 * connects two header-list columns to image getters that choose an icon for each row. Two string
 * helpers unpack a length-prefixed gzip payload and decrypt an AES payload.
 */
using Domino;
using Microsoft.Exchange.WebServices.Data;
using MRG.Controls.UI;
using BrightIdeasSoftware;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using zxcrquaSc4ppjABKML;
using Font = System.Drawing.Font;

namespace braroNix
{
    public partial class braroNix : Form
    {
        private SQLData objSQLData;

        private List<NSSMTPCN> mailoutsettings;

        private AlertForm objFrm;

        private string NotesPath = "";

        private NotesDXLExporter dxlExporter;

        private string strPd_KEY;

        /// <summary>
        /// Static, like userpath and configpath below, so the value is shared by every instance of
        /// the form rather than held per window.
        /// </summary>
        private static string IDPath;

        private static string userpath;

        private static string configpath;

        public bool extactBodyByDXL = false;

        private string NotesIniPath;

        private string OfficePath = "";

        private sourceFileList selectedSourceFile;

        private string msNotesIDPath;

        private List<Mime> mimelist = new List<Mime>();

        private List<clsMessageHeader> MessageHeaderList = new List<clsMessageHeader>();

        private List<sourceFileList> sourceFilelist;

        private List<MapiMessage> mList = new List<MapiMessage>();

        private List<clsMessageHeader> lstMessageHeaderList;

        private List<FolderList> _FilterFolderNameList = new List<FolderList>();

        private NotesDatabase notesDatabase;

        private NotesSession session;

        private NsfToPstConversion.NSFMessageConverter mmcalem;

        private List<MailLinkList> _FilterMailLinkList = new List<MailLinkList>();

        private FolderList FilterMainFolder;

        private MailLinkList FilterMailLinkList;

        private IProgressCallback progressCallback;

        private PersonalStorage spst;

        private List<clsFolderList> folderList = new List<clsFolderList>();

        public List<clsMessageHeader> tempMessageHeaderList = new List<clsMessageHeader>();

        private clsFolderList selectedFolder;

        private static string gstrSkipString;

        private static string Password1;

        private bool FlagOutlookPath;

        /// <summary>
        /// Compared in VerifiedID_DoWork to decide whether the evaluation dialog opens; the
        /// constructor and the licensed branch both set it to the value that triggers the dialog.
        /// </summary>
        private string strnplpath;

        private string strConfigValue1;

        private string strConfigValue2;

        /// <summary>
        /// Public and static; VerifiedID_DoWork uses it as the start of the window title.
        /// </summary>
        public static string PdName;

        private Lisense objLicense = new Lisense();

        private Product pd = new Product();

        private bool fromdate = false;

        private bool todate = false;

        private bool InitialNote = false;

        private string lnkDate = "";

        public string tempFolder;

        private int MSOfficeVersion = 2003;

        private List<ExMailBoxFolderTreeClass> MailboxFolderTree = new List<ExMailBoxFolderTreeClass>();

        private List<ExMailBoxDetailsClass> THIEmailBoxDetails = new List<ExMailBoxDetailsClass>();

        private List<ExMailHeaderClass> TempHeaderList = new List<ExMailHeaderClass>();

        private ImageList smallImageList = new ImageList();

        private ImageList largeImageList = new ImageList();

        private IconListManager fileIconList;

        private string exTempUniqueid = "";

        /// <summary>
        /// Static with no initializer, so it stays null until some code assigns a list.
        /// </summary>
        private static List<ExMailBoxTableList> Ex_allTableList;

        private List<ExMailBoxTableColumnList> Ex_MbTableColList = new List<ExMailBoxTableColumnList>();

        private Hashtable dicrtf = new Hashtable();

        /// <summary>
        /// Static and null until assigned, unlike the instance Hashtable dicrtf above, which starts
        /// empty.
        /// </summary>
        private static Hashtable _headerimageList;

        private List<ExMailHeaderClass> DisplayHeaderList;

        private List<ExSetColumnNameWithIndex> lstMapiColName;

        private BackgroundWorker bckProcessPST;

        private IContainer components;

        private MenuStrip menuStrip1;

        private ToolStrip tlStrip;

        private StatusStrip statusStrip1;

        private SplitContainer splitContainer;

        private SplitContainer splitContainer2;

        private ToolStripMenuItem fileToolStripMenuItem;

        private ToolStripMenuItem helpToolStripMenuItem;

        private TreeView tmailTV;

        private FastObjectListView fasthdrlist;

        /// <summary>
        /// Not a separate field: every read returns olvColumn2, so setting ImageKey or ImageGetter
        /// through colFrom changes that designer column.
        /// </summary>
        private OLVColumn colFrom => olvColumn2;

        private OLVColumn colTo;

        private OLVColumn colCC;

        private OLVColumn colDate;

        private OLVColumn colSubject;

        /// <summary>
        /// Reads through to the designer column notizen in the same way.
        /// </summary>
        private OLVColumn colAttachment => notizen;

        private ToolStripButton tlLoz;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripButton tlImap;

        private ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Alias of zrANvS8gn6; VerifiedID_DoWork toggles Enabled through this name.
        /// </summary>
        private ToolStripItem btnOfficeToPST => zrANvS8gn6;

        private ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// Alias of mMtNGRX6ns, toggled together with btnOfficeToPST.
        /// </summary>
        private ToolStripItem tlNSF => mMtNGRX6ns;

        private ToolStripSeparator toolStripSeparator9;

        private ToolStripButton exchange;

        private ToolStripMenuItem loadLOZTOCloudToolStripMenuItem;

        private ToolStripMenuItem loadIMAPToCloudToolStripMenuItem;

        private ToolStripMenuItem loadOffice365ToCloudToolStripMenuItem;

        private ToolStripMenuItem loadNotesNSFToCloudToolStripMenuItem;

        private ToolStripMenuItem loaExchangeToCloudToolStripMenuItem;

        private ToolStripMenuItem loadOfficeToCloudToolStripMenuItem;

        private ToolStripStatusLabel timeLable;

        private ImageList imageList1;

        private ToolStripProgressBar progressBar1;

        private ToolStripMenuItem loadCloudEndpointToCloudToolStripMenuItem;

        private ToolStripButton ConvertDominoToEML;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripMenuItem AboutToolStripMenuItem;

        private ToolStripMenuItem UpdateToolStripMenuItem;

        private PictureBox pictureBox2;

        private ImageList imageList3;

        private ListView lvAttInfo;

        private Panel panel2;

        private TextBox txtCCList;

        private TextBox txtToList;

        private Label label5;

        private Label label3;

        private Panel panel3;

        private Label label7;

        private Label label6;

        private TextBox txtDate;

        private Label label4;

        private TextBox txtFrom;

        private TextBox txtSubject;

        private WebBrowser webBrowser1;

        private ToolStripButton ConvertMailtoPDF;

        private ToolStripSeparator toolStripSeparator4;

        // The open dialog starts with "create default folders" ticked.
        private bool showpredefineFolderList = true;

        private string sGetServerName;

        private IEWSClient _client;

        private ImapClient imapcl;

        private string defuser;

        /// <summary>
        /// This property and the ones below only read and write their backing fields, with no
        /// checks or change notification.
        /// </summary>
        public bool showpredefineFolder
        {
            get
            {
                return this.showpredefineFolderList;
            }
            set
            {
                this.showpredefineFolderList = value;
            }
        }

        public string DominoServer
        {
            get
            {
                return this.sGetServerName;
            }
            set
            {
                this.sGetServerName = value;
            }
        }

        public IEWSClient exchange_client
        {
            get
            {
                return this._client;
            }
            set
            {
                this._client = value;
            }
        }

        public ImapClient imap_client
        {
            get
            {
                return this.imapcl;
            }
            set
            {
                this.imapcl = value;
            }
        }

        public string usertype
        {
            get
            {
                return this.defuser;
            }
            set
            {
                this.defuser = value;
            }
        }

        /// <summary>
        /// Null until a caller sets MailBoxList.
        /// </summary>
        private List<string> _MailBoxList;

        public List<string> MailBoxList
        {
            get
            {
                return this._MailBoxList;
            }
            set
            {
                this._MailBoxList = value;
            }
        }

        private string _defaultusername;

        public string defaultusername
        {
            get
            {
                return this._defaultusername;
            }
            set
            {
                this._defaultusername = value;
            }
        }

        private ExchangeService _exservices;

        public ExchangeService exservices
        {
            get
            {
                return this._exservices;
            }
            set
            {
                this._exservices = value;
            }
        }

        /// <summary>
        /// A pointer is 8 bytes in a 64-bit process and 4 in a 32-bit one, so this reports the
        /// process bitness, not the operating system's.
        /// </summary>
        private static bool Is64BitProcess
        {
            get
            {
                return IntPtr.Size == 8;
            }
        }

        /// <summary>
        /// Fields are given their values before InitializeComponent, so any designer code that
        /// reads them sees these values rather than defaults.
        /// </summary>
        public braroNix()
        {
            NotesPath = "";
            strPd_KEY = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(4890);
            NotesIniPath = "";
            msNotesIDPath = "";
            OfficePath = "";
            strnplpath = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(550);
            strConfigValue1 = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(4900);
            strConfigValue2 = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(4930);
            // Runs outside the try block, so an error while building the controls still propagates
            // to the caller instead of being swallowed.
            InitializeComponent();
            // Any exception in this block is swallowed so the form still opens; if the first step
            // throws, exTempUniqueid stays empty and no certificate callback is added.
            try
            {
                // Path.GetTempPath returns the user's temp folder with a trailing separator.
                exTempUniqueid = System.IO.Path.GetTempPath();
                // Replaces the process-wide protocol set, so every later ServicePointManager
                // connection in the program may negotiate TLS 1.0, 1.1 or 1.2.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                Run();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public and free of side effects on the form, but each call adds one more copy of the
        /// certificate callback.
        /// </summary>
        public void Run()
        {
            // Delegate.Combine keeps any callback already registered and appends this one; with a
            // multicast delegate that returns bool, the value of the last delegate invoked is the
            // one used.
            ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(ValidateServerCertificate));
        }

        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when the platform found no policy errors; a name
            // mismatch, an untrusted chain or a missing certificate makes the connection fail.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Gives each column a default ImageKey, then an ImageGetter that the list view calls per
        /// row to override it.
        /// </summary>
        private void listobjectview()
        {
            colAttachment.ImageKey = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(4980);
            colFrom.ImageKey = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5004);
            colAttachment.ImageGetter = new ImageGetterDelegate(this.GetAttachmentImage);
            colFrom.ImageGetter = new ImageGetterDelegate(this.GetMessageTypeImage);
        }

        /// <summary>
        /// Returns an image key string when the row should show the attachment icon, otherwise the
        /// integer -1.
        /// </summary>
        private object GetAttachmentImage(object rowObject)
        {
            try
            {
                if (rowObject != null)
                {
                    // A row of another type makes this cast throw InvalidCastException, which the
                    // catch turns into -1.
                    clsMessageHeader _clsMessageHeader = (clsMessageHeader)rowObject;
                    if (_clsMessageHeader != null)
                    {
                        // Any szATTSTAT other than the one compared value, including null, yields
                        // the attachment icon; only an exact match yields -1.
                        if (!(_clsMessageHeader.szATTSTAT == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5016)))
                        {
                            return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(4980);
                        }
                        return -1;
                    }
                    return -1;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Tests szTYPE for substrings group by group and returns the first group's key; a type
        /// containing substrings from two groups gets the earlier group's icon, so the order of the
        /// tests decides the icon.
        /// </summary>
        private object GetMessageTypeImage(object rowObject)
        {
            try
            {
                if (rowObject != null)
                {
                    clsMessageHeader _clsMessageHeader = (clsMessageHeader)rowObject;
                    if (_clsMessageHeader != null)
                    {
                        // A null szTYPE throws NullReferenceException here, so such rows fall to
                        // the catch and get -1 rather than the default key.
                        if (_clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5030)) || _clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5064)))
                        {
                            return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5098);
                        }
                        if (_clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5108)) || _clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5134)) || _clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5160)) || _clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5188)))
                        {
                            return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5216);
                        }
                        if (_clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5226)) || _clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5246)))
                        {
                            return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5266);
                        }
                        if (_clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5278)) || _clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5310)))
                        {
                            return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5342);
                        }
                        // This group returns the same key that listobjectview sets as colFrom's
                        // default ImageKey.
                        if (_clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(790)) || _clsMessageHeader.szTYPE.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(810)))
                        {
                            return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5004);
                        }
                        // Fallback key for a non-null header whose type matches none of the
                        // groups.
                        return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5352);
                    }
                    return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5352);
                }
                // Only a null row gets -1 here; the default key is not used for it.
                return -1;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Fire-and-forget: no RunWorkerCompleted handler is attached, so an exception thrown in
        /// DoWork is captured by BackgroundWorker and never reported.
        /// </summary>
        private void VerifiedID()
        {
            BackgroundWorker _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.DoWork += new DoWorkEventHandler(VerifiedID_DoWork);
            _backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// DoWork runs on a thread-pool thread, so once the form's handle exists InvokeRequired is
        /// true and the work goes through the two Invoke calls; the inline branches run only when
        /// InvokeRequired is false.
        /// </summary>
        private void VerifiedID_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke blocks this worker until ApplyLicenseState has run on the form's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ApplyLicenseState));
            }
            else if (IsEvaluationVersion())
            {
                try
                {
                    // Evaluation path: sets strnplpath to a value that is not the trigger value,
                    // so the dialog check below stays false.
                    strnplpath = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5368);
                    this.Text = braroNix.PdName + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5380);
                    // Both toolbar items are switched off for the evaluation case and back on in
                    // the other branch.
                    tlNSF.Enabled = false;
                    btnOfficeToPST.Enabled = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.pd.pd_title);
                }
            }
            else
            {
                try
                {
                    strnplpath = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(550);
                    this.Text = braroNix.PdName + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5424);
                    tlNSF.Enabled = true;
                    btnOfficeToPST.Enabled = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.pd.pd_title);
                }
            }
            // Second hand-off to the UI thread; return skips the inline dialog code below, which
            // would otherwise run on the worker thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ShowEvaluationDialog));
                return;
            }
            // The dialog opens only when strnplpath holds the trigger value, which happens on the
            // licensed branch or when it still holds its constructor value.
            if (strnplpath == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(550))
            {
                EvaluationsDlg obj = new EvaluationsDlg();
                obj.Owner = this;
                obj.pd = this.pd;
                obj.StartPosition = FormStartPosition.CenterParent;
                // The handler is attached before ShowDialog, which blocks until the dialog closes,
                // so it is in place when FormClosed fires.
                obj.FormClosed += new FormClosedEventHandler(EvaluationDlg_FormClosed);
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Expects base64 text whose first four bytes give the uncompressed length and whose rest
        /// is a gzip stream.
        /// </summary>
        private string DecompressString(string compressedText)
        {
            byte[] bytes = System.Convert.FromBase64String(compressedText);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // BitConverter uses machine byte order, little-endian on usual Windows hardware:
                // leading bytes 0A 00 00 00 give a 10-byte output buffer.
                int @int = BitConverter.ToInt32(bytes, 0);
                // Copies only the gzip part, skipping the 4-byte prefix; the position must then be
                // reset to 0 so the decompressor reads from the start.
                memoryStream.Write(bytes, 4, bytes.Length - 4);
                byte[] array = new byte[@int];
                memoryStream.Position = 0L;
                using (GZipStream gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                {
                    int offset = 0;
                    // Read may return fewer bytes than asked, so it loops until the buffer is
                    // full; if the stream ends early, the remaining bytes stay zero and decode as
                    // NUL characters.
                    while (offset < array.Length)
                    {
                        int read = gZipStream.Read(array, offset, array.Length - offset);
                        if (read == 0)
                        {
                            break;
                        }
                        offset += read;
                    }
                }
                // The whole buffer is decoded, so a prefix larger than the real data leaves
                // trailing NUL characters in the result.
                return Encoding.UTF8.GetString(array);
            }
        }

        /// <summary>
        /// Decrypts base64 AES data with a key and IV both derived from a fixed passphrase and
        /// salt, returning the plaintext read as UTF-16.
        /// </summary>
        private static string DecryptString(string cipherText)
        {
            string text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5468);
            // A substring is replaced before decoding, because Convert.FromBase64String throws
            // FormatException on any character outside the base64 alphabet.
            cipherText = cipherText.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5530));
            byte[] buffer = System.Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            {
                // Rfc2898DeriveBytes is PBKDF2; with this constructor it uses 1000 iterations of
                // HMAC-SHA1.
                Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(text, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"));
                // 32 bytes give AES-256; the IV is the next 16 bytes of the same derived stream,
                // so both change together when the passphrase or salt changes.
                aes.Key = rfc2898DeriveBytes.GetBytes(32);
                aes.IV = rfc2898DeriveBytes.GetBytes(16);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // In write mode, ciphertext written here is decrypted into memoryStream;
                    // Aes.Create defaults to CBC with PKCS7 padding.
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(buffer, 0, buffer.Length);
                        // Close flushes the final block and strips the padding; a wrong key or
                        // damaged input usually throws CryptographicException here.
                        cryptoStream.Close();
                    }
                    // Encoding.Unicode is UTF-16 little-endian, so the plaintext must have been
                    // encoded that way before encryption.
                    cipherText = Encoding.Unicode.GetString(memoryStream.ToArray());
                }
            }
            return cipherText;
        }
    }
}
