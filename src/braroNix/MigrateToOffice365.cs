/*
 * Migrates Lotus Notes .nsf databases into Exchange mailboxes from a Windows Forms dialog. On
 * load, each listed database without a mailbox gets one matched from MailBoxList, or else
 * defaultusername, and clicking a row opens EWS_Mapping to change it. Start runs ProcessFile on a
 * BackgroundWorker. ProcessFile walks each database's checked folders, converts every Notes view
 * entry to a MapiMessage and writes it through the EWS client when set, otherwise through the
 * Aspose client, creating destination folders as needed. The worker and the UI share fields such
 * as stopMigration and savingLog, and each control update from the worker is marshalled with
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace braroNix
{
    public class MigrateToOffice365 : Form
    {
        /// <summary>
        /// Designer container released in Dispose. It stays null here because InitializeComponent
        /// creates no components that need it.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.Label headingLabel;
        private System.Windows.Forms.Label pstFileListingsInfo;
        /// <summary>
        /// Virtual-mode list of the sourceFileList rows. Its three columns read the FilePath,
        /// Mailbox and Status properties by name through AspectName, so renaming those properties
        /// leaves the columns blank. A click or Enter on it opens the mailbox mapping dialog.
        /// </summary>
        private BrightIdeasSoftware.FastObjectListView PSTFilelist;
        private BrightIdeasSoftware.OLVColumn PSTFile;
        private BrightIdeasSoftware.OLVColumn olMapping;
        private BrightIdeasSoftware.OLVColumn olStatus;
        /// <summary>
        /// Progress log with one savingLogProgress row per migrated folder, appended on the UI
        /// thread. Its columns read mailbox_name, folder_path and saved_count_string by name.
        /// </summary>
        private BrightIdeasSoftware.FastObjectListView savingLogList;
        private BrightIdeasSoftware.OLVColumn svlMailbox;
        private BrightIdeasSoftware.OLVColumn svlFolder;
        private BrightIdeasSoftware.OLVColumn svlSuccess;
        /// <summary>
        /// Its text doubles as state. ProcessFile sets it to "Stop" for the length of a run and
        /// back to "Browse" afterwards, and btnBrowse_Click checks that text to choose between
        /// stopping and closing.
        /// </summary>
        private System.Windows.Forms.Button btnBrowse;
        /// <summary>
        /// Starts a run while its text is "Start Migration". ProcessFile later changes the text to
        /// "Completed", after which StartMigration closes the form instead. It is disabled while a
        /// run is starting and re-enabled when the worker finishes.
        /// </summary>
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Label lblProceedingMessage;
        /// <summary>
        /// Its Maximum is reset for each folder to the entry count plus one, and its Value follows
        /// the 1-based item index.
        /// </summary>
        private System.Windows.Forms.ProgressBar prgProceedingMessage;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel downMigratePanel;
        private System.Windows.Forms.Panel headingPanel;
        private System.Windows.Forms.Panel fileBySelectionPanel;
        private System.Windows.Forms.Button addFilesButton;
        private System.Windows.Forms.Label fileHelper;
        /// <summary>
        /// Opens the SMTP settings dialog. It is disabled while a run is in progress, so that
        /// dialog cannot replace nscnList until the run ends.
        /// </summary>
        private System.Windows.Forms.LinkLabel lnkSmtpMapping;
        /// <summary>
        /// Read once at the start of each run into onlymailBox, which is then passed to every
        /// folder converter through SetRemoveCN.
        /// </summary>
        private System.Windows.Forms.CheckBox migrationWork_mail_only;

        private bool isIdle;
        /// <summary>
        /// Row of the file currently being migrated, set by the worker at the start of each file.
        /// </summary>
        private sourceFileList currentSourceFile;
        /// <summary>
        /// Written by the UI thread when Stop is clicked and polled by the worker before each file,
        /// each folder and each item. ProcessFile clears it at the start of every run.
        /// </summary>
        private bool stopMigration;
        /// <summary>
        /// Holds the mapping dialog while it is open. ColumnMapping opens a dialog only while this
        /// is null, and ColumnMappingForm_FormClosed resets it when the dialog closes.
        /// </summary>
        private EWS_Mapping columnMappingForm;
        private Aspose.Email.Storage.Pst.PersonalStorage sourceStorage;
        private Aspose.Email.Storage.Pst.PersonalStorage targetStorage;
        /// <summary>
        /// EWS folder that receives the mail and appointments of the folder being migrated. It is
        /// replaced for each source folder that has entries.
        /// </summary>
        private Microsoft.Exchange.WebServices.Data.Folder targetExchangeFolder;
        private Aspose.Email.Storage.Pst.FolderInfo pstFolderInfo;
        private Domino.NotesSession notesSession;
        /// <summary>
        /// Converter for the folder in progress. ProcessFile builds a new one for each checked
        /// folder.
        /// </summary>
        private NsfToPstConversion.NSFMessageConverter folderConverter;
        private bool onlymailBox;
        /// <summary>
        /// Target mailbox of the current file, copied from its Mailbox column. Both folder creation
        /// methods use it to choose the mailbox root they start from.
        /// </summary>
        private string destinationMailbox;
        /// <summary>
        /// Flat list of every tree node below the roots of treeView, filled once in Load.
        /// isFolderChecked searches it by FullPath.
        /// </summary>
        private List<System.Windows.Forms.TreeNode> treeNodeList;
        /// <summary>
        /// These hold the EWS folders for contacts, tasks and sticky notes of the current source
        /// folder. ProcessFile nulls contactFolder, taskFolder and notesFolder for each folder with
        /// entries. It creates each one on the first item of its class and reuses it for later
        /// items of that folder.
        /// </summary>
        private Microsoft.Exchange.WebServices.Data.Folder contactFolder;
        /// <summary>
        /// Only assigned inside destinationFolderCreation during its walk.
        /// </summary>
        private Microsoft.Exchange.WebServices.Data.Folder calendarFolder;
        private Microsoft.Exchange.WebServices.Data.Folder taskFolder;
        private Microsoft.Exchange.WebServices.Data.Folder notesFolder;
        /// <summary>
        /// Database file name with ".nsf" removed. It is the first segment of each mail destination
        /// path and the mailbox name shown in the log.
        /// </summary>
        private string sourceUserMailBoxName;
        private string eachEmailFilePath;
        private List<savingLogProgress> savingLogs;
        /// <summary>
        /// Log row of the folder being migrated. It is created inside an Invoke delegate, and
        /// because Invoke waits for the delegate to finish, the worker sees the new row before it
        /// starts counting.
        /// </summary>
        private savingLogProgress savingLog;
        /// <summary>
        /// Aspose destination for mail and appointments of the current folder. It is set only when
        /// the EWS client is null.
        /// </summary>
        private Aspose.Email.Clients.Exchange.ExchangeFolderInfo destination_folder;
        /// <summary>
        /// Aspose folders for contacts, tasks and notes. Unlike the EWS fields, each is looked up
        /// again on every item of its class.
        /// </summary>
        private Aspose.Email.Clients.Exchange.ExchangeFolderInfo contactFolder_tbl;
        private Aspose.Email.Clients.Exchange.ExchangeFolderInfo calendarFolder_tbl;
        private Aspose.Email.Clients.Exchange.ExchangeFolderInfo taskFolder_tbl;
        private Aspose.Email.Clients.Exchange.ExchangeFolderInfo notesFolder_tbl;
        /// <summary>
        /// Full Notes path of the folder in progress, set before its view is opened.
        /// </summary>
        private string currentFolderPath;
        /// <summary>
        /// Backing field of SoftwareAs. Its value decides whether the per-folder item cap in
        /// ProcessFile applies.
        /// </summary>
        private string softwareAs;

        /// <summary>
        /// Disposes the designer components only for an explicit Dispose call, not from
        /// finalization, and then lets the Form base class release the window and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Besides sizes and colours, it wires the events this class relies on:
        /// row Click and KeyPress open the mapping dialog, cmdProcess runs StartMigration,
        /// btnBrowse runs btnBrowse_Click, the link opens the SMTP settings and Load runs
        /// MigrateToOffice365_Load. Both lists are in virtual mode and are filled with AddObjects
        /// or AddObject rather than through Items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrateToOffice365));
            this.headingLabel = new System.Windows.Forms.Label();
            this.PSTFilelist = new BrightIdeasSoftware.FastObjectListView();
            this.PSTFile = new BrightIdeasSoftware.OLVColumn();
            this.olMapping = new BrightIdeasSoftware.OLVColumn();
            this.olStatus = new BrightIdeasSoftware.OLVColumn();
            this.savingLogList = new BrightIdeasSoftware.FastObjectListView();
            this.svlMailbox = new BrightIdeasSoftware.OLVColumn();
            this.svlFolder = new BrightIdeasSoftware.OLVColumn();
            this.svlSuccess = new BrightIdeasSoftware.OLVColumn();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.lblProceedingMessage = new System.Windows.Forms.Label();
            this.prgProceedingMessage = new System.Windows.Forms.ProgressBar();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.lnkSmtpMapping = new System.Windows.Forms.LinkLabel();
            this.migrationWork_mail_only = new System.Windows.Forms.CheckBox();
            this.fileBySelectionPanel = new System.Windows.Forms.Panel();
            this.addFilesButton = new System.Windows.Forms.Button();
            this.fileHelper = new System.Windows.Forms.Label();
            this.pstFileListingsInfo = new System.Windows.Forms.Label();
            this.downMigratePanel = new System.Windows.Forms.Panel();
            this.headingPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.PSTFilelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savingLogList)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.fileBySelectionPanel.SuspendLayout();
            this.downMigratePanel.SuspendLayout();
            this.headingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.AutoSize = true;
            this.headingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headingLabel.Location = new System.Drawing.Point(21, 14);
            this.headingLabel.Name = "headingLabel";
            this.headingLabel.Size = new System.Drawing.Size(327, 17);
            this.headingLabel.TabIndex = 76;
            this.headingLabel.Text = "Select the .nsf file below to initiate the migration process";
            // 
            // PSTFilelist
            // 
            this.PSTFilelist.AllColumns.Add(this.PSTFile);
            this.PSTFilelist.AllColumns.Add(this.olMapping);
            this.PSTFilelist.AllColumns.Add(this.olStatus);
            this.PSTFilelist.AllowColumnReorder = true;
            this.PSTFilelist.AllowDrop = true;
            this.PSTFilelist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PSTFilelist.CellEditUseWholeCell = false;
            this.PSTFilelist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PSTFile,
            this.olMapping,
            this.olStatus});
            this.PSTFilelist.Cursor = System.Windows.Forms.Cursors.Default;
            this.PSTFilelist.FullRowSelect = true;
            this.PSTFilelist.GridLines = true;
            this.PSTFilelist.HeaderUsesThemes = true;
            this.PSTFilelist.HeaderWordWrap = true;
            this.PSTFilelist.HideSelection = false;
            this.PSTFilelist.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.PSTFilelist.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.PSTFilelist.IncludeColumnHeadersInCopy = true;
            this.PSTFilelist.Location = new System.Drawing.Point(8, 48);
            this.PSTFilelist.Name = "PSTFilelist";
            this.PSTFilelist.RowHeight = 20;
            this.PSTFilelist.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.PSTFilelist.ShowGroups = false;
            this.PSTFilelist.ShowImagesOnSubItems = true;
            this.PSTFilelist.Size = new System.Drawing.Size(538, 106);
            this.PSTFilelist.TabIndex = 4;
            this.PSTFilelist.UseCompatibleStateImageBehavior = false;
            this.PSTFilelist.UseSubItemCheckBoxes = true;
            this.PSTFilelist.View = System.Windows.Forms.View.Details;
            this.PSTFilelist.VirtualMode = true;
            this.PSTFilelist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PSTFilelist_KeyPress);
            this.PSTFilelist.Click += new System.EventHandler(this.PSTFilelist_Click);
            // 
            // PSTFile
            // 
            this.PSTFile.AspectName = "FilePath";
            this.PSTFile.Text = "File Path";
            this.PSTFile.Width = 215;
            // 
            // olMapping
            // 
            this.olMapping.AspectName = "Mailbox";
            this.olMapping.Text = "User";
            this.olMapping.Width = 189;
            // 
            // olStatus
            // 
            this.olStatus.AspectName = "Status";
            this.olStatus.Text = "Status";
            this.olStatus.Width = 64;
            // 
            // savingLogList
            // 
            this.savingLogList.AllColumns.Add(this.svlMailbox);
            this.savingLogList.AllColumns.Add(this.svlFolder);
            this.savingLogList.AllColumns.Add(this.svlSuccess);
            this.savingLogList.AllowColumnReorder = true;
            this.savingLogList.AllowDrop = true;
            this.savingLogList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.savingLogList.CellEditUseWholeCell = false;
            this.savingLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.svlMailbox,
            this.svlFolder,
            this.svlSuccess});
            this.savingLogList.Cursor = System.Windows.Forms.Cursors.Default;
            this.savingLogList.FullRowSelect = true;
            this.savingLogList.GridLines = true;
            this.savingLogList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.savingLogList.HeaderUsesThemes = true;
            this.savingLogList.HeaderWordWrap = true;
            this.savingLogList.HideSelection = false;
            this.savingLogList.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.savingLogList.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.savingLogList.IncludeColumnHeadersInCopy = true;
            this.savingLogList.Location = new System.Drawing.Point(5, 219);
            this.savingLogList.Name = "savingLogList";
            this.savingLogList.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.savingLogList.ShowGroups = false;
            this.savingLogList.ShowImagesOnSubItems = true;
            this.savingLogList.Size = new System.Drawing.Size(543, 168);
            this.savingLogList.TabIndex = 7;
            this.savingLogList.UseCompatibleStateImageBehavior = false;
            this.savingLogList.UseExplorerTheme = true;
            this.savingLogList.UseFiltering = true;
            this.savingLogList.View = System.Windows.Forms.View.Details;
            this.savingLogList.VirtualMode = true;
            // 
            // svlMailbox
            // 
            this.svlMailbox.AspectName = "mailbox_name";
            this.svlMailbox.FillsFreeSpace = true;
            this.svlMailbox.Text = "Destination mailbox";
            this.svlMailbox.Width = 181;
            // 
            // svlFolder
            // 
            this.svlFolder.AspectName = "folder_path";
            this.svlFolder.Text = "Folder";
            this.svlFolder.Width = 120;
            // 
            // svlSuccess
            // 
            this.svlSuccess.AspectName = "saved_count_string";
            this.svlSuccess.Text = "Saved / Loaded";
            this.svlSuccess.Width = 120;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.Gray;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.Location = new System.Drawing.Point(300, 7);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(96, 30);
            this.btnBrowse.TabIndex = 74;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // cmdProcess
            // 
            this.cmdProcess.BackColor = System.Drawing.Color.FromArgb(0, 140, 186);
            this.cmdProcess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdProcess.ForeColor = System.Drawing.Color.White;
            this.cmdProcess.Location = new System.Drawing.Point(167, 7);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(127, 30);
            this.cmdProcess.TabIndex = 73;
            this.cmdProcess.Text = "Start Migration";
            this.cmdProcess.UseVisualStyleBackColor = false;
            this.cmdProcess.Click += new System.EventHandler(this.StartMigration);
            // 
            // lblProceedingMessage
            // 
            this.lblProceedingMessage.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblProceedingMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProceedingMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblProceedingMessage.ForeColor = System.Drawing.Color.White;
            this.lblProceedingMessage.Location = new System.Drawing.Point(0, 500);
            this.lblProceedingMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProceedingMessage.Name = "lblProceedingMessage";
            this.lblProceedingMessage.Size = new System.Drawing.Size(571, 30);
            this.lblProceedingMessage.TabIndex = 72;
            this.lblProceedingMessage.Text = "Ready...";
            this.lblProceedingMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prgProceedingMessage
            // 
            this.prgProceedingMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prgProceedingMessage.Location = new System.Drawing.Point(0, 495);
            this.prgProceedingMessage.Margin = new System.Windows.Forms.Padding(2);
            this.prgProceedingMessage.Name = "prgProceedingMessage";
            this.prgProceedingMessage.Size = new System.Drawing.Size(571, 5);
            this.prgProceedingMessage.TabIndex = 71;
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.contentPanel.Controls.Add(this.lnkSmtpMapping);
            this.contentPanel.Controls.Add(this.migrationWork_mail_only);
            this.contentPanel.Controls.Add(this.fileBySelectionPanel);
            this.contentPanel.Controls.Add(this.pstFileListingsInfo);
            this.contentPanel.Controls.Add(this.PSTFilelist);
            this.contentPanel.Controls.Add(this.savingLogList);
            this.contentPanel.Controls.Add(this.downMigratePanel);
            this.contentPanel.Controls.Add(this.headingPanel);
            this.contentPanel.Location = new System.Drawing.Point(7, 12);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(556, 467);
            this.contentPanel.TabIndex = 77;
            // 
            // lnkSmtpMapping
            // 
            this.lnkSmtpMapping.AutoSize = true;
            this.lnkSmtpMapping.Location = new System.Drawing.Point(248, 398);
            this.lnkSmtpMapping.Name = "lnkSmtpMapping";
            this.lnkSmtpMapping.Size = new System.Drawing.Size(254, 13);
            this.lnkSmtpMapping.TabIndex = 26;
            this.lnkSmtpMapping.TabStop = true;
            this.lnkSmtpMapping.Text = "Please check Software Settings for Other Migration";
            this.lnkSmtpMapping.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSmtpMapping_LinkClicked);
            // 
            // migrationWork_mail_only
            // 
            this.migrationWork_mail_only.AutoSize = true;
            this.migrationWork_mail_only.Location = new System.Drawing.Point(11, 398);
            this.migrationWork_mail_only.Name = "migrationWork_mail_only";
            this.migrationWork_mail_only.Size = new System.Drawing.Size(215, 17);
            this.migrationWork_mail_only.TabIndex = 25;
            this.migrationWork_mail_only.Text = "MailBoxOnly (Unchecked Include All Folder)";
            this.migrationWork_mail_only.UseVisualStyleBackColor = true;
            // 
            // fileBySelectionPanel
            // 
            this.fileBySelectionPanel.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.fileBySelectionPanel.Controls.Add(this.addFilesButton);
            this.fileBySelectionPanel.Controls.Add(this.fileHelper);
            this.fileBySelectionPanel.Location = new System.Drawing.Point(0, 161);
            this.fileBySelectionPanel.Name = "fileBySelectionPanel";
            this.fileBySelectionPanel.Size = new System.Drawing.Size(556, 32);
            this.fileBySelectionPanel.TabIndex = 9;
            // 
            // addFilesButton
            // 
            this.addFilesButton.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.addFilesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addFilesButton.Location = new System.Drawing.Point(447, 4);
            this.addFilesButton.Name = "addFilesButton";
            this.addFilesButton.Size = new System.Drawing.Size(75, 23);
            this.addFilesButton.TabIndex = 1;
            this.addFilesButton.Text = "Add Files";
            this.addFilesButton.UseVisualStyleBackColor = true;
            this.addFilesButton.Click += new System.EventHandler(this.addFilesButton_Click);
            // 
            // fileHelper
            // 
            this.fileHelper.AutoSize = true;
            this.fileHelper.Location = new System.Drawing.Point(185, 8);
            this.fileHelper.Name = "fileHelper";
            this.fileHelper.Size = new System.Drawing.Size(218, 13);
            this.fileHelper.TabIndex = 0;
            this.fileHelper.Text = "Tip : To add, just drag & drop files in the panel above";
            // 
            // pstFileListingsInfo
            // 
            this.pstFileListingsInfo.AutoSize = true;
            this.pstFileListingsInfo.Location = new System.Drawing.Point(5, 200);
            this.pstFileListingsInfo.Name = "pstFileListingsInfo";
            this.pstFileListingsInfo.Size = new System.Drawing.Size(115, 13);
            this.pstFileListingsInfo.TabIndex = 8;
            this.pstFileListingsInfo.Text = "Below are the list of PST files to be migrated";
            // 
            // downMigratePanel
            // 
            this.downMigratePanel.BackColor = System.Drawing.Color.FromArgb(131, 200, 252);
            this.downMigratePanel.Controls.Add(this.btnBrowse);
            this.downMigratePanel.Controls.Add(this.cmdProcess);
            this.downMigratePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.downMigratePanel.Location = new System.Drawing.Point(0, 422);
            this.downMigratePanel.Name = "downMigratePanel";
            this.downMigratePanel.Size = new System.Drawing.Size(556, 45);
            this.downMigratePanel.TabIndex = 1;
            this.downMigratePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.downMigratePanel_Paint);
            // 
            // headingPanel
            // 
            this.headingPanel.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.headingPanel.Controls.Add(this.headingLabel);
            this.headingPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headingPanel.Location = new System.Drawing.Point(0, 0);
            this.headingPanel.Name = "headingPanel";
            this.headingPanel.Size = new System.Drawing.Size(556, 43);
            this.headingPanel.TabIndex = 0;
            // 
            // MigrateToOffice365
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 530);
            this.Controls.Add(this.prgProceedingMessage);
            this.Controls.Add(this.lblProceedingMessage);
            this.Controls.Add(this.contentPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MigrateToOffice365";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "braroNix";
            this.Load += new System.EventHandler(this.MigrateToOffice365_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PSTFilelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savingLogList)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.fileBySelectionPanel.ResumeLayout(false);
            this.fileBySelectionPanel.PerformLayout();
            this.downMigratePanel.ResumeLayout(false);
            this.headingPanel.ResumeLayout(false);
            this.headingPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// GDI call that builds a rectangular region with rounded corners and returns its handle.
        /// The caller owns the handle and must free it with DeleteObject.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect, // x-coordinate of upper-left corner
            int nTopRect, // y-coordinate of upper-left corner
            int nRightRect, // x-coordinate of lower-right corner
            int nBottomRect, // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse
        );

        /// <summary>
        /// Frees a GDI object, such as the region handle made in the constructor. It returns false
        /// on failure, and the constructor does not check that result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        #endregion

        /// <summary>
        /// Set by the caller before a run. ProcessFile compares it with one fixed edition name on
        /// every item, so changing it mid-run changes the cap from the next item on.
        /// </summary>
        public string SoftwareAs
        {
            get { return softwareAs; }
            set { softwareAs = value; }
        }

        public Product pd { get; set; }

        /// <summary>
        /// Folder list of the file in progress. ProcessFile replaces it with currentFile.FolderList
        /// at the start of each file, and a null list sends that file straight to its status
        /// update.
        /// </summary>
        public List<clsFolderList> FolderList { get; set; }

        /// <summary>
        /// Mailbox that Load gives to each file whose name matches no entry of MailBoxList.
        /// </summary>
        public string defaultusername { get; set; }

        /// <summary>
        /// Only the value "API Credential" is tested. It makes CreateDestinationfolder skip
        /// impersonation and read the named mailbox directly.
        /// </summary>
        public string usertype { get; set; }

        /// <summary>
        /// Folder for the converter's temporary data and for the EML files written by
        /// createMimeMessageInMailBox. The path is joined with a backslash and must already exist.
        /// </summary>
        public string tempPath { get; set; }

        /// <summary>
        /// Name-to-SMTP list handed to each folder converter through UseListCNToSMTP. The settings
        /// dialog replaces it only when that dialog returns a non-empty list.
        /// </summary>
        public List<NSSMTPCN> nscnList { get; set; }

        /// <summary>
        /// Passed on to the SMTP settings dialog. Nothing else in this class reads it.
        /// </summary>
        public SQLData sqldata { get; set; }

        /// <summary>
        /// Folder tree whose node check states choose the folders to migrate. Load reads its Nodes
        /// outside any try, so it must be set before the form is shown.
        /// </summary>
        public TreeView treeView { get; set; }

        /// <summary>
        /// Rows shown in PSTFilelist and migrated in list order. ProcessFile reads its Count
        /// outside any try, so it must be set before a run starts.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }

        /// <summary>
        /// Candidate destination addresses. Load matches file names against it, and while it is
        /// empty neither the mapping dialog nor ChangeMappingField does anything.
        /// </summary>
        public List<string> MailBoxList { get; set; }

        /// <summary>
        /// The main window's connected flag, set by the login dialog. The run itself does not read
        /// it.
        /// </summary>
        public bool isConnected { get; set; }

        /// <summary>
        /// EWS managed API service. When it is set, it takes precedence over
        /// destination_exchange_client for every folder and item in ProcessFile.
        /// </summary>
        public Microsoft.Exchange.WebServices.Data.ExchangeService destination_exchange_client_ews { get; set; }

        /// <summary>
        /// Aspose EWS client, used only when destination_exchange_client_ews is null.
        /// </summary>
        public Aspose.Email.Clients.Exchange.WebService.IEWSClient destination_exchange_client { get; set; }

        /// <summary>
        /// Sets the initial state before InitializeComponent builds the controls: idle, no file
        /// processed, empty names, and an empty node list for Load to fill.
        /// </summary>
        public MigrateToOffice365()
        {
            isIdle = true;
            destinationMailbox = string.Empty;
            treeNodeList = new List<System.Windows.Forms.TreeNode>();
            sourceUserMailBoxName = string.Empty;
            eachEmailFilePath = string.Empty;
            currentFolderPath = string.Empty;
            InitializeComponent();
            // Clips the panel to a rectangle with 4-pixel rounded corners. This must run after
            // InitializeComponent, because the panel's size only exists once it has been created.
            // The Region copies the native region, whose handle is then deleted.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                IntPtr hRgn = CreateRoundRectRgn(0, 0, contentPanel.Width, contentPanel.Height, 4, 4);
                contentPanel.Region = Region.FromHrgn(hRgn);
                DeleteObject(hRgn);
            }
        }

        /// <summary>
        /// Fills in missing mailboxes, then shows the rows and flattens the tree. Matching
        /// compares, ignoring case, the text before the first '@' of the file's FileName with the
        /// text before the first '@' of each MailBoxList entry, and the first entry that matches
        /// wins. For example, a file named "sales" matches an entry whose local part is "Sales".
        /// Rows that already have a Mailbox keep it and keep their Status. Errors are swallowed per
        /// file, so one bad row does not stop the others.
        /// </summary>
        private void MigrateToOffice365_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (sourceFileList sfiledata in sourceFileListData)
                {
                    if (string.IsNullOrEmpty(sfiledata.Mailbox))
                    {
                        try
                        {
                            // The row is marked Ready before matching. A row whose matching throws
                            // therefore still shows Ready but keeps an empty Mailbox.
                            sfiledata.Status = "Ready";
                            bool match_found = false;

                            string fileUser = sfiledata.FileName;
                            string[] fileNameParts = fileUser.Split('@');
                            // A name without '@' is compared whole, so "sales@x" and "sales" both
                            // give "sales".
                            if (fileNameParts.Count() > 1)
                            {
                                fileUser = fileNameParts[0];
                            }

                            foreach (string mailbox in MailBoxList)
                            {
                                try
                                {
                                    string mailboxUser = "";
                                    // An address without '@' leaves mailboxUser empty, so it can
                                    // match only an empty file name.
                                    string[] mailboxParts = mailbox.Split('@');
                                    if (mailboxParts.Count() > 1)
                                    {
                                        mailboxUser = mailboxParts[0];
                                    }

                                    // ToLower uses the current culture on both sides. The break
                                    // keeps the first matching entry even if later entries also
                                    // match.
                                    if (fileUser.ToLower() == mailboxUser.ToLower())
                                    {
                                        match_found = true;
                                        sfiledata.Mailbox = mailbox;
                                        break;
                                    }
                                }
                                catch
                                {
                                    continue;
                                }
                            }
                            if (match_found == false)
                            {
                                // No entry matched, so the file goes to defaultusername, which is
                                // null or empty if the caller never set it.
                                sfiledata.Mailbox = defaultusername;
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }
            // Every row is shown, whether it was matched or not. The list holds these same row
            // objects, so later changes to a row appear after RefreshObject.
            PSTFilelist.AddObjects(sourceFileListData);

            // Roots are not added, only their descendants. isFolderChecked therefore never
            // matches a root node's path.
            foreach (TreeNode node in treeView.Nodes)
            {
                BuildTreeNodeList(treeNodeList, node);
            }
        }

        /// <summary>
        /// Adds every descendant of Node, depth first, with each parent before its children. For a
        /// node A with children B (which has child C) and D, it appends B, C and D, but not A
        /// itself. The list is only appended to, so calling this twice on the same tree adds each
        /// node twice.
        /// </summary>
        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {
            foreach (TreeNode tnChild in Node.Nodes)
            {
                Nodes.Add(tnChild);
                BuildTreeNodeList(Nodes, tnChild);
            }
        }

        /// <summary>
        /// Stop only raises the flag. The worker notices it before the next item, folder or file,
        /// so the item in progress finishes. Outside a run, the button closes the form.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (btnBrowse.Text == "Stop")
            {
                stopMigration = true;
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Returns the first row whose FilePath equals filepath exactly, case included. With no
        /// match it returns a new, empty sourceFileList rather than null, so callers always get a
        /// row object.
        /// </summary>
        public sourceFileList getSourceFileRow(string filepath)
        {
            sourceFileList row = new sourceFileList();

            foreach (sourceFileList candidate in sourceFileListData)
            {
                try
                {
                    if (candidate.FilePath == filepath)
                    {
                        row = candidate;
                        break;
                    }
                }
                catch
                {

                }
            }

            return row;
        }

        /// <summary>
        /// Sets the mailbox on every row whose FilePath equals source, so duplicate paths all
        /// change, and redraws each changed row. Nothing changes while MailBoxList is empty.
        /// </summary>
        public void ChangeMappingField(string source, string destination)
        {
            if (MailBoxList.Count > 0)
            {
                foreach (sourceFileList n in sourceFileListData)
                {
                    if (n.FilePath == source)
                    {
                        n.Mailbox = destination;
                        PSTFilelist.RefreshObject(n);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the mapping dialog for the selected row, selecting the first row when none is
        /// selected. The file path comes from the item text and the mailbox from sub-item 1, so
        /// this relies on File Path and User being the first two entries of the Columns collection.
        /// The dialog opens only with a non-empty path, a non-empty MailBoxList and no dialog
        /// already open. Its result is applied in ColumnMappingForm_FormClosed.
        /// </summary>
        public void ColumnMapping()
        {
            if (PSTFilelist.Items.Count > 0)
            {
                if (PSTFilelist.SelectedItem == null)
                {
                    // Selecting the first row and focusing the list makes SelectedItem non-null
                    // for the check below.
                    PSTFilelist.Items[0].Selected = true;
                    PSTFilelist.Select();
                }
                if (PSTFilelist.SelectedItem != null)
                {
                    string sfile = PSTFilelist.SelectedItem.Text;
                    string mailbox = PSTFilelist.SelectedItem.SubItems[1].Text;

                    if (sfile != "" && MailBoxList.Count > 0 && columnMappingForm == null)
                    {
                        sourceFileList sourceFile = getSourceFileRow(sfile);

                        columnMappingForm = new EWS_Mapping();
                        columnMappingForm.Owner = this;
                        columnMappingForm.CurrentPSTFile = sfile;
                        columnMappingForm.OutlookMappingText = mailbox;
                        columnMappingForm.MailBoxList = MailBoxList;
                        columnMappingForm.destination_exchange_client_ews = destination_exchange_client_ews;
                        columnMappingForm.destination_exchange_client = destination_exchange_client;
                        columnMappingForm.StartPosition = FormStartPosition.CenterParent;
                        columnMappingForm.FormClosed += ColumnMappingForm_FormClosed;
                        // ShowDialog blocks until the dialog closes. FormClosed fires before it
                        // returns, so columnMappingForm is null again by then.
                        columnMappingForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Handles key presses on the list, and only Enter opens the mapping.
        /// </summary>
        private void PSTFilelist_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Convert.ToChar(Keys.Return) is '\r' (13), the character KeyPress delivers for Enter.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                ColumnMapping();
            }
        }

        private void PSTFilelist_Click(object sender, EventArgs e)
        {
            ColumnMapping();
        }

        /// <summary>
        /// Both bounds are exclusive. A date equal to minDate or maxDate returns false.
        /// </summary>
        bool checkDateBetween(DateTime testDate, DateTime minDate, DateTime maxDate)
        {
            return (((minDate < testDate) && (testDate < maxDate)));
        }

        /// <summary>
        /// Returns the Checked state of the first node whose FullPath equals fullPath, and false when
        /// no node has that path. Later nodes with the same path are ignored.
        /// </summary>
        private bool isFolderChecked(string fullPath)
        {
            bool match = false;
            foreach (TreeNode node in treeNodeList)
            {
                if (node.FullPath == fullPath)
                {
                    if (node.Checked == true)
                    {
                        match = true;
                        break;
                    }
                    else
                    {
                        match = false;
                        break;
                    }
                }
            }
            return match;
        }

        /// <summary>
        /// Appends each backslash-separated segment of path2 to path and skips empty segments. For
        /// example, ("jdoe", "\\Inbox\\\\Sub") gives "jdoe\\Inbox\\Sub" on every system.
        /// </summary>
        private string CombinePath(string path, string path2)
        {
            if (!String.IsNullOrEmpty(path2))
            {
                string[] paths = path2.Split('\\');
                foreach (string xpath in paths)
                {
                    if (!String.IsNullOrEmpty(xpath))
                    {
                        // The separator is added only between segments. An empty path with "\\A"
                        // therefore gives "A", with no leading backslash.
                        path = path.Length > 0 ? path + "\\" + xpath : xpath;
                    }
                }
            }

            return path;
        }

        /// <summary>
        /// Deletes the files of folderPath, then, when recursive is set, each subfolder the same
        /// way, then the folder itself. It returns false only when the folder does not exist or an
        /// error escapes the outer try. Each single delete failure is swallowed, so true does not
        /// mean the folder is gone. For example, a locked file keeps the folder non-empty,
        /// Directory.Delete then throws, and the method still returns true.
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            try
            {
                if (!System.IO.Directory.Exists(folderPath))
                    return false;

                try
                {
                    string[] files = System.IO.Directory.GetFiles(folderPath);
                    foreach (string file in files)
                    {
                        try
                        {
                            System.IO.File.Delete(file);
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }

                // Without recursive, a folder that still has subfolders cannot be removed:
                // Directory.Delete throws and the error is swallowed.
                if (recursive)
                {
                    try
                    {
                        string[] subDirs = System.IO.Directory.GetDirectories(folderPath);
                        foreach (string subDir in subDirs)
                        {
                            try
                            {
                                EraseDirectory(subDir, recursive);
                            }
                            catch
                            {

                            }
                        }
                    }
                    catch
                    {

                    }
                }

                try
                {
                    System.IO.Directory.Delete(folderPath);
                }
                catch
                {

                }
            }
            catch
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Splits on "::" and "/" and returns the last non-empty part. "A::B/C" gives "C" and
        /// "A/B/" gives "B", while an empty string or one made only of separators gives null.
        /// Backslash is not a separator here.
        /// </summary>
        public string GetLastPathSegment(string path)
        {
            return path.Split(new string[] { "::", "/" }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
        }

        /// <summary>
        /// Walks folderPathName ("::" or "/" separated) below the mailbox root, reusing folders
        /// whose names match ignoring case and creating the missing ones with folderType.
        /// Returns the deepest folder reached, or null on any error outside the per-segment try.
        /// </summary>
        private Aspose.Email.Clients.Exchange.ExchangeFolderInfo CreateDestinationfolder(Aspose.Email.Clients.Exchange.WebService.IEWSClient dclient, string folderPathName, Aspose.Email.Clients.Exchange.ExchangeFolderType folderType, string userName)
        {
            try
            {
                // Backslash also separates segments, and StringSplitOptions.None keeps the empty
                // parts, which the walk below skips. For example, "box1\\Inbox\\\\Sub" gives
                // "box1", "Inbox", "" and "Sub".
                string[] paths = folderPathName.Split(new string[] { "::", "/", "\\" }, StringSplitOptions.None);

                Aspose.Email.Clients.Exchange.ExchangeFolderInfo parent = null;
                try
                {
                    if (!String.IsNullOrEmpty(userName))
                    {
                        try
                        {
                            // Impersonation is skipped for the "API Credential" user type. A
                            // failed impersonation is only logged, and the mailbox lookup below is
                            // tried anyway.
                            if (usertype != "API Credential")
                            {
                                dclient.ImpersonateUser(Aspose.Email.Clients.Exchange.WebService.ItemChoice.SmtpAddress, userName);
                            }
                        }
                        catch (Exception excp)
                        {

                            Console.WriteLine(excp.Message);
                        }

                        // If this throws, parent stays null and the method returns null without
                        // creating anything.
                        parent = dclient.GetFolderInfo(dclient.GetMailboxInfo(userName).RootUri);
                    }
                    else
                    {
                        // Without a user name, the client's own mailbox root is the starting
                        // point.
                        parent = dclient.GetFolderInfo(dclient.MailboxInfo.RootUri);
                    }
                }
                catch (Exception excp)
                {
                    Console.WriteLine(excp.Message);
                }


                if (parent != null)
                {
                    Aspose.Email.Clients.Exchange.ExchangeFolderInfoCollection folders = null;
                    bool folderFound = false;

                    try
                    {
                        // For Calendar, Contacts, Journal and Tasks the path is not walked. The
                        // mailbox's well-known folder of that kind is returned as soon as it can
                        // be looked up. Only if that lookup throws does the code fall through to
                        // the walk below.
                        if (folderType == Aspose.Email.Clients.Exchange.ExchangeFolderType.Calendar)
                        {
                            try
                            {
                                if (!String.IsNullOrEmpty(userName))
                                {
                                    parent = dclient.GetFolderInfo(dclient.GetMailboxInfo(userName).CalendarUri);
                                }
                                else
                                {
                                    parent = dclient.GetFolderInfo(dclient.MailboxInfo.CalendarUri);
                                }
                                folderFound = true;
                            }
                            catch
                            {

                            }
                        }
                        else if (folderType == Aspose.Email.Clients.Exchange.ExchangeFolderType.Contacts)
                        {
                            try
                            {
                                if (!String.IsNullOrEmpty(userName))
                                {
                                    parent = dclient.GetFolderInfo(dclient.GetMailboxInfo(userName).ContactsUri);
                                }
                                else
                                {
                                    parent = dclient.GetFolderInfo(dclient.MailboxInfo.ContactsUri);
                                }
                                folderFound = true;
                            }
                            catch
                            {

                            }
                        }
                        else if (folderType == Aspose.Email.Clients.Exchange.ExchangeFolderType.Journal)
                        {
                            try
                            {
                                if (!String.IsNullOrEmpty(userName))
                                {
                                    parent = dclient.GetFolderInfo(dclient.GetMailboxInfo(userName).JournalUri);
                                }
                                else
                                {
                                    parent = dclient.GetFolderInfo(dclient.MailboxInfo.JournalUri);
                                }
                                folderFound = true;
                            }
                            catch
                            {

                            }
                        }
                        else if (folderType == Aspose.Email.Clients.Exchange.ExchangeFolderType.Tasks)
                        {
                            try
                            {
                                if (!String.IsNullOrEmpty(userName))
                                {
                                    parent = dclient.GetFolderInfo(dclient.GetMailboxInfo(userName).TasksUri);
                                }
                                else
                                {
                                    parent = dclient.GetFolderInfo(dclient.MailboxInfo.TasksUri);
                                }
                                folderFound = true;
                            }
                            catch
                            {

                            }
                        }

                        if (folderFound == true)
                        {
                            return parent;
                        }
                    }
                    catch
                    {

                    }

                    foreach (string path in paths)
                    {
                        if (!String.IsNullOrEmpty(path) && dclient != null)
                        {
                            try
                            {
                                // Subfolders are listed again for each segment, because parent
                                // moves one level down after each match or creation.
                                folders = dclient.ListSubFolders(parent);
                                folderFound = false;
                                foreach (var subFolder in folders)
                                {
                                    // Names are compared ignoring case, and there is no break. If
                                    // two siblings match, the later one in the list becomes the
                                    // parent.
                                    if (subFolder.DisplayName.ToLower() == path.ToLower())
                                    {
                                        folderFound = true;
                                        parent = subFolder;
                                    }

                                    if (folderType == Aspose.Email.Clients.Exchange.ExchangeFolderType.Calendar)
                                    {
                                        folderFound = true;
                                        parent = subFolder;
                                        break;
                                    }

                                    if (folderType == Aspose.Email.Clients.Exchange.ExchangeFolderType.Contacts)
                                    {
                                        folderFound = true;
                                        parent = subFolder;
                                        break;
                                    }

                                    if (folderType == Aspose.Email.Clients.Exchange.ExchangeFolderType.Journal)
                                    {
                                        folderFound = true;
                                        parent = subFolder;
                                        break;
                                    }
                                    if (folderType == Aspose.Email.Clients.Exchange.ExchangeFolderType.Tasks)
                                    {
                                        folderFound = true;
                                        parent = subFolder;
                                        break;
                                    }
                                }
                                // Creating under parent.Uri makes the new folder the parent for
                                // the next segment. A failed creation keeps the old parent and
                                // moves on.
                                if (folderFound == false)
                                {
                                    parent = dclient.CreateFolder(parent.Uri, path, folderType);
                                }
                            }
                            catch (Exception excp)
                            {
                                Console.WriteLine(excp.Message);
                            }
                        }
                    }

                }

                // With no non-empty segment, the mailbox root found above is returned, so ""
                // yields the root folder.
                return parent;
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message);
                return null;
            }
        }

        private void createOutlookContact(Aspose.Email.Clients.Exchange.ExchangeFolderInfo efolder, Aspose.Email.Mapi.MapiContact mitem)
        {
            try
            {
                if (destination_exchange_client != null)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Converts the item to a MapiCalendar and creates it in efolder through the Aspose client.
        /// A cast failure or a server error is swallowed, so the caller gets no sign that nothing
        /// was created.
        /// </summary>
        private void createOutlookAppointment(Aspose.Email.Clients.Exchange.ExchangeFolderInfo efolder, Aspose.Email.Mapi.MapiMessage mitem)
        {
            try
            {
                if (destination_exchange_client != null)
                {
                    Aspose.Email.Mapi.MapiCalendar mp = (Aspose.Email.Mapi.MapiCalendar)mitem.ToMapiMessageItem();

                    destination_exchange_client.CreateAppointment(mp, efolder.Uri);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Works like createOutlookAppointment but for a MapiNote. CreateNote takes the folder URI
        /// as its first argument.
        /// </summary>
        private void createOutlookNote(Aspose.Email.Clients.Exchange.ExchangeFolderInfo efolder, Aspose.Email.Mapi.MapiMessage mitem)
        {
            try
            {
                if (destination_exchange_client != null)
                {
                    Aspose.Email.Mapi.MapiNote mnote = (Aspose.Email.Mapi.MapiNote)mitem.ToMapiMessageItem();

                    destination_exchange_client.CreateNote(efolder.Uri, mnote);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Task variant: casts the item to MapiTask and calls CreateTask. Every failure is
        /// swallowed.
        /// </summary>
        private void createOutlookTask(Aspose.Email.Clients.Exchange.ExchangeFolderInfo efolder, Aspose.Email.Mapi.MapiMessage mitem)
        {
            try
            {
                if (destination_exchange_client != null)
                {
                    Aspose.Email.Mapi.MapiTask mt = (Aspose.Email.Mapi.MapiTask)mitem.ToMapiMessageItem();

                    destination_exchange_client.CreateTask(efolder.Uri, mt);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Worker body started by StartMigration. Each UI update is wrapped in Invoke when
        /// InvokeRequired, with a direct-call branch for the UI thread. For each file it sets the
        /// per-file fields. Then, for each checked folder, it builds a converter, derives the
        /// destination path, adds a log row, creates the destination folder and moves the items one
        /// by one. Each file's status then becomes "Completed" or "Stop", and at the end the
        /// buttons return to their idle state whatever happened.
        /// </summary>
        private void ProcessFile(object sender, DoWorkEventArgs e)
        {

            if (cmdProcess.InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    PSTFilelist.Enabled = false;
                    btnBrowse.Text = "Stop";
                    lnkSmtpMapping.Enabled = false;
                    // The checkbox is read on the UI thread once per run, so toggling it mid-run
                    // affects only the next run.
                    if (migrationWork_mail_only.Checked)
                    {
                        onlymailBox = true;
                    }
                    else
                    {
                        onlymailBox = false;
                    }

                };
                cmdProcess.Invoke(mi);
            }
            else
            {
                PSTFilelist.Enabled = false;
                btnBrowse.Text = "Stop";
                lnkSmtpMapping.Enabled = false;
                if (migrationWork_mail_only.Checked)
                {
                    onlymailBox = true;
                }
                else
                {
                    onlymailBox = false;
                }
            }


            // Cleared here so that a Stop from an earlier run does not end this one at once.
            stopMigration = false;

            // An empty list skips straight to the final reset, so cmdProcess keeps its "Start
            // Migration" text.
            if (sourceFileListData.Count > 0)
            {
                try
                {
                    foreach (sourceFileList currentFile in sourceFileListData)
                    {
                        // Once Stop is seen, later files are skipped but still pass through the
                        // status update below, so each of them is marked "Stop".
                        if (stopMigration == false)
                        {
                            savingLogs = new List<savingLogProgress>();

                            sourceUserMailBoxName = currentFile.FileName;

                            // FolderList and currentSourceFile are shared fields, so they describe
                            // only the file now in progress.
                            this.FolderList = currentFile.FolderList;
                            currentSourceFile = currentFile;
                            destinationMailbox = currentFile.Mailbox;

                            string filename = System.IO.Path.GetFileName(currentFile.FilePath);
                            // Removes every ".nsf", and the match is case-sensitive: "box1.nsf"
                            // gives "box1", while "box1.NSF" keeps its extension.
                            filename = filename.Replace(".nsf", "");

                            sourceUserMailBoxName = filename;

                            Domino.NotesViewEntryCollection folderEntries = null;
                            // A file with no folder list is not migrated, but it is still marked
                            // "Completed" below.
                            if (FolderList != null)
                            {
                                if (cmdProcess.InvokeRequired)
                                {
                                    MethodInvoker mi = delegate
                                    {
                                        cmdProcess.Enabled = false;
                                        currentFile.Status = "Processing to Destination";
                                    };
                                    cmdProcess.Invoke(mi);
                                }
                                else
                                {
                                    cmdProcess.Enabled = false;
                                    currentFile.Status = "Processing to Destination";
                                }

                                try
                                {
                                    // Folders run in FolderList order. After a Stop, the check
                                    // below lets no further folder start.
                                    foreach (clsFolderList cfl in FolderList)
                                    {
                                        // A folder is migrated only if its tree node is in
                                        // treeNodeList and is checked there.
                                        if (cfl.TreeNode != null && isFolderChecked(cfl.TreeNode.FullPath) && stopMigration == false)
                                        {
                                            // A new converter is built for each folder. All
                                            // per-folder settings must be passed in before
                                            // convertMapiMessage is called.
                                            folderConverter = new NsfToPstConversion.NSFMessageConverter();
                                            folderConverter.SetDatabase(currentFile.notesDatabase);
                                            folderConverter.SetDXLExporter(currentFile.exporter);
                                            folderConverter.SetConvertStandardEmailtoHTML(currentFile.extactBodyByDXL);
                                            folderConverter.SetTempFolder(tempPath);
                                            folderConverter.SetFolderPath(cfl.FullPath);
                                            folderConverter.SetRemoveCN(onlymailBox);
                                            folderConverter.UseListCNToSMTP(nscnList);

                                            // Builds the folder path relative to the database. For
                                            // example, "C:\\db\\jdoe.nsf\\Mail\\Inbox" becomes
                                            // "\\Mail\\Inbox". Then the segments "\\Calendar",
                                            // "\\Task" and "\\Contacts" are removed from it
                                            // wherever they appear whole, so "\\Tasks" stays.
                                            string relativeFolderPath = cfl.FullPath;
                                            relativeFolderPath = relativeFolderPath.Replace(currentFile.FilePath, "");
                                            relativeFolderPath = System.Text.RegularExpressions.Regex.Replace(relativeFolderPath, @"\\Calendar(?=\\|$)", "");
                                            relativeFolderPath = System.Text.RegularExpressions.Regex.Replace(relativeFolderPath, @"\\Task(?=\\|$)", "");
                                            relativeFolderPath = System.Text.RegularExpressions.Regex.Replace(relativeFolderPath, @"\\Contacts(?=\\|$)", "");

                                            // An empty relative path is skipped with no log row.
                                            // For example, "C:\\db\\box1.nsf\\Calendar" loses the
                                            // file path and then the "\\Calendar" segment, which
                                            // leaves "".
                                            if (!string.IsNullOrEmpty(relativeFolderPath))
                                            {
                                                // The destination path starts with the database file
                                                // name. For example, "jdoe" plus "\\Mail\\Inbox"
                                                // gives "jdoe\\Mail\\Inbox" and then "jdoe\\Inbox".
                                                // Each Replace removes every whole "\\Mail" segment, so
                                                // "\\Mailings" stays.
                                                string destinationPath = CombinePath(sourceUserMailBoxName, relativeFolderPath);
                                                destinationPath = System.Text.RegularExpressions.Regex.Replace(destinationPath, @"\\Mail(?=\\|$)", "");
                                                destinationPath = System.Text.RegularExpressions.Regex.Replace(destinationPath, @"\\Mail(?=\\|$)", "");
                                                if (!string.IsNullOrEmpty(destinationPath) && stopMigration == false)
                                                {
                                                    try
                                                    {
                                                        int emailCount = 0;

                                                        currentFolderPath = cfl.FullPath;
                                                        // The view is looked up by the folder's full path. A
                                                        // null view leaves emailCount at 0, so the folder only
                                                        // gets a log row.
                                                        Domino.NotesView folderView = currentFile.notesDatabase.GetView(cfl.FullPath);
                                                        if (folderView != null)
                                                        {
                                                            folderEntries = folderView.AllEntries;

                                                            if (folderEntries != null)
                                                            {
                                                                // Number of view entries, which is also the last
                                                                // index that GetNthEntry is called with below.
                                                                emailCount = folderEntries.Count;
                                                            }
                                                        }

                                                        // The log row is added and the progress bar resized
                                                        // on the UI thread before any item moves. Maximum is
                                                        // the count plus one, so each index from 1 to
                                                        // emailCount is a valid Value. With 120 entries
                                                        // Maximum is 121, and a folder with 0 entries gets
                                                        // 1.
                                                        if (cmdProcess.InvokeRequired)
                                                        {
                                                            MethodInvoker mi = delegate
                                                            {
                                                                savingLog = new savingLogProgress();
                                                                savingLog.mailbox_name = sourceUserMailBoxName;
                                                                savingLog.folder_path = relativeFolderPath;
                                                                savingLog.loaded_message_count = emailCount;
                                                                savingLog.saved_message_count = 0;
                                                                lblProceedingMessage.Text = "Fetched following Emails Please wait...";
                                                                prgProceedingMessage.Maximum = emailCount + 1;

                                                                if (savingLog != null)
                                                                {
                                                                    savingLogList.AddObject(savingLog);
                                                                    savingLogList.RefreshObject(savingLog);
                                                                    // Scrolls the log so that the newest folder row is
                                                                    // in view.
                                                                    savingLogList.EnsureVisible(savingLogList.GetItemCount() - 1);
                                                                }
                                                            };
                                                            cmdProcess.Invoke(mi);
                                                        }
                                                        else
                                                        {
                                                            savingLog = new savingLogProgress();
                                                            savingLog.mailbox_name = sourceUserMailBoxName;
                                                            savingLog.folder_path = relativeFolderPath;
                                                            savingLog.loaded_message_count = emailCount;
                                                            savingLog.saved_message_count = 0;
                                                            lblProceedingMessage.Text = "Fetched following Emails Please wait...";
                                                            prgProceedingMessage.Maximum = emailCount + 1;
                                                            if (savingLog != null)
                                                            {
                                                                savingLogList.AddObject(savingLog);
                                                                savingLogList.RefreshObject(savingLog);
                                                                savingLogList.EnsureVisible(savingLogList.GetItemCount() - 1);
                                                            }
                                                        }

                                                        // Destination folders are created only for folders
                                                        // with at least one entry. An empty folder gets a
                                                        // log row and nothing on the server.
                                                        if (emailCount > 0)
                                                        {

                                                            if (destination_exchange_client_ews != null)
                                                            {
                                                                // The empty class lets destinationFolderCreation
                                                                // choose a class from the name of the first segment
                                                                // it has to create. The three lazy folders are
                                                                // cleared so that the first contact, task or note of
                                                                // this folder creates its own target.
                                                                targetExchangeFolder = CreateDestinationfolderEws(destinationPath, "");
                                                                contactFolder = taskFolder = notesFolder = null;
                                                            }
                                                            else if (destination_exchange_client != null)
                                                            {
                                                                // The Mail type makes CreateDestinationfolder walk
                                                                // destinationPath below destinationMailbox's root,
                                                                // creating each segment that does not exist yet.
                                                                destination_folder = CreateDestinationfolder(destination_exchange_client, destinationPath, Aspose.Email.Clients.Exchange.ExchangeFolderType.Mail, destinationMailbox);
                                                            }

                                                            // Runs from 1 through emailCount inclusive (Notes counts
                                                            // entries from 1). A failing GetNthEntry or conversion
                                                            // is caught per item and the loop goes on.
                                                            for (int emailIndex = 1; emailIndex <= emailCount; emailIndex++)
                                                            {
                                                                // Any edition but the full one migrates at most 30
                                                                // items per folder. The cap applies per folder, not
                                                                // per file or run.
                                                                if (SoftwareAs != zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5368) && emailIndex > 30)
                                                                {
                                                                    break;
                                                                }
                                                                // Checked before each fetch. After Stop, the item in
                                                                // progress completes and no further item starts.
                                                                if (stopMigration == true)
                                                                {
                                                                    break;
                                                                }
                                                                try
                                                                {
                                                                    Domino.NotesViewEntry folderEntry = folderEntries.GetNthEntry(emailIndex);
                                                                    // A null conversion result skips the item without
                                                                    // counting it or updating the progress display.
                                                                    Aspose.Email.Mapi.MapiMessage mapimessage = folderConverter.convertMapiMessage(folderEntry);

                                                                    if (mapimessage != null)
                                                                    {
                                                                        // On the EWS path appointments and plain mail go
                                                                        // through createMimeMessageInMailBox as MIME messages.
                                                                        if (destination_exchange_client_ews != null)
                                                                        {
                                                                            if (mapimessage.MessageClass == "IPM.Appointment")
                                                                            {
                                                                                if (targetExchangeFolder != null)
                                                                                {
                                                                                    createMimeMessageInMailBox(targetExchangeFolder.Id, mapimessage);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (mapimessage.MessageClass == "IPM.Contact")
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        string mfolder = "";
                                                                                        if (contactFolder == null)
                                                                                        {
                                                                                            // Built only for the first contact of the folder.
                                                                                            // CombinePath adds no mailbox prefix here, so
                                                                                            // "\\Inbox" becomes "\\Inbox\\Contacts", which the
                                                                                            // walk treats as Inbox and then Contacts directly
                                                                                            // under the message folder root.
                                                                                            mfolder = CombinePath(relativeFolderPath, "Contacts");
                                                                                        }
                                                                                        if (contactFolder == null && destination_exchange_client_ews != null)
                                                                                        {
                                                                                            // Every segment that has to be created on this walk
                                                                                            // gets the IPM.Contact class, not only the last one.
                                                                                            contactFolder = CreateDestinationfolderEws(mfolder, "IPM.Contact");
                                                                                        }

                                                                                        if (contactFolder != null)
                                                                                        {
                                                                                            // If the converted item is not a MapiContact, the
                                                                                            // cast throws and the catch below rethrows. The
                                                                                            // per-item catch then skips the item without
                                                                                            // counting it.
                                                                                            Aspose.Email.Mapi.MapiContact contactItem = (Aspose.Email.Mapi.MapiContact)mapimessage.ToMapiMessageItem();

                                                                                            createEwsContact(contactFolder.Id, contactItem);
                                                                                        }
                                                                                    }
                                                                                    catch
                                                                                    {
                                                                                        throw;
                                                                                    }
                                                                                }
                                                                                else if (mapimessage.MessageClass == "IPM.Task")
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        string mfolder = "";
                                                                                        if (taskFolder == null)
                                                                                        {
                                                                                            // As with contacts, this is built only for the first
                                                                                            // task of the folder, so "\\Inbox" gives
                                                                                            // "\\Inbox\\Tasks". Every segment created on that
                                                                                            // walk gets IPM.Task.
                                                                                            mfolder = CombinePath(relativeFolderPath, "Tasks");
                                                                                        }
                                                                                        if (taskFolder == null && destination_exchange_client_ews != null)
                                                                                        {
                                                                                            taskFolder = CreateDestinationfolderEws(mfolder, "IPM.Task");
                                                                                        }

                                                                                        if (taskFolder != null)
                                                                                        {
                                                                                            Aspose.Email.Mapi.MapiTask taskItem = (Aspose.Email.Mapi.MapiTask)mapimessage.ToMapiMessageItem();

                                                                                            createEwsTask(taskFolder.Id, taskItem);
                                                                                        }
                                                                                    }
                                                                                    catch
                                                                                    {
                                                                                        throw;
                                                                                    }
                                                                                }
                                                                                else if (mapimessage.MessageClass == "IPM.StickyNote")
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        string mfolder = "";
                                                                                        if (notesFolder == null)
                                                                                        {
                                                                                            // Sticky notes go to a "Notes" subfolder of the
                                                                                            // relative path, created with the IPM.Note class.
                                                                                            // createEwsNote then gives each saved item the
                                                                                            // IPM.StickyNote class.
                                                                                            mfolder = CombinePath(relativeFolderPath, "Notes");
                                                                                        }
                                                                                        if (notesFolder == null && destination_exchange_client_ews != null)
                                                                                        {
                                                                                            notesFolder = CreateDestinationfolderEws(mfolder, "IPM.Note");
                                                                                        }

                                                                                        if (notesFolder != null)
                                                                                        {
                                                                                            Aspose.Email.Mapi.MapiNote noteItem = (Aspose.Email.Mapi.MapiNote)mapimessage.ToMapiMessageItem();

                                                                                            createEwsNote(notesFolder.Id, noteItem);
                                                                                        }
                                                                                    }
                                                                                    catch
                                                                                    {
                                                                                        throw;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (targetExchangeFolder != null)
                                                                                    {
                                                                                        // Every other class, plain mail included, is
                                                                                        // uploaded as MIME into this folder's target.
                                                                                        createMimeMessageInMailBox(targetExchangeFolder.Id, mapimessage);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        else if (destination_exchange_client != null && mapimessage != null)
                                                                        {
                                                                            if (mapimessage.MessageClass == "IPM.Appointment")
                                                                            {
                                                                                // On the Aspose path, appointments are converted to
                                                                                // a MailMessage with default options and appended
                                                                                // like mail, not created as calendar items.
                                                                                Aspose.Email.MailMessage mailMessage = mapimessage.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
                                                                                if (mailMessage != null)
                                                                                {
                                                                                    if (destination_folder != null)
                                                                                    {
                                                                                        destination_exchange_client.AppendMessage(destination_folder.Uri, mailMessage);
                                                                                    }
                                                                                }
                                                                            }
                                                                            else if (mapimessage.MessageClass == "IPM.Contact")
                                                                            {
                                                                                try
                                                                                {
                                                                                    string mfolder = "";
                                                                                    if (contactFolder_tbl == null)
                                                                                    {
                                                                                        mfolder = CombinePath(relativeFolderPath, "Contacts");
                                                                                    }

                                                                                    // This lookup runs for every contact, not only the
                                                                                    // first. Once the mailbox root has been read, the
                                                                                    // Contacts type makes CreateDestinationfolder return
                                                                                    // the mailbox's own Contacts folder whenever that
                                                                                    // folder can be looked up. mfolder matters only if
                                                                                    // that lookup fails.
                                                                                    if (destination_exchange_client != null)
                                                                                    {
                                                                                        contactFolder_tbl = CreateDestinationfolder(destination_exchange_client, mfolder, Aspose.Email.Clients.Exchange.ExchangeFolderType.Contacts, destinationMailbox);
                                                                                    }

                                                                                    if (contactFolder_tbl != null)
                                                                                    {
                                                                                        createOutlookContact(contactFolder_tbl, (Aspose.Email.Mapi.MapiContact)mapimessage.ToMapiMessageItem());
                                                                                    }
                                                                                }
                                                                                catch
                                                                                {

                                                                                }
                                                                            }
                                                                            else if (mapimessage.MessageClass == "IPM.Task")
                                                                            {
                                                                                try
                                                                                {
                                                                                    string mfolder = "";
                                                                                    if (taskFolder_tbl == null)
                                                                                    {
                                                                                        mfolder = CombinePath(relativeFolderPath, "Calendar");
                                                                                    }

                                                                                    // As with contacts, this runs for every task. The
                                                                                    // Tasks type makes CreateDestinationfolder return
                                                                                    // the mailbox's own Tasks folder whenever it can be
                                                                                    // found.
                                                                                    if (destination_exchange_client != null)
                                                                                    {
                                                                                        taskFolder_tbl = CreateDestinationfolder(destination_exchange_client, mfolder, Aspose.Email.Clients.Exchange.ExchangeFolderType.Tasks, destinationMailbox);
                                                                                    }

                                                                                    if (taskFolder_tbl != null)
                                                                                    {
                                                                                        createOutlookTask(taskFolder_tbl, mapimessage);
                                                                                    }
                                                                                }
                                                                                catch
                                                                                {

                                                                                }
                                                                            }
                                                                            else if (mapimessage.MessageClass == "IPM.StickyNote")
                                                                            {
                                                                                try
                                                                                {
                                                                                    string mfolder = "";
                                                                                    if (notesFolder_tbl == null)
                                                                                    {
                                                                                        mfolder = CombinePath(relativeFolderPath, "Tasks");
                                                                                    }

                                                                                    if (destination_exchange_client != null)
                                                                                    {
                                                                                        notesFolder_tbl = CreateDestinationfolder(destination_exchange_client, mfolder, Aspose.Email.Clients.Exchange.ExchangeFolderType.Notes, destinationMailbox);
                                                                                    }

                                                                                    if (notesFolder_tbl != null)
                                                                                    {
                                                                                        createOutlookNote(notesFolder_tbl, mapimessage);
                                                                                    }
                                                                                }
                                                                                catch
                                                                                {

                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Mail is converted with default
                                                                                // MailConversionOptions and appended to the folder
                                                                                // chosen for this source folder. When
                                                                                // destination_folder is null, nothing is appended.
                                                                                Aspose.Email.MailMessage mailMessage = mapimessage.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
                                                                                if (mailMessage != null)
                                                                                {
                                                                                    if (destination_folder != null)
                                                                                    {
                                                                                        destination_exchange_client.AppendMessage(destination_folder.Uri, mailMessage);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // The saved count goes up once per item that gets
                                                                        // here. An item whose upload fails does not.
                                                                        savingLog.saved_message_count++;

                                                                        // Any control's Invoke runs on the UI thread, so
                                                                        // pstFileListingsInfo serves here as cmdProcess does
                                                                        // elsewhere. The bar moves for every item, but the
                                                                        // label and the log row refresh only when the item
                                                                        // has a subject.
                                                                        if (pstFileListingsInfo.InvokeRequired)
                                                                        {
                                                                            MethodInvoker mi = delegate
                                                                            {
                                                                                prgProceedingMessage.Value = emailIndex;
                                                                                if (mapimessage.Subject != null)
                                                                                {
                                                                                    lblProceedingMessage.Text = "Moving - " + emailIndex + "/" + emailCount + " - " + mapimessage.Subject + " , Please wait...";
                                                                                    if (savingLog != null)
                                                                                    {
                                                                                        savingLogList.RefreshObject(savingLog);
                                                                                    }
                                                                                }
                                                                            };
                                                                            pstFileListingsInfo.Invoke(mi);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (mapimessage.Subject != null)
                                                                            {
                                                                                lblProceedingMessage.Text = "Moving - " + emailIndex + "/" + emailCount + " - " + mapimessage.Subject + " , Please wait...";
                                                                                if (savingLog != null)
                                                                                {
                                                                                    savingLogList.RefreshObject(savingLog);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch
                                                                {

                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }

                        if (cmdProcess.InvokeRequired)
                        {
                            MethodInvoker mi = delegate
                            {
                                // The file is marked "Stop" if the flag was raised at any point up
                                // to now, even after its last item.
                                if (stopMigration == true)
                                {
                                    currentFile.Status = "Stop";
                                }
                                else
                                {
                                    currentFile.Status = "Completed";
                                }

                                // RefreshObject redraws the row so that the new Status shows.
                                PSTFilelist.RefreshObject(currentFile);
                            };
                            cmdProcess.Invoke(mi);
                        }
                        else
                        {

                            if (stopMigration == true)
                            {
                                currentFile.Status = "Stop";
                            }
                            else
                            {
                                currentFile.Status = "Completed";
                            }
                            PSTFilelist.RefreshObject(currentFile);

                        }
                    }

                    // Runs after every file has been handled. The "Completed" text makes the next
                    // click on cmdProcess close the form, through the else branch of
                    // StartMigration.
                    if (cmdProcess.InvokeRequired)
                    {
                        MethodInvoker mi = delegate
                        {
                            cmdProcess.Enabled = true;
                            prgProceedingMessage.Value = 0;
                            cmdProcess.Text = "Completed";
                            lblProceedingMessage.Text = "Process Finished !";
                        };
                        cmdProcess.Invoke(mi);
                    }
                    else
                    {

                        cmdProcess.Enabled = true;
                        prgProceedingMessage.Value = 0;
                        cmdProcess.Text = "Completed";
                        lblProceedingMessage.Text = "Process Finished !";
                    }
                }
                catch
                {

                }
            }
            // Runs even when the file list was empty or an error escaped, so the Stop button
            // always goes back to Browse and the button that Start disabled is enabled again.
            if (cmdProcess.InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    btnBrowse.Text = "Browse";
                    lnkSmtpMapping.Enabled = true;
                    PSTFilelist.Enabled = true;
                    cmdProcess.Enabled = true;
                };
                cmdProcess.Invoke(mi);
            }
            else
            {
                btnBrowse.Text = "Browse";
                lnkSmtpMapping.Enabled = true;
                PSTFilelist.Enabled = true;
                cmdProcess.Enabled = true;
            }

        }

        /// <summary>
        /// Finds or creates each "::" or "/" separated segment below MsgFolderRoot, matching
        /// display names exactly with case. New folders get custom_item_class. Returns the last
        /// folder found or made, or null if an error escapes.
        /// </summary>
        private Microsoft.Exchange.WebServices.Data.Folder destinationFolderCreation(string folderPath, string custom_item_class)
        {
            bool overwriteContactFolder = false;
            bool overwriteCalendarFolder = false;

            try
            {
                overwriteContactFolder = false;
                overwriteCalendarFolder = false;
                // Backslash is also a separator, so paths built with CombinePath split into their
                // segments. Empty parts from leading or doubled separators are skipped by the
                // walk.
                string[] paths = folderPath.Split(new string[] { "::", "/", "\\" }, StringSplitOptions.None);

                if (custom_item_class == "IPM.Tasks" || custom_item_class == "Outlook.Task")
                {
                    custom_item_class = "IPM.Contact";
                }
                else if (custom_item_class == "IPM.StickyNote" || custom_item_class == "Outlook.StickyNote")
                {
                    custom_item_class = "IPM.StickyNote";
                }
                else if (custom_item_class == "Outlook.Appointment" || custom_item_class == "IPM.Appointment")
                {
                    custom_item_class = "IPM.Task";
                }
                else if (custom_item_class == "Tasks" || custom_item_class == "IPM.Reminder")
                {
                    custom_item_class = "IPM.Note";
                }
                else if (custom_item_class == "IPM.Appointment.MP3" || custom_item_class == "Outlook.Appointment.MP3")
                {
                    custom_item_class = "IPM.Contact";
                }

                // These flags only control whether contactFolder or calendarFolder are overwritten
                // during the walk.
                if (folderPath.ToLower().Contains("outlook.appointment.mp3"))
                {
                    overwriteContactFolder = true;
                }
                else if (folderPath.ToLower().Contains("outlook.task"))
                {
                    overwriteCalendarFolder = true;
                }

                Microsoft.Exchange.WebServices.Data.Folder parent = null;
                Microsoft.Exchange.WebServices.Data.FolderId parentId = null;
                // A non-empty destinationMailbox makes the root the MsgFolderRoot of that SMTP
                // mailbox. Otherwise the service's own root is bound.
                if (!string.IsNullOrEmpty(destinationMailbox))
                {
                    // A FolderId for another mailbox's well-known folder is only an identifier, so
                    // no server call happens until FindFolders below.
                    parentId = new Microsoft.Exchange.WebServices.Data.FolderId(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.MsgFolderRoot, destinationMailbox);
                }
                else
                {
                    // Bind contacts the server. A failure here escapes to the outer catch, and the
                    // method returns null.
                    parent = Microsoft.Exchange.WebServices.Data.Folder.Bind(destination_exchange_client_ews, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.MsgFolderRoot);
                    parentId = parent.Id;
                }
                foreach (string path in paths)
                {
                    if (!string.IsNullOrEmpty(path) && destination_exchange_client_ews != null)
                    {
                        try
                        {
                            // FolderView(int.MaxValue) asks for all child folders in one page. The
                            // children are listed again for each segment because parentId moves
                            // one level down each time.
                            var folders = destination_exchange_client_ews.FindFolders(parentId, new Microsoft.Exchange.WebServices.Data.FolderView(int.MaxValue));
                            bool folderFound = false;

                            foreach (var folder in folders)
                            {
                                // Any child of class IPM.Contact replaces the stored contactFolder
                                // or calendarFolder while the walk goes on.
                                if (overwriteContactFolder == true)
                                {
                                    if (folder.FolderClass == "IPM.Contact")
                                    {
                                        contactFolder = folder;
                                    }
                                }
                                else if (overwriteCalendarFolder == true && folder.FolderClass == "IPM.Contact")
                                {
                                    calendarFolder = folder;
                                }
                                // With no break, if two children share the name, the later one
                                // becomes the parent.
                                if (folder.DisplayName == path)
                                {
                                    folderFound = true;
                                    parent = folder;
                                    parentId = folder.Id;
                                }
                            }
                            if (folderFound == false)
                            {
                                // An empty class is chosen from the first segment that has to be
                                // created and then kept, because custom_item_class is overwritten.
                                // For "box1\\Calendar" with neither folder present, "box1" falls
                                // to the final branch and gets IPM.Note, so "Calendar" below it
                                // also gets IPM.Note. Only a path whose first created segment is
                                // "Calendar" gets IPM.Appointment.
                                if (custom_item_class == "")
                                {
                                    if (path == "Outlook.EmailAccount.Archive")
                                    {
                                        custom_item_class = "IPM.Appointment";
                                    }
                                    else if (path == "Contacts")
                                    {
                                        custom_item_class = "IPM.Contact";
                                    }
                                    else if (path == "Archive")
                                    {
                                        custom_item_class = "IPM.Contact";
                                    }
                                    else if (path == "Draft")
                                    {
                                        custom_item_class = "IPM.Note";
                                    }
                                    else if (path == "Tasks")
                                    {
                                        custom_item_class = "IPM.Task";
                                    }
                                    else if (path == "Calendar")
                                    {
                                        custom_item_class = "IPM.Appointment";
                                    }
                                    else
                                    {
                                        custom_item_class = "IPM.Note";
                                    }
                                }

                                Microsoft.Exchange.WebServices.Data.Folder newFolder = new Microsoft.Exchange.WebServices.Data.Folder(destination_exchange_client_ews);
                                newFolder.DisplayName = path;

                                newFolder.FolderClass = custom_item_class;

                                // Save creates the folder under parentId on the server.
                                // newFolder.Id is then set, and the next segment goes inside this
                                // folder.
                                newFolder.Save(parentId);
                                parent = newFolder;
                                parentId = newFolder.Id;
                            }
                        }
                        catch (Exception excp)
                        {
                            Console.WriteLine(excp.Message);
                        }
                    }
                }

                // Returns null when a mailbox was named and no segment was found or created, since
                // parent is bound only in the other branch.
                return parent;
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns whatever destinationFolderCreation returns. That method handles its own errors
        /// and gives null on failure, and callers check for null before saving into the folder.
        /// </summary>
        private Microsoft.Exchange.WebServices.Data.Folder CreateDestinationfolderEws(string folderPath, string custom_item_class)
        {
            try
            {
                return destinationFolderCreation(folderPath, custom_item_class);
            }
            catch (Exception excp)
            {
                System.Windows.Forms.MessageBox.Show(excp.Message);
                return Microsoft.Exchange.WebServices.Data.Folder.Bind(destination_exchange_client_ews, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Inbox);
            }
        }

        /// <summary>
        /// Uploads into targetExchangeFolder and swallows the error that createMimeMessageInMailBox
        /// rethrows, although that method's message box still appears first.
        /// </summary>
        private void saveEmlInOffice365IntoMailBox(string subject, Aspose.Email.Mapi.MapiMessage mpmessage)
        {
            try
            {
                if (targetExchangeFolder != null)
                {
                    try
                    {
                        createMimeMessageInMailBox(targetExchangeFolder.Id, mpmessage);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the message as an EML file under tempPath, loads the bytes into an EWS
        /// EmailMessage as MIME content, sets the delivery time and message flags as extended
        /// properties, and saves the message into fid. The temp file is deleted only after a
        /// successful save, so each failed upload leaves its file in tempPath. Errors show a
        /// message box from the worker thread and are then rethrown.
        /// </summary>
        private void createMimeMessageInMailBox(Microsoft.Exchange.WebServices.Data.FolderId fid, Aspose.Email.Mapi.MapiMessage message)
        {
            try
            {
                // The name is a random number from GetUniqueFileName. The folder path must already
                // exist.
                string emlfilename = tempPath + "\\" + GetUniqueFileName() + ".eml";

                message.Save(emlfilename, Aspose.Email.SaveOptions.DefaultEml);

                Microsoft.Exchange.WebServices.Data.EmailMessage emailobject = new Microsoft.Exchange.WebServices.Data.EmailMessage(destination_exchange_client_ews);

                using (System.IO.FileStream _fs = new System.IO.FileStream(emlfilename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // Reads in a loop until the whole file is in memory, because one Read may
                    // return fewer bytes than asked. The cast to int limits the file to 2 GB.
                    byte[] _data = new byte[_fs.Length];
                    int _bytesToRead = (int)_fs.Length;
                    int _offset = 0;
                    while (_bytesToRead > 0)
                    {
                        int _read = _fs.Read(_data, _offset, _bytesToRead);
                        if (_read == 0)
                            break;
                        _offset += _read;
                        _bytesToRead -= _read;
                    }
                    // The bytes are passed as they are, labelled UTF-8. Nothing is re-encoded.
                    emailobject.MimeContent = new Microsoft.Exchange.WebServices.Data.MimeContent("UTF-8", _data);
                    _fs.Close();
                }

                // In MAPI, property tag 0x0E07 is PR_MESSAGE_FLAGS. The value 1 set below is
                // MSGFLAG_READ, so the item is stored as read.
                Microsoft.Exchange.WebServices.Data.ExtendedPropertyDefinition PR_MESSAGE_FLAGS = new Microsoft.Exchange.WebServices.Data.ExtendedPropertyDefinition(0xE07, Microsoft.Exchange.WebServices.Data.MapiPropertyType.Integer);

                //----------MESSAGE_DELIVERY_TIME-------------
                emailobject.SetExtendedProperty(new Microsoft.Exchange.WebServices.Data.ExtendedPropertyDefinition(0x0E06, Microsoft.Exchange.WebServices.Data.MapiPropertyType.SystemTime), message.DeliveryTime);
                emailobject.SetExtendedProperty(PR_MESSAGE_FLAGS, 1);

                try
                {
                    // Save into fid creates the item in that folder with the properties set above.
                    emailobject.Save(fid);
                    System.IO.File.Delete(emlfilename);
                }
                catch (Exception)
                {
                    throw;
                }

                emailobject = null;
            }
            catch (Exception excp)
            {
                // The failure is shown, then handed on so the caller does not count the item.
                System.Windows.Forms.MessageBox.Show(excp.Message);
                throw;
            }
        }

        /// <summary>
        /// Folds a new GUID into one 32-bit value by XOR of its four 4-byte words and formats it
        /// with at least seven digits: for example, 42 becomes "0000042" and the largest value
        /// becomes "4294967295". The result is random rather than guaranteed unique, so two calls
        /// can return the same name.
        /// </summary>
        public string GetUniqueFileName()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            uint iRandom =
            BitConverter.ToUInt32(buffer, 0) ^
            BitConverter.ToUInt32(buffer, 4) ^
            BitConverter.ToUInt32(buffer, 8) ^
            BitConverter.ToUInt32(buffer, 12);

            return iRandom.ToString("0000000");
        }

        /// <summary>
        /// Copies a MapiContact into a new EWS Contact group by group and saves it into fid. Each
        /// group has its own try, so a failing field skips the rest of its group but not later
        /// groups. Text fields are copied only when non-empty. A save error is logged and rethrown.
        /// </summary>
        private void createEwsContact(Microsoft.Exchange.WebServices.Data.FolderId fid, Aspose.Email.Mapi.MapiContact mitem)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Contact contact = new Microsoft.Exchange.WebServices.Data.Contact(destination_exchange_client_ews);
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry homeaddress = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry workaddress = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry otheraddress = new Microsoft.Exchange.WebServices.Data.PhysicalAddressEntry();
                Microsoft.Exchange.WebServices.Data.EmailAddress email1 = new Microsoft.Exchange.WebServices.Data.EmailAddress();
                Microsoft.Exchange.WebServices.Data.EmailAddress email2 = new Microsoft.Exchange.WebServices.Data.EmailAddress();
                Microsoft.Exchange.WebServices.Data.EmailAddress email3 = new Microsoft.Exchange.WebServices.Data.EmailAddress();

                string displayname = mitem.NameInfo.DisplayName;
                if (!string.IsNullOrEmpty(displayname))
                {
                    try
                    {
                        contact.DisplayName = displayname;
                    }
                    catch
                    {

                    }
                }

                try
                {
                    contact.GivenName = mitem.NameInfo.GivenName;
                    contact.MiddleName = mitem.NameInfo.MiddleName;
                    contact.Surname = mitem.NameInfo.Surname;
                    // Files the contact as "Surname, GivenName".
                    contact.FileAsMapping = Microsoft.Exchange.WebServices.Data.FileAsMapping.SurnameCommaGivenName;
                }
                catch
                {

                }
                try
                {
                    string companyname = mitem.ProfessionalInfo.CompanyName;
                    if (!string.IsNullOrEmpty(companyname))
                    {
                        contact.CompanyName = companyname;
                    }

                    string deptname = mitem.ProfessionalInfo.DepartmentName;
                    if (!string.IsNullOrEmpty(deptname))
                    {
                        contact.Department = deptname;
                    }

                    string managername = mitem.ProfessionalInfo.ManagerName;
                    if (!string.IsNullOrEmpty(managername))
                    {
                        contact.Manager = managername;
                    }

                    string officename = mitem.ProfessionalInfo.OfficeLocation;
                    if (!string.IsNullOrEmpty(officename))
                    {
                        contact.OfficeLocation = officename;
                    }

                    string prof = mitem.ProfessionalInfo.Profession;
                    if (!string.IsNullOrEmpty(prof))
                    {
                        contact.Profession = prof;
                    }

                    string title = mitem.ProfessionalInfo.Title;
                    if (!string.IsNullOrEmpty(title))
                    {
                        contact.JobTitle = title;
                    }

                    string assistant = mitem.ProfessionalInfo.Assistant;
                    if (!string.IsNullOrEmpty(assistant))
                    {
                        contact.AssistantName = assistant;
                    }

                    string pweb = mitem.PersonalInfo.PersonalHomePage;
                    if (!string.IsNullOrEmpty(pweb))
                    {

                    }

                    string bweb = mitem.PersonalInfo.BusinessHomePage;
                    if (!string.IsNullOrEmpty(bweb))
                    {
                        contact.BusinessHomePage = bweb;
                    }

                    string spname = mitem.PersonalInfo.SpouseName;
                    if (!string.IsNullOrEmpty(spname))
                    {
                        contact.SpouseName = spname;
                    }

                    // Address fills Street first, and a non-empty Street below overwrites it, so
                    // Street wins when both are present. The work and other addresses follow the
                    // same order.
                    string haddress = mitem.PhysicalAddresses.HomeAddress.Address;
                    if (!string.IsNullOrEmpty(haddress))
                    {
                        homeaddress.Street = haddress;
                    }
                    string hcity = mitem.PhysicalAddresses.HomeAddress.City;
                    if (!string.IsNullOrEmpty(hcity))
                    {
                        homeaddress.City = hcity;
                    }
                    string hcountry = mitem.PhysicalAddresses.HomeAddress.Country;
                    if (!string.IsNullOrEmpty(hcountry))
                    {
                        homeaddress.CountryOrRegion = hcountry;
                    }
                    string hcountrycode = mitem.PhysicalAddresses.HomeAddress.CountryCode;
                    if (!string.IsNullOrEmpty(hcountrycode))
                    {

                    }
                    string hpostalcode = mitem.PhysicalAddresses.HomeAddress.PostalCode;
                    if (!string.IsNullOrEmpty(hpostalcode))
                    {
                        homeaddress.PostalCode = hpostalcode;
                    }
                    string hpobox = mitem.PhysicalAddresses.HomeAddress.PostOfficeBox;
                    if (!string.IsNullOrEmpty(hpobox))
                    {

                    }
                    string hstate = mitem.PhysicalAddresses.HomeAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(hstate))
                    {
                        homeaddress.State = hstate;
                    }

                    string hstreet = mitem.PhysicalAddresses.HomeAddress.Street;
                    if (!string.IsNullOrEmpty(hstreet))
                    {
                        homeaddress.Street = hstreet;
                    }

                    //work
                    string waddress = mitem.PhysicalAddresses.WorkAddress.Address;
                    if (!string.IsNullOrEmpty(waddress))
                    {
                        workaddress.Street = waddress;
                    }
                    string wcity = mitem.PhysicalAddresses.WorkAddress.City;
                    if (!string.IsNullOrEmpty(wcity))
                    {
                        workaddress.City = wcity;
                    }
                    string wcountry = mitem.PhysicalAddresses.WorkAddress.Country;
                    if (!string.IsNullOrEmpty(wcountry))
                    {
                        workaddress.CountryOrRegion = wcountry;
                    }
                    string wcountrycode = mitem.PhysicalAddresses.WorkAddress.CountryCode;
                    if (!string.IsNullOrEmpty(wcountrycode))
                    {

                    }
                    string wpostalcode = mitem.PhysicalAddresses.WorkAddress.PostalCode;
                    if (!string.IsNullOrEmpty(wpostalcode))
                    {
                        workaddress.PostalCode = wpostalcode;
                    }
                    string wpobox = mitem.PhysicalAddresses.WorkAddress.PostOfficeBox;
                    if (!string.IsNullOrEmpty(wpobox))
                    {

                    }
                    string wstate = mitem.PhysicalAddresses.WorkAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(wstate))
                    {
                        workaddress.State = wstate;
                    }

                    string wstreet = mitem.PhysicalAddresses.WorkAddress.Street;
                    if (!string.IsNullOrEmpty(wstreet))
                    {
                        workaddress.Street = wstreet;
                    }


                    //other
                    string oaddress = mitem.PhysicalAddresses.OtherAddress.Address;
                    if (!string.IsNullOrEmpty(oaddress))
                    {
                        otheraddress.Street = oaddress;
                    }
                    string ocity = mitem.PhysicalAddresses.OtherAddress.City;
                    if (!string.IsNullOrEmpty(ocity))
                    {
                        otheraddress.City = ocity;
                    }
                    string ocountry = mitem.PhysicalAddresses.OtherAddress.Country;
                    if (!string.IsNullOrEmpty(ocountry))
                    {
                        otheraddress.CountryOrRegion = ocountry;
                    }
                    string ocountrycode = mitem.PhysicalAddresses.OtherAddress.CountryCode;
                    if (!string.IsNullOrEmpty(ocountrycode))
                    {

                    }
                    string opostalcode = mitem.PhysicalAddresses.OtherAddress.PostalCode;
                    if (!string.IsNullOrEmpty(opostalcode))
                    {
                        otheraddress.PostalCode = opostalcode;
                    }
                    string opobox = mitem.PhysicalAddresses.OtherAddress.PostOfficeBox;
                    if (!string.IsNullOrEmpty(opobox))
                    {

                    }
                    string ostate = mitem.PhysicalAddresses.OtherAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(ostate))
                    {
                        otheraddress.State = ostate;
                    }

                    string ostreet = mitem.PhysicalAddresses.OtherAddress.Street;
                    if (!string.IsNullOrEmpty(ostreet))
                    {
                        otheraddress.Street = ostreet;
                    }

                    // All three address entries are stored, including ones with no field set.
                    contact.PhysicalAddresses[Microsoft.Exchange.WebServices.Data.PhysicalAddressKey.Home] = homeaddress;
                    contact.PhysicalAddresses[Microsoft.Exchange.WebServices.Data.PhysicalAddressKey.Business] = workaddress;
                    contact.PhysicalAddresses[Microsoft.Exchange.WebServices.Data.PhysicalAddressKey.Other] = otheraddress;
                }
                catch
                {

                }

                try
                {
                    // An e-mail slot is stored only if it has a display name or an address. Empty
                    // slots are left out.
                    bool hasEmail1 = false;
                    string email1name = mitem.ElectronicAddresses.Email1.DisplayName;
                    if (!string.IsNullOrEmpty(email1name))
                    {
                        email1.Name = email1name;
                        hasEmail1 = true;
                    }
                    string email1_add = mitem.ElectronicAddresses.Email1.EmailAddress;
                    if (!string.IsNullOrEmpty(email1_add))
                    {
                        email1.Address = email1_add;
                        hasEmail1 = true;
                    }

                    bool hasEmail2 = false;
                    string email2name = mitem.ElectronicAddresses.Email2.DisplayName;
                    if (!string.IsNullOrEmpty(email2name))
                    {
                        email2.Name = email2name;
                        hasEmail2 = true;
                    }
                    string email2_add = mitem.ElectronicAddresses.Email2.EmailAddress;
                    if (!string.IsNullOrEmpty(email2_add))
                    {
                        email2.Address = email2_add;
                        hasEmail2 = true;
                    }

                    bool hasEmail3 = false;
                    string email3name = mitem.ElectronicAddresses.Email3.DisplayName;
                    if (!string.IsNullOrEmpty(email3name))
                    {
                        email3.Name = email3name;
                        hasEmail3 = true;
                    }
                    string email3_add = mitem.ElectronicAddresses.Email3.EmailAddress;
                    if (!string.IsNullOrEmpty(email3_add))
                    {
                        email3.Address = email3_add;
                        hasEmail3 = true;
                    }

                    if (hasEmail1 == true)
                    {
                        contact.EmailAddresses[Microsoft.Exchange.WebServices.Data.EmailAddressKey.EmailAddress1] = email1;
                    }
                    if (hasEmail2 == true)
                    {
                        contact.EmailAddresses[Microsoft.Exchange.WebServices.Data.EmailAddressKey.EmailAddress2] = email2;
                    }
                    if (hasEmail3 == true)
                    {
                        contact.EmailAddresses[Microsoft.Exchange.WebServices.Data.EmailAddressKey.EmailAddress3] = email3;
                    }
                }
                catch
                {

                }

                try
                {
                    string assistantphone = mitem.Telephones.AssistantTelephoneNumber;
                    if (!string.IsNullOrEmpty(assistantphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.AssistantPhone] = assistantphone;
                    }

                    string businessphone2 = mitem.Telephones.Business2TelephoneNumber;
                    if (!string.IsNullOrEmpty(businessphone2))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.BusinessPhone2] = businessphone2;
                    }

                    string businessphone = mitem.Telephones.BusinessTelephoneNumber;
                    if (!string.IsNullOrEmpty(businessphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.BusinessPhone] = businessphone;
                    }


                    string callbackphone = mitem.Telephones.CallbackTelephoneNumber;
                    if (!string.IsNullOrEmpty(callbackphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.Callback] = callbackphone;
                    }

                    // Fax numbers come from ElectronicAddresses but go into PhoneNumbers, where
                    // EWS keeps faxes.
                    string homefax = mitem.ElectronicAddresses.HomeFax.FaxNumber;
                    if (!string.IsNullOrEmpty(homefax))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.HomeFax] = homefax;
                    }

                    string businessfax = mitem.ElectronicAddresses.BusinessFax.FaxNumber;
                    if (!string.IsNullOrEmpty(businessfax))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.BusinessFax] = businessfax;
                    }

                    string carphone = mitem.Telephones.CarTelephoneNumber;
                    if (!string.IsNullOrEmpty(carphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.CarPhone] = carphone;
                    }

                    string companyphone = mitem.Telephones.CompanyMainTelephoneNumber;
                    if (!string.IsNullOrEmpty(companyphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.CompanyMainPhone] = companyphone;
                    }

                    string homephone2 = mitem.Telephones.Home2TelephoneNumber;
                    if (!string.IsNullOrEmpty(homephone2))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.HomePhone2] = homephone2;
                    }

                    string homephone = mitem.Telephones.HomeTelephoneNumber;
                    if (!string.IsNullOrEmpty(homephone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.HomePhone] = homephone;
                    }

                    string isdn = mitem.Telephones.IsdnNumber;
                    if (!string.IsNullOrEmpty(isdn))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.Isdn] = isdn;
                    }

                    string mobilephone = mitem.Telephones.MobileTelephoneNumber;
                    if (!string.IsNullOrEmpty(mobilephone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.MobilePhone] = mobilephone;
                    }

                    string otherphone = mitem.Telephones.OtherTelephoneNumber;
                    if (!string.IsNullOrEmpty(otherphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.OtherTelephone] = otherphone;
                    }

                    string pagerphone = mitem.Telephones.PagerTelephoneNumber;
                    if (!string.IsNullOrEmpty(pagerphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.Pager] = pagerphone;
                    }

                    string primaryphone = mitem.Telephones.PrimaryTelephoneNumber;
                    if (!string.IsNullOrEmpty(primaryphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.PrimaryPhone] = primaryphone;
                    }

                    string radiophone = mitem.Telephones.RadioTelephoneNumber;
                    if (!string.IsNullOrEmpty(radiophone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.RadioPhone] = radiophone;
                    }

                    string telex = mitem.Telephones.TelexNumber;
                    if (!string.IsNullOrEmpty(telex))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.Telex] = telex;
                    }


                    string ttyphone = mitem.Telephones.TtyTddPhoneNumber;
                    if (!string.IsNullOrEmpty(ttyphone))
                    {
                        contact.PhoneNumbers[Microsoft.Exchange.WebServices.Data.PhoneNumberKey.TtyTddPhone] = ttyphone;
                    }


                    string initial = mitem.NameInfo.Initials;
                    if (!string.IsNullOrEmpty(initial))
                    {
                        contact.Initials = initial;
                    }

                    string nickname = mitem.NameInfo.Nickname;
                    if (!string.IsNullOrEmpty(nickname))
                    {
                        contact.NickName = nickname;
                    }

                    string body = mitem.Body;
                    if (!string.IsNullOrEmpty(body))
                    {
                        contact.Body = body;
                    }
                }
                catch
                {

                }

                try
                {
                    // One save creates the contact with every field gathered above. An error here
                    // is logged and handed on, so the caller does not count the contact.
                    contact.Save(fid);

                }
                catch (Exception excp)
                {
                    Console.WriteLine(excp.Message);
                    throw;
                }
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message);
                throw;
            }
        }

        /// <summary>
        /// Builds an EWS Appointment from a MapiCalendar: body, attachments, start, subject,
        /// location and end. Unlike createEwsContact, every error here, the save included, is
        /// swallowed or only logged, so no failure reaches the caller.
        /// </summary>
        private void createEwsAppointment(Microsoft.Exchange.WebServices.Data.FolderId fid, Aspose.Email.Mapi.MapiCalendar mitem)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Appointment appointment = new Microsoft.Exchange.WebServices.Data.Appointment(destination_exchange_client_ews);

                try
                {
                    appointment.Body = mitem.Body;
                    if (mitem.Attachments.Count > 0)
                    {
                        foreach (Aspose.Email.Mapi.MapiAttachment attachment in mitem.Attachments)
                        {
                            try
                            {
                                // A failing attachment is skipped, and the remaining ones are
                                // still added.
                                appointment.Attachments.AddFileAttachment(attachment.FileName, attachment.BinaryData);
                            }
                            catch
                            {

                            }
                        }
                    }
                    appointment.Start = mitem.StartDate;
                    appointment.Subject = mitem.Subject;
                    appointment.Location = mitem.Location;
                    appointment.End = mitem.EndDate;
                }
                catch
                {

                }


                try
                {
                    appointment.Save(fid);
                }
                catch (Exception)
                {

                }
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp.Message);
            }
        }

        /// <summary>
        /// Stores a sticky note in fid as an EWS EmailMessage with a plain-text body, the subject
        /// and the item class IPM.StickyNote. A failure while setting fields is swallowed. A save
        /// error reaches the caller, which then does not count the item.
        /// </summary>
        private void createEwsNote(Microsoft.Exchange.WebServices.Data.FolderId fid, Aspose.Email.Mapi.MapiNote mitem)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.EmailMessage email = new Microsoft.Exchange.WebServices.Data.EmailMessage(destination_exchange_client_ews);

                try
                {
                    email.Body = new Microsoft.Exchange.WebServices.Data.MessageBody(Microsoft.Exchange.WebServices.Data.BodyType.Text, mitem.Body);
                    email.ItemClass = "IPM.StickyNote";
                    email.Subject = mitem.Subject;
                }
                catch
                {

                }


                try
                {
                    email.Save(fid);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Static variant that takes the service explicitly and converts a MapiMessage to a
        /// MapiTask itself. Unlike the instance overload, it swallows every error, the cast
        /// included.
        /// </summary>
        private static void createEwsTask(Microsoft.Exchange.WebServices.Data.ExchangeService exchangeService, Microsoft.Exchange.WebServices.Data.FolderId fid, Aspose.Email.Mapi.MapiMessage mm)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Task task = new Microsoft.Exchange.WebServices.Data.Task(exchangeService);
                Aspose.Email.Mapi.MapiTask mitem = (Aspose.Email.Mapi.MapiTask)mm.ToMapiMessageItem();

                try
                {
                    task.Body = mitem.Body;
                    if (mitem.Attachments.Count > 0)
                    {
                        foreach (Aspose.Email.Mapi.MapiAttachment attachment in mitem.Attachments)
                        {
                            try
                            {
                                task.Attachments.AddFileAttachment(attachment.FileName, attachment.BinaryData);
                            }
                            catch
                            {

                            }
                        }
                    }
                    task.StartDate = mitem.StartDate;
                    task.Subject = mitem.Subject;
                    task.DueDate = mitem.DueDate;
                }
                catch
                {

                }


                try
                {
                    task.Save(fid);
                }
                catch (Exception)
                {

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Instance variant used by ProcessFile: copies body, attachments, start, subject and due
        /// date onto an EWS Task and saves it into fid. Field errors are swallowed. A save error is
        /// rethrown, so the item is not counted.
        /// </summary>
        private void createEwsTask(Microsoft.Exchange.WebServices.Data.FolderId fid, Aspose.Email.Mapi.MapiTask mm)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Task task = new Microsoft.Exchange.WebServices.Data.Task(destination_exchange_client_ews);

                try
                {
                    task.Body = mm.Body;
                    if (mm.Attachments.Count > 0)
                    {
                        foreach (Aspose.Email.Mapi.MapiAttachment attachment in mm.Attachments)
                        {
                            try
                            {
                                task.Attachments.AddFileAttachment(attachment.FileName, attachment.BinaryData);
                            }
                            catch
                            {

                            }
                        }
                    }
                    task.StartDate = mm.StartDate;
                    task.Subject = mm.Subject;
                    task.DueDate = mm.DueDate;
                }
                catch
                {

                }


                try
                {
                    task.Save(fid);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The worker is created on each start and never cancelled. Stopping relies only on the
        /// stopMigration flag. The button is disabled at once, so a second click starts no second
        /// worker; the worker enables it again when it finishes.
        /// </summary>
        private void StartMigration(object sender, EventArgs e)
        {
            try
            {
                // The text tells a fresh form from a finished one. After a run, ProcessFile sets
                // it to "Completed", so the next click closes the form instead of starting another
                // run.
                if (cmdProcess.Text == "Start Migration")
                {
                    cmdProcess.Enabled = false;
                    BackgroundWorker bworker = new BackgroundWorker();
                    bworker.DoWork += new DoWorkEventHandler(ProcessFile);
                    bworker.RunWorkerAsync();
                }
                else
                {
                    Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void downMigratePanel_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the mapping dialog for the selected row, the same as clicking the list.
        /// </summary>
        private void addFilesButton_Click(object sender, EventArgs e)
        {
            ColumnMapping();
        }

        /// <summary>
        /// Opens the SMTP settings dialog modally with the file rows and the data source. On close,
        /// nscnList is replaced only when the dialog ends with a non-empty list, so closing it with
        /// none keeps the current list.
        /// </summary>
        private void lnkSmtpMapping_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SMTPConfigration emailConfiguration = new SMTPConfigration();
            emailConfiguration.sourceFileListData = sourceFileListData;
            emailConfiguration.sqldata = sqldata;
            emailConfiguration.StartPosition = FormStartPosition.CenterParent;
            emailConfiguration.FormClosed += delegate (object closedSender, FormClosedEventArgs arg)
            {
                if (emailConfiguration.nscnList != null && emailConfiguration.nscnList.Count > 0)
                {
                    nscnList = emailConfiguration.nscnList;
                }
            };
            emailConfiguration.ShowDialog();
        }

        /// <summary>
        /// Applies the dialog's file and mailbox only when the dialog reports changeAction. It then
        /// clears columnMappingForm so the next click can open a new dialog, and re-enables the
        /// form.
        /// </summary>
        private void ColumnMappingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (columnMappingForm != null && columnMappingForm.changeAction)
            {
                string sourceFile = columnMappingForm.CurrentPSTFile;
                string mailbox = columnMappingForm.OutlookMappingText;

                ChangeMappingField(sourceFile, mailbox);
            }
            columnMappingForm = null;
            this.Enabled = true;
        }

    }
}
