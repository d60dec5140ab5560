using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Collections;
using System.Collections.Generic;
using SevenZip;
using MRG.Controls.UI;
using System.Management;

namespace braroNix
{
    public partial class ExportData : Form
    {
        #region ----Declaration--
        /// <summary>
        /// These properties pass straight through to their backing fields with no checks, so
        /// callers may assign null and readers must allow for it.
        /// </summary>
        public TreeView treeView { get { return _treeView; } set { _treeView = value; } }
        public string SoftwareAs { get { return evP5rZIqLG; } set { evP5rZIqLG = value; } }
        public string DestinationStoreName { get { return _destinationStoreName; } set { _destinationStoreName = value; } }
        public string SourceOSTPath { get { return _sourceOSTPath; } set { _sourceOSTPath = value; } }
        public List<clsFolderList> FolderList { get { return _folderList; } set { _folderList = value; } }
        public Product pd { get { return _pd; } set { _pd = value; } }
        public List<string> LstSpecialCharaters { get { return _lstSpecialCharaters; } set { _lstSpecialCharaters = value; } }
        public string tempPath { get { return _tempPath; } set { _tempPath = value; } }
        public List<NSSMTPCN> nscnList { get { return _nscnList; } set { _nscnList = value; } }
        public SQLData sqldata { get { return _sqldata; } set { _sqldata = value; } }
        public SevenZipExtractor zipfile { get { return _zipfile; } set { _zipfile = value; } }
        public List<sourceFileList> sourceFileListData { get { return _sourceFileListData; } set { _sourceFileListData = value; } }
        #endregion
        /// <summary>
        /// Default field values are set first, then InitializeComponent runs, and the panel outline is
        /// applied last.
        /// </summary>
        public ExportData()
        {
            // Empty strings and new lists give the form a non-null starting state before
            // InitializeComponent runs.
            exportLocationPath = "";
            LqV5NCEFFR = "";
            messageHeaderList = new List<clsMessageHeader>();
            exportFormatKey = Utility.getSubString(60104);            
            _explist = new List<ExportDataOption>();
            pstStoreName = "";
            pstPathFilePath = "";
            Nodelist = new List<TreeNode>();
            extensionTypes = new Hashtable();
            J8x5LtdMtB = "";
            CIU5cJZaS3 = true;
            dialogTitle = Utility.getSubString(61704);
            InitializeComponent();            
            
            // The panel's region is built once, from its Width and Height at this point, with
            // corner arguments of 4. If the panel is resized later, the region keeps its old shape
            // until it is set again. This runs after InitializeComponent, so pnlExportoption must already exist
            // and be sized by then.
            // CreateRoundRectRgn is Gdi32, which only Windows has. The Region copies the native region,
            // whose handle is then deleted.
            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
            System.IntPtr hRgn = CreateRoundRectRgn(
                                                                                  0,
                                                                                  0,
                                                                                  pnlExportoption.Width,
                                                                                  pnlExportoption.Height,
                                                                                  4,
                                                                                  4
                                                                                 );
            this.pnlExportoption.Region = System.Drawing.Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
            }
        }
    }
}
