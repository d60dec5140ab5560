// ExportData's designer InitializeComponent (ExportData.cs's InitializeComponent builds another
// program's dialog and is left out of the build) with the fields the other parts use.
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
        private TreeView _treeView;
        private string evP5rZIqLG;
        private string _destinationStoreName;
        private string _sourceOSTPath;
        private List<clsFolderList> _folderList;
        private Product _pd;
        private List<string> _lstSpecialCharaters;
        private string _tempPath;
        private List<NSSMTPCN> _nscnList;
        private SQLData _sqldata;
        private SevenZipExtractor _zipfile;
        private List<sourceFileList> _sourceFileListData;

        private string exportLocationPath;
        private string LqV5NCEFFR;
        private List<clsMessageHeader> messageHeaderList;
        private string exportFormatKey;
        private List<ExportDataOption> _explist;
        private string pstStoreName;
        private string pstPathFilePath;
        private List<TreeNode> Nodelist;
        private Hashtable extensionTypes;
        private string J8x5LtdMtB;
        private bool CIU5cJZaS3;
        private string dialogTitle;
        private PersonalStorage personalStorage;
        private FolderInfo currentPSTFolder;
        private int splitPSTNumber;
        private bool isStopped;
        private bool uploadSMTP;
        private Hashtable DefineCommonFolder = new Hashtable();
        private string select_rooth;
        private bool isFirstTreeLoad = true;

        // The engine's state (ExportData.ExportWorker.cs).
        private const string MAPMailDTOPST = "pst";
        private const string MBOXRD = "mbox";
        // The engine's plain format name, set by the format choice below (the hidden keys of
        // exportFormatKey can never equal it).
        private string exportToType = MAPMailDTOPST;
        // The full-edition marker (#5368, as the export's start in ExportData.PST.cs tests);
        // SoftwareAs holds the evaluation marker here, so the trial caps apply.
        private string premium = Lng.Get(5368);
        private string ipmContact = "ipm.contact";
        private string ipmNote = "ipm.note";
        private string ipmAppointment = "ipm.appointment";
        private string ipmTask = "ipm.task";
        private savingLogProgress status;
        private List<savingLogProgress> mailCount;
        private NsfToPstConversion.NSFMessageConverter dominoLink;
        private sourceFileList selectedNsfFile;
        private bool removeDuplicateMail;
        private MboxrdStorageWriter storageWriter;
        private string currentNotesFolderPath;
        private string lastExportLocation;
        #endregion

        #region ----Native--
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion

        /// <summary>
        /// Makes a Notes folder path ("Inbox\Sub") usable as a relative directory path: characters
        /// a file name cannot hold are dropped, the backslashes stay as the nesting.
        /// </summary>
        private string RemoveInvalidFileNameChars(string folderPath)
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
        private Panel pnlExportoption;
        private BrightIdeasSoftware.ObjectListView lstExportOptionList;
        private BrightIdeasSoftware.OLVColumn colExportOption;
        private BrightIdeasSoftware.OLVColumn colExportDesc;
        private GroupBox grpExportFormat;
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
        private GroupBox grpPSTSplit;
        private CheckBox ckh_maximize_file_size;
        private Label lblSplitSize;
        private ComboBox cmbSplitSize;
        private Label lblPerFile;
        private GroupBox grpOptions;
        private CheckBox ckh_advance_option;
        private CheckBox chkUploadSMTP;
        private LinkLabel lnkSMTPMapping;
        private Label lblOutput;
        private TextBox txtExportLocationPath;
        private Button cmd_save_location_path;
        private ComboBox Cmbfolderdefine;
        private BrightIdeasSoftware.FastObjectListView olv_export_response;
        private BrightIdeasSoftware.OLVColumn colMailbox;
        private BrightIdeasSoftware.OLVColumn colFolder;
        private BrightIdeasSoftware.OLVColumn colLoaded;
        private BrightIdeasSoftware.OLVColumn colSaved;
        private ProgressBar progressBar_export;
        private Label lbl_progress_status;
        private Label lbl_Read_Mail;
        private Label lbl_Progress_Percent;
        private Button btn_export;
        private Button btnStop;
        private Button btn_cancel;
        #endregion

        /// <summary>
        /// The dialog's designer: item types, output format, PST split, options, output folder,
        /// the per-folder log, progress, and Start / Stop / Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlExportoption = new Panel();
            this.lstExportOptionList = new BrightIdeasSoftware.ObjectListView();
            this.colExportOption = new BrightIdeasSoftware.OLVColumn();
            this.colExportDesc = new BrightIdeasSoftware.OLVColumn();
            this.grpExportFormat = new GroupBox();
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
            this.grpPSTSplit = new GroupBox();
            this.ckh_maximize_file_size = new CheckBox();
            this.lblSplitSize = new Label();
            this.cmbSplitSize = new ComboBox();
            this.lblPerFile = new Label();
            this.grpOptions = new GroupBox();
            this.ckh_advance_option = new CheckBox();
            this.chkUploadSMTP = new CheckBox();
            this.lnkSMTPMapping = new LinkLabel();
            this.lblOutput = new Label();
            this.txtExportLocationPath = new TextBox();
            this.cmd_save_location_path = new Button();
            this.Cmbfolderdefine = new ComboBox();
            this.olv_export_response = new BrightIdeasSoftware.FastObjectListView();
            this.colMailbox = new BrightIdeasSoftware.OLVColumn();
            this.colFolder = new BrightIdeasSoftware.OLVColumn();
            this.colLoaded = new BrightIdeasSoftware.OLVColumn();
            this.colSaved = new BrightIdeasSoftware.OLVColumn();
            this.progressBar_export = new ProgressBar();
            this.lbl_progress_status = new Label();
            this.lbl_Read_Mail = new Label();
            this.lbl_Progress_Percent = new Label();
            this.btn_export = new Button();
            this.btnStop = new Button();
            this.btn_cancel = new Button();
            this.pnlExportoption.SuspendLayout();
            this.grpExportFormat.SuspendLayout();
            this.grpPSTSplit.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstExportOptionList: item types (ExportDataOption rows), one checked at a time
            // 
            this.colExportOption.AspectName = "ExportOption";
            this.colExportOption.Text = "Item";
            this.colExportOption.Width = 90;
            this.colExportDesc.AspectName = "ExportDesc";
            this.colExportDesc.Text = "Description";
            this.colExportDesc.Width = 200;
            this.lstExportOptionList.AllColumns.Add(this.colExportOption);
            this.lstExportOptionList.AllColumns.Add(this.colExportDesc);
            this.lstExportOptionList.Columns.AddRange(new ColumnHeader[] { this.colExportOption, this.colExportDesc });
            this.lstExportOptionList.CheckBoxes = true;
            this.lstExportOptionList.CheckedAspectName = "exportcheck";
            this.lstExportOptionList.FullRowSelect = true;
            this.lstExportOptionList.HideSelection = false;
            this.lstExportOptionList.Location = new Point(8, 8);
            this.lstExportOptionList.Name = "lstExportOptionList";
            this.lstExportOptionList.Size = new Size(310, 230);
            this.lstExportOptionList.UseCompatibleStateImageBehavior = false;
            this.lstExportOptionList.View = View.Details;
            this.lstExportOptionList.ItemChecked += new ItemCheckedEventHandler(this.lstExportOptionList_ItemChecked);
            // 
            // grpExportFormat: output format; each button's Tag is the engine's format name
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
                this.grpExportFormat.Controls.Add(formats[i]);
            }
            this.FormatWithOptions.Checked = true;
            this.FormatOption10.Click += new EventHandler(this.FormatOption10_Click);
            this.grpExportFormat.Location = new Point(328, 8);
            this.grpExportFormat.Name = "grpExportFormat";
            this.grpExportFormat.Size = new Size(190, 146);
            this.grpExportFormat.Text = "Output format";
            // 
            // grpPSTSplit: PST only, split by size
            // 
            this.ckh_maximize_file_size.AutoSize = true;
            this.ckh_maximize_file_size.Location = new Point(10, 20);
            this.ckh_maximize_file_size.Name = "ckh_maximize_file_size";
            this.ckh_maximize_file_size.Text = "Split PST";
            this.ckh_maximize_file_size.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            this.lblSplitSize.AutoSize = true;
            this.lblSplitSize.Enabled = false;
            this.lblSplitSize.Location = new Point(10, 50);
            this.lblSplitSize.Name = "lblSplitSize";
            this.lblSplitSize.Text = "Size";
            this.cmbSplitSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSplitSize.Enabled = false;
            this.cmbSplitSize.Items.AddRange(new object[] { "100 MB", "200 MB", "500 MB", "1 GB", "2 GB", "3 GB", "4 GB", "5 GB", "6 GB", "7 GB", "8 GB", "9 GB", "10 GB", "15 GB" });
            this.cmbSplitSize.Location = new Point(50, 46);
            this.cmbSplitSize.Name = "cmbSplitSize";
            this.cmbSplitSize.Size = new Size(80, 21);
            this.cmbSplitSize.SelectedIndex = 3;
            this.lblPerFile.AutoSize = true;
            this.lblPerFile.Enabled = false;
            this.lblPerFile.Location = new Point(136, 50);
            this.lblPerFile.Name = "lblPerFile";
            this.lblPerFile.Text = "a file";
            this.grpPSTSplit.Controls.Add(this.ckh_maximize_file_size);
            this.grpPSTSplit.Controls.Add(this.lblSplitSize);
            this.grpPSTSplit.Controls.Add(this.cmbSplitSize);
            this.grpPSTSplit.Controls.Add(this.lblPerFile);
            this.grpPSTSplit.Location = new Point(528, 8);
            this.grpPSTSplit.Name = "grpPSTSplit";
            this.grpPSTSplit.Size = new Size(180, 80);
            this.grpPSTSplit.Text = "PST";
            // 
            // grpOptions: duplicates and the CN->SMTP link
            // 
            this.ckh_advance_option.AutoSize = true;
            this.ckh_advance_option.Location = new Point(10, 20);
            this.ckh_advance_option.Name = "ckh_advance_option";
            this.ckh_advance_option.Text = "Remove duplicate mails";
            this.chkUploadSMTP.AutoSize = true;
            this.chkUploadSMTP.Location = new Point(10, 46);
            this.chkUploadSMTP.Name = "chkUploadSMTP";
            this.chkUploadSMTP.Text = "CN -> SMTP";
            this.chkUploadSMTP.CheckedChanged += new EventHandler(this.chkUploadSMTP_CheckedChanged);
            this.lnkSMTPMapping.AutoSize = true;
            this.lnkSMTPMapping.Enabled = false;
            this.lnkSMTPMapping.Location = new Point(110, 48);
            this.lnkSMTPMapping.Name = "lnkSMTPMapping";
            this.lnkSMTPMapping.Text = "Mapping...";
            this.lnkSMTPMapping.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSMTPMapping_LinkClicked);
            this.grpOptions.Controls.Add(this.ckh_advance_option);
            this.grpOptions.Controls.Add(this.chkUploadSMTP);
            this.grpOptions.Controls.Add(this.lnkSMTPMapping);
            this.grpOptions.Location = new Point(528, 94);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new Size(180, 80);
            this.grpOptions.Text = "Options";
            // 
            // output folder
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Location = new Point(328, 188);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Text = "Output folder";
            this.txtExportLocationPath.Location = new Point(328, 208);
            this.txtExportLocationPath.Name = "txtExportLocationPath";
            this.txtExportLocationPath.ReadOnly = true;
            this.txtExportLocationPath.Size = new Size(340, 20);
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
            // pnlExportoption: the options panel
            // 
            this.pnlExportoption.BackColor = SystemColors.Window;
            this.pnlExportoption.Controls.Add(this.lstExportOptionList);
            this.pnlExportoption.Controls.Add(this.grpExportFormat);
            this.pnlExportoption.Controls.Add(this.grpPSTSplit);
            this.pnlExportoption.Controls.Add(this.grpOptions);
            this.pnlExportoption.Controls.Add(this.lblOutput);
            this.pnlExportoption.Controls.Add(this.txtExportLocationPath);
            this.pnlExportoption.Controls.Add(this.cmd_save_location_path);
            this.pnlExportoption.Location = new Point(6, 6);
            this.pnlExportoption.Name = "pnlExportoption";
            this.pnlExportoption.Size = new Size(716, 246);
            this.pnlExportoption.Paint += new PaintEventHandler(this.pnlExportoption_Paint);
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
            this.btn_export.EnabledChanged += delegate { this.btnStop.Enabled = !this.btn_export.Enabled; };
            this.btnStop.Enabled = false;
            this.btnStop.Location = new Point(532, 512);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(90, 26);
            this.btnStop.Text = Lng.Get(238);
            this.btnStop.Click += new EventHandler(this.btncancel_Click);
            this.btn_cancel.Location = new Point(632, 512);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(90, 26);
            this.btn_cancel.Text = Lng.Get(778);
            this.btn_cancel.Click += delegate { btnExit_Click(); };
            // 
            // ExportData
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(728, 546);
            this.Controls.Add(this.pnlExportoption);
            this.Controls.Add(this.olv_export_response);
            this.Controls.Add(this.lbl_Read_Mail);
            this.Controls.Add(this.lbl_Progress_Percent);
            this.Controls.Add(this.progressBar_export);
            this.Controls.Add(this.lbl_progress_status);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportData";
            this.Text = dialogTitle;
            this.Load += new EventHandler(this.ExportData_Load);
            this.pnlExportoption.ResumeLayout(false);
            this.pnlExportoption.PerformLayout();
            this.grpExportFormat.ResumeLayout(false);
            this.grpExportFormat.PerformLayout();
            this.grpPSTSplit.ResumeLayout(false);
            this.grpPSTSplit.PerformLayout();
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
