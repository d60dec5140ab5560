// ExportData's own designer DGEgGCguRU (missing from the recovered source; ExportData.cs's
// InitializeComponent builds another program's dialog) with the fields the other parts use, and the
// joins of the export engine's names (ExportData.6.cs) to the names of ExportData.2-5/7/8.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Mbox;
using SevenZip;

namespace braroNix
{
    public partial class ExportData : Form
    {
        #region ----Fields--
        private TreeView Jkg5hqCo4C;
        private string evP5rZIqLG;
        private string KWX5sueG1K;
        private string Ske522xaHU;
        private List<clsFolderList> ITO5BbrQDm;
        private Product stX5S3f1Tw;
        private List<string> xVS5nvr6tX;
        private string O6i5jFLqEK;
        private List<NSSMTPCN> CK15uIRFA6;
        private SQLData O8n5QnuVM2;
        private SevenZipExtractor cxW5OlEs7P;
        private List<sourceFileList> fHV5CdQeMf;

        private string vFd59fmLje;
        private string LqV5NCEFFR;
        private List<clsMessageHeader> Fnn57GvQKd;
        private string xJJ5b8b7J8;
        private List<ExportDataOption> tJB5FBnbwI;
        private string yyM5gEpaOd;
        private string yfI5Px6P6P;
        private List<TreeNode> QtM555AWYm;
        private Hashtable RBo5fl3qCR;
        private string J8x5LtdMtB;
        private bool CIU5cJZaS3;
        private string TmX5wwS6W3;
        private PersonalStorage pJe5RlBUZk;
        private FolderInfo tHv5l5yQKs;
        private int O8Z58QMlOm;
        private bool cxv5Z8lNIA;
        private bool oup5I7WH4A;
        private Hashtable DefineCommonFolder = new Hashtable();
        private string select_rooth;
        private bool isFirstTreeLoad = true;

        // The engine's state (ExportData.6.cs).
        private const string MAPMailDTOPST = "pst";
        private const string MBOXRD = "mbox";
        // The engine's plain format name, set by the format choice below (the hidden keys of
        // xJJ5b8b7J8 can never equal it).
        private string exportToType = MAPMailDTOPST;
        // The full-edition marker (#5368, as ExportData.4.cs:313 tests); SoftwareAs holds the
        // evaluation marker here, so the trial caps apply.
        private string premium = Lng.Get(5368);
        private string ipmContact = "ipm.contact";
        private string ipmNote = "ipm.note";
        private string ipmAppointment = "ipm.appointment";
        private string ipmTask = "ipm.task";
        private savingLogProgress status;
        private List<savingLogProgress> mailCount;
        private NsfToPstConversion.NSFMessageConverter dominoLink;
        private sourceFileList selectedNDSFfile;
        private bool removeDuplicateMail;
        private MboxrdStorageWriter storageWriter;
        private string currentNotesFolderPath;
        private string lastExportLocation;
        #endregion

        #region ----Joins: engine names to the other parts' names--
        private string exportLocationPath => vFd59fmLje;
        private string pstPathFilePath => yfI5Px6P6P;
        private bool isStopped => cxv5Z8lNIA;
        private FolderInfo currentPSTFolder => tHv5l5yQKs;
        private List<TreeNode> Nodelist => QtM555AWYm;
        private List<ExportDataOption> _explist => tJB5FBnbwI;
        private Paravit.ObjectListView exportoption => FeEPYyarTi;
        private CheckBox ckh_maximize_file_size => gsuPO3hqFY;
        private Button JkrPMbnETo => btn_export;
        private Paravit.FastObjectListView wc5P1s4ZrM => olv_export_response;
        private ProgressBar GsgPGyJeiQ => progressBar_export;
        private Label K1XPA7O4BK => lbl_progress_status;
        private ComboBox donPQLrtjy => comboBox1;
        private GroupBox R3ePxbxW9f => mnu_import;
        private GroupBox ayR56u80ff => btn_save_release_note;
        private Button btnbrows => cmd_save_location_path;

        private void CallExportMethod(object sender, DoWorkEventArgs e) { backgroundWorker_Export_DoWork(sender, e); }
        private void CreatePSTOutGlook(string PSTFileName1, string PSTFileName_new) { initPST(PSTFileName1, PSTFileName_new); }
        private string CreatePSTFolder(string currentFolder, string containerClassName) { return MapFolder(currentFolder, containerClassName); }
        private string SetCurrentPSTFolder(string CategoryName) { return CreateCategoryFolder(CategoryName); }
        private void ClosePSTFile() { DisposePST(); }
        private long GetFileSize(string itemsize) { return getitemsize(itemsize); }
        private bool isFolderchk(string foldername) { return isfolderchequed(foldername); }
        private string xMailresolver(string destpath, string DesfileName) { return JoinDesinationFileName(destpath, DesfileName); }

        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr XwggEPvaTy(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion

        /// <summary>
        /// Makes a Notes folder path ("Inbox\Sub") usable as a relative directory path: characters
        /// a file name cannot hold are dropped, the backslashes stay as the nesting.
        /// </summary>
        private string finalReturnPath_EMLD_to_MSG_EML(string folderPath)
        {
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                if (c != '\\')
                {
                    folderPath = folderPath.Replace(c.ToString(), "");
                }
            }
            return folderPath;
        }

        /// <summary>
        /// The folder tree is the main window's (treeView), so browsing loads nothing here.
        /// </summary>
        private void btnbrows_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gives the engine its plain format name from the chosen format button's Tag.
        /// </summary>
        private void FormatChoice_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                exportToType = (string)rb.Tag;
            }
        }

        #region ----Controls--
        private Panel a4yPEXyywD;
        private Paravit.ObjectListView FeEPYyarTi;
        private Paravit.OLVColumn colExportOption;
        private Paravit.OLVColumn colExportDesc;
        private GroupBox mnu_import;
        private RadioButton FormatWithOptions;
        private RadioButton FormatOption2;
        private RadioButton FormatOption3;
        private RadioButton FormatOption4;
        private RadioButton FormatOption5;
        private RadioButton FormatOption6;
        private RadioButton FormatOption7;
        private RadioButton FormatOption8;
        private RadioButton FormatOption9;
        private RadioButton FormatOption10;
        private GroupBox U4mPCb2w1N;
        private CheckBox gsuPO3hqFY;
        private Label YmDPynJPEj;
        private ComboBox comboBox1;
        private Label CuVPXLgBjc;
        private GroupBox btn_save_release_note;
        private CheckBox ckh_advance_option;
        private CheckBox VBjPzcnPpQ;
        private LinkLabel p1nPW5vUM8;
        private Label lblOutput;
        private TextBox BENPV7EklP;
        private Button cmd_save_location_path;
        private ComboBox Cmbfolderdefine;
        private Paravit.FastObjectListView olv_export_response;
        private Paravit.OLVColumn colMailbox;
        private Paravit.OLVColumn colFolder;
        private Paravit.OLVColumn colLoaded;
        private Paravit.OLVColumn colSaved;
        private ProgressBar progressBar_export;
        private Label lbl_progress_status;
        private Label lbl_Read_Mail;
        private Label lbl_Progress_Percent;
        private Button btn_export;
        private Button MejPD8Bu7B;
        private Button btn_cancel;
        #endregion

        /// <summary>
        /// The dialog's designer: item types, output format, PST split, options, output folder,
        /// the per-folder log, progress, and Start / Stop / Close.
        /// </summary>
        private void DGEgGCguRU()
        {
            this.a4yPEXyywD = new Panel();
            this.FeEPYyarTi = new Paravit.ObjectListView();
            this.colExportOption = new Paravit.OLVColumn();
            this.colExportDesc = new Paravit.OLVColumn();
            this.mnu_import = new GroupBox();
            this.FormatWithOptions = new RadioButton();
            this.FormatOption2 = new RadioButton();
            this.FormatOption3 = new RadioButton();
            this.FormatOption4 = new RadioButton();
            this.FormatOption5 = new RadioButton();
            this.FormatOption6 = new RadioButton();
            this.FormatOption7 = new RadioButton();
            this.FormatOption8 = new RadioButton();
            this.FormatOption9 = new RadioButton();
            this.FormatOption10 = new RadioButton();
            this.U4mPCb2w1N = new GroupBox();
            this.gsuPO3hqFY = new CheckBox();
            this.YmDPynJPEj = new Label();
            this.comboBox1 = new ComboBox();
            this.CuVPXLgBjc = new Label();
            this.btn_save_release_note = new GroupBox();
            this.ckh_advance_option = new CheckBox();
            this.VBjPzcnPpQ = new CheckBox();
            this.p1nPW5vUM8 = new LinkLabel();
            this.lblOutput = new Label();
            this.BENPV7EklP = new TextBox();
            this.cmd_save_location_path = new Button();
            this.Cmbfolderdefine = new ComboBox();
            this.olv_export_response = new Paravit.FastObjectListView();
            this.colMailbox = new Paravit.OLVColumn();
            this.colFolder = new Paravit.OLVColumn();
            this.colLoaded = new Paravit.OLVColumn();
            this.colSaved = new Paravit.OLVColumn();
            this.progressBar_export = new ProgressBar();
            this.lbl_progress_status = new Label();
            this.lbl_Read_Mail = new Label();
            this.lbl_Progress_Percent = new Label();
            this.btn_export = new Button();
            this.MejPD8Bu7B = new Button();
            this.btn_cancel = new Button();
            this.a4yPEXyywD.SuspendLayout();
            this.mnu_import.SuspendLayout();
            this.U4mPCb2w1N.SuspendLayout();
            this.btn_save_release_note.SuspendLayout();
            this.SuspendLayout();
            // 
            // FeEPYyarTi: item types (ExportDataOption rows), one checked at a time
            // 
            this.colExportOption.AspectName = "ExportOption";
            this.colExportOption.Text = "Item";
            this.colExportOption.Width = 90;
            this.colExportDesc.AspectName = "ExportDesc";
            this.colExportDesc.Text = "Description";
            this.colExportDesc.Width = 200;
            this.FeEPYyarTi.AllColumns.Add(this.colExportOption);
            this.FeEPYyarTi.AllColumns.Add(this.colExportDesc);
            this.FeEPYyarTi.Columns.AddRange(new ColumnHeader[] { this.colExportOption, this.colExportDesc });
            this.FeEPYyarTi.CheckBoxes = true;
            this.FeEPYyarTi.CheckedAspectName = "exportcheck";
            this.FeEPYyarTi.FullRowSelect = true;
            this.FeEPYyarTi.HideSelection = false;
            this.FeEPYyarTi.Location = new Point(8, 8);
            this.FeEPYyarTi.Name = "FeEPYyarTi";
            this.FeEPYyarTi.Size = new Size(310, 230);
            this.FeEPYyarTi.UseCompatibleStateImageBehavior = false;
            this.FeEPYyarTi.View = View.Details;
            this.FeEPYyarTi.ItemChecked += new ItemCheckedEventHandler(this.lstExportOptionList_ItemChecked);
            // 
            // mnu_import: output format; each button's Tag is the engine's format name
            // 
            RadioButton[] formats = { this.FormatWithOptions, this.FormatOption2, this.FormatOption3, this.FormatOption4, this.FormatOption5, this.FormatOption6, this.FormatOption7, this.FormatOption8, this.FormatOption9, this.FormatOption10 };
            string[] captions = { "PST", "MSG", "EML", "EMLX", "HTML", "MHTML", "PDF", "vCard", "iCal", "MBOX" };
            string[] names = { MAPMailDTOPST, "msg", "eml", "emlx", "html", "mhtml", "pdf", "vcard", "ical", MBOXRD };
            EventHandler[] handlers = { this.FormatWithOptions_CheckedChanged, this.FormatOption2_CheckedChanged, this.FormatOption3_CheckedChanged, this.FormatOption4_CheckedChanged, this.FormatOption5_CheckedChanged, this.FormatOption6_CheckedChanged, this.FormatOption7_CheckedChanged, this.FormatOption8_CheckedChanged, this.FormatOption9_CheckedChanged, this.FormatOption10_CheckedChanged };
            for (int i = 0; i < formats.Length; i++)
            {
                formats[i].Size = new Size(86, 20);
                formats[i].Location = new Point(10 + (i % 2) * 90, 20 + (i / 2) * 24);
                formats[i].Name = i == 0 ? "FormatWithOptions" : "FormatOption" + (i + 1);
                formats[i].Text = captions[i];
                formats[i].Tag = names[i];
                formats[i].CheckedChanged += new EventHandler(this.FormatChoice_CheckedChanged);
                formats[i].CheckedChanged += handlers[i];
                this.mnu_import.Controls.Add(formats[i]);
            }
            this.FormatWithOptions.Checked = true;
            this.FormatOption10.Click += new EventHandler(this.button1_Click);
            this.mnu_import.Location = new Point(328, 8);
            this.mnu_import.Name = "mnu_import";
            this.mnu_import.Size = new Size(190, 146);
            this.mnu_import.Text = "Output format";
            // 
            // U4mPCb2w1N: PST only, split by size
            // 
            this.gsuPO3hqFY.AutoSize = true;
            this.gsuPO3hqFY.Location = new Point(10, 20);
            this.gsuPO3hqFY.Name = "gsuPO3hqFY";
            this.gsuPO3hqFY.Text = "Split PST";
            this.gsuPO3hqFY.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            this.YmDPynJPEj.AutoSize = true;
            this.YmDPynJPEj.Enabled = false;
            this.YmDPynJPEj.Location = new Point(10, 50);
            this.YmDPynJPEj.Name = "YmDPynJPEj";
            this.YmDPynJPEj.Text = "Size";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.Items.AddRange(new object[] { "100 MB", "200 MB", "500 MB", "1 GB", "2 GB", "3 GB", "4 GB", "5 GB", "6 GB", "7 GB", "8 GB", "9 GB", "10 GB", "15 GB" });
            this.comboBox1.Location = new Point(50, 46);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(80, 21);
            this.comboBox1.SelectedIndex = 3;
            this.CuVPXLgBjc.AutoSize = true;
            this.CuVPXLgBjc.Enabled = false;
            this.CuVPXLgBjc.Location = new Point(136, 50);
            this.CuVPXLgBjc.Name = "CuVPXLgBjc";
            this.CuVPXLgBjc.Text = "a file";
            this.U4mPCb2w1N.Controls.Add(this.gsuPO3hqFY);
            this.U4mPCb2w1N.Controls.Add(this.YmDPynJPEj);
            this.U4mPCb2w1N.Controls.Add(this.comboBox1);
            this.U4mPCb2w1N.Controls.Add(this.CuVPXLgBjc);
            this.U4mPCb2w1N.Location = new Point(528, 8);
            this.U4mPCb2w1N.Name = "U4mPCb2w1N";
            this.U4mPCb2w1N.Size = new Size(180, 80);
            this.U4mPCb2w1N.Text = "PST";
            // 
            // btn_save_release_note: duplicates and the CN->SMTP link
            // 
            this.ckh_advance_option.AutoSize = true;
            this.ckh_advance_option.Location = new Point(10, 20);
            this.ckh_advance_option.Name = "ckh_advance_option";
            this.ckh_advance_option.Text = "Remove duplicate mails";
            this.VBjPzcnPpQ.AutoSize = true;
            this.VBjPzcnPpQ.Location = new Point(10, 46);
            this.VBjPzcnPpQ.Name = "VBjPzcnPpQ";
            this.VBjPzcnPpQ.Text = "CN -> SMTP";
            this.VBjPzcnPpQ.CheckedChanged += new EventHandler(this.chkUploadSMTP_CheckedChanged);
            this.p1nPW5vUM8.AutoSize = true;
            this.p1nPW5vUM8.Enabled = false;
            this.p1nPW5vUM8.Location = new Point(110, 48);
            this.p1nPW5vUM8.Name = "p1nPW5vUM8";
            this.p1nPW5vUM8.Text = "Mapping...";
            this.p1nPW5vUM8.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbl_SMTPFTP_LinkClicked);
            this.btn_save_release_note.Controls.Add(this.ckh_advance_option);
            this.btn_save_release_note.Controls.Add(this.VBjPzcnPpQ);
            this.btn_save_release_note.Controls.Add(this.p1nPW5vUM8);
            this.btn_save_release_note.Location = new Point(528, 94);
            this.btn_save_release_note.Name = "btn_save_release_note";
            this.btn_save_release_note.Size = new Size(180, 80);
            this.btn_save_release_note.Text = "Options";
            // 
            // output folder
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Location = new Point(328, 188);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Text = "Output folder";
            this.BENPV7EklP.Location = new Point(328, 208);
            this.BENPV7EklP.Name = "BENPV7EklP";
            this.BENPV7EklP.ReadOnly = true;
            this.BENPV7EklP.Size = new Size(340, 20);
            this.cmd_save_location_path.Location = new Point(674, 206);
            this.cmd_save_location_path.Name = "cmd_save_location_path";
            this.cmd_save_location_path.Size = new Size(34, 23);
            this.cmd_save_location_path.Text = "...";
            this.cmd_save_location_path.Click += new EventHandler(this.btnchooseexportpath_Click);
            // 
            // Cmbfolderdefine: set by ExportData_Load, read by nothing; not shown
            // 
            this.Cmbfolderdefine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmbfolderdefine.Items.AddRange(new object[] { "Inbox", "Sent", "Deleted Items", "Unspecified" });
            this.Cmbfolderdefine.Name = "Cmbfolderdefine";
            // 
            // a4yPEXyywD: the options panel
            // 
            this.a4yPEXyywD.BackColor = SystemColors.Window;
            this.a4yPEXyywD.Controls.Add(this.FeEPYyarTi);
            this.a4yPEXyywD.Controls.Add(this.mnu_import);
            this.a4yPEXyywD.Controls.Add(this.U4mPCb2w1N);
            this.a4yPEXyywD.Controls.Add(this.btn_save_release_note);
            this.a4yPEXyywD.Controls.Add(this.lblOutput);
            this.a4yPEXyywD.Controls.Add(this.BENPV7EklP);
            this.a4yPEXyywD.Controls.Add(this.cmd_save_location_path);
            this.a4yPEXyywD.Location = new Point(6, 6);
            this.a4yPEXyywD.Name = "a4yPEXyywD";
            this.a4yPEXyywD.Size = new Size(716, 246);
            this.a4yPEXyywD.Paint += new PaintEventHandler(this.pnlExportoption_Paint);
            // 
            // olv_export_response: one savingLogProgress row a folder
            // 
            this.colMailbox.AspectName = "mailbox_name";
            this.colMailbox.Text = "Mailbox";
            this.colMailbox.Width = 150;
            this.colFolder.AspectName = "folder_path";
            this.colFolder.Text = "Folder";
            this.colFolder.Width = 330;
            this.colLoaded.AspectName = "loaded_message_count";
            this.colLoaded.Text = "Items";
            this.colLoaded.Width = 100;
            this.colSaved.AspectName = "saved_message_count";
            this.colSaved.Text = "Saved";
            this.colSaved.Width = 100;
            this.olv_export_response.AllColumns.Add(this.colMailbox);
            this.olv_export_response.AllColumns.Add(this.colFolder);
            this.olv_export_response.AllColumns.Add(this.colLoaded);
            this.olv_export_response.AllColumns.Add(this.colSaved);
            this.olv_export_response.Columns.AddRange(new ColumnHeader[] { this.colMailbox, this.colFolder, this.colLoaded, this.colSaved });
            this.olv_export_response.FullRowSelect = true;
            this.olv_export_response.Location = new Point(6, 258);
            this.olv_export_response.Name = "olv_export_response";
            this.olv_export_response.Size = new Size(716, 200);
            this.olv_export_response.UseCompatibleStateImageBehavior = false;
            this.olv_export_response.View = View.Details;
            // 
            // progress
            // 
            this.lbl_Read_Mail.AutoEllipsis = true;
            this.lbl_Read_Mail.Location = new Point(6, 464);
            this.lbl_Read_Mail.Name = "lbl_Read_Mail";
            this.lbl_Read_Mail.Size = new Size(600, 18);
            this.lbl_Progress_Percent.Location = new Point(612, 464);
            this.lbl_Progress_Percent.Name = "lbl_Progress_Percent";
            this.lbl_Progress_Percent.Size = new Size(110, 18);
            this.progressBar_export.Location = new Point(6, 486);
            this.progressBar_export.Name = "progressBar_export";
            this.progressBar_export.Size = new Size(716, 18);
            this.lbl_progress_status.Location = new Point(6, 516);
            this.lbl_progress_status.Name = "lbl_progress_status";
            this.lbl_progress_status.Size = new Size(420, 18);
            // 
            // Start / Stop / Close (the captions are the ids btnstart_Click and btncancel_Click test)
            // 
            this.btn_export.Location = new Point(432, 512);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new Size(90, 26);
            this.btn_export.Text = Lng.Get(61636);
            this.btn_export.Click += new EventHandler(this.btnstart_Click);
            this.btn_export.EnabledChanged += delegate { this.MejPD8Bu7B.Enabled = !this.btn_export.Enabled; };
            this.MejPD8Bu7B.Enabled = false;
            this.MejPD8Bu7B.Location = new Point(532, 512);
            this.MejPD8Bu7B.Name = "MejPD8Bu7B";
            this.MejPD8Bu7B.Size = new Size(90, 26);
            this.MejPD8Bu7B.Text = Lng.Get(238);
            this.MejPD8Bu7B.Click += new EventHandler(this.btncancel_Click);
            this.btn_cancel.Location = new Point(632, 512);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(90, 26);
            this.btn_cancel.Text = Lng.Get(778);
            this.btn_cancel.Click += delegate { btnExisting_Click(); };
            // 
            // ExportData
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(728, 546);
            this.Controls.Add(this.a4yPEXyywD);
            this.Controls.Add(this.olv_export_response);
            this.Controls.Add(this.lbl_Read_Mail);
            this.Controls.Add(this.lbl_Progress_Percent);
            this.Controls.Add(this.progressBar_export);
            this.Controls.Add(this.lbl_progress_status);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.MejPD8Bu7B);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportData";
            this.Text = TmX5wwS6W3;
            this.Load += new EventHandler(this.ExportData_Load);
            this.a4yPEXyywD.ResumeLayout(false);
            this.a4yPEXyywD.PerformLayout();
            this.mnu_import.ResumeLayout(false);
            this.mnu_import.PerformLayout();
            this.U4mPCb2w1N.ResumeLayout(false);
            this.U4mPCb2w1N.PerformLayout();
            this.btn_save_release_note.ResumeLayout(false);
            this.btn_save_release_note.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
