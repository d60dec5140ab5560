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
        public TreeView treeView { get { return Jkg5hqCo4C; } set { Jkg5hqCo4C = value; } }
        public string SoftwareAs { get { return evP5rZIqLG; } set { evP5rZIqLG = value; } }
        public string DestinationStoreName { get { return KWX5sueG1K; } set { KWX5sueG1K = value; } }
        public string SourceOSTPath { get { return Ske522xaHU; } set { Ske522xaHU = value; } }
        public List<clsFolderList> FolderList { get { return ITO5BbrQDm; } set { ITO5BbrQDm = value; } }
        public Product pd { get { return stX5S3f1Tw; } set { stX5S3f1Tw = value; } }
        public List<string> LstSpecialCharaters { get { return xVS5nvr6tX; } set { xVS5nvr6tX = value; } }
        public string tempPath { get { return O6i5jFLqEK; } set { O6i5jFLqEK = value; } }
        public List<NSSMTPCN> nscnList { get { return CK15uIRFA6; } set { CK15uIRFA6 = value; } }
        public SQLData sqldata { get { return O8n5QnuVM2; } set { O8n5QnuVM2 = value; } }
        public SevenZipExtractor zipfile { get { return cxW5OlEs7P; } set { cxW5OlEs7P = value; } }
        public List<sourceFileList> sourceFileListData { get { return fHV5CdQeMf; } set { fHV5CdQeMf = value; } }
        #endregion
        /// <summary>
        /// Default field values are set first, then DGEgGCguRU runs, and the panel outline is
        /// applied last.
        /// </summary>
        public ExportData()
        {
            // Empty strings and new lists give the form a non-null starting state before
            // DGEgGCguRU runs.
            exportLocationPath = "";
            LqV5NCEFFR = "";
            Fnn57GvQKd = new List<clsMessageHeader>();
            xJJ5b8b7J8 = Utility.getSubString(60104);            
            _explist = new List<ExportDataOption>();
            yyM5gEpaOd = "";
            pstPathFilePath = "";
            Nodelist = new List<TreeNode>();
            RBo5fl3qCR = new Hashtable();
            J8x5LtdMtB = "";
            CIU5cJZaS3 = true;
            TmX5wwS6W3 = Utility.getSubString(61704);
            DGEgGCguRU();            
            
            // The panel's region is built once, from its Width and Height at this point, with
            // corner arguments of 4. If the panel is resized later, the region keeps its old shape
            // until it is set again. This runs after DGEgGCguRU, so a4yPEXyywD must already exist
            // and be sized by then.
            // XwggEPvaTy is Gdi32, which only Windows has. The Region copies the native region,
            // whose handle is then deleted.
            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
            System.IntPtr hRgn = XwggEPvaTy(
                                                                                  0,
                                                                                  0,
                                                                                  a4yPEXyywD.Width,
                                                                                  a4yPEXyywD.Height,
                                                                                  4,
                                                                                  4
                                                                                 );
            this.a4yPEXyywD.Region = System.Drawing.Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
            }
        }
    }
}
