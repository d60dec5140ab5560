/*
 * Sends the checked Notes folders of the databases handed in through the public properties to an
 * IMAP account that is already signed in, and shows counts for each folder. Load lists the
 * databases. Start Migration runs ProcessFile on a BackgroundWorker thread, which walks the
 * databases and their checked folders and hands each folder to MigrateFolder for conversion,
 * folder creation and appending. Every control change from the worker goes through UpdateUI. The
 * stopMigration flag is shared: the UI thread sets it from the Stop button, and the worker reads
 * it between databases, folders and items. Button captions double as state and decide what each
 * click does.
 */
namespace braroNix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Window that appends the checked folders of each listed Notes database to the signed-in
    /// IMAP account (imapclientservices): each folder's items go through the converter as in
    /// MigrateToOffice365 and are appended, as MIME messages, to the IMAP folder of the same path
    /// under the database's name (in the server's hierarchy delimiter), created when missing. One
    /// log row a folder. The run is on a BackgroundWorker; Stop ends it after the current item.
    /// The evaluation edition takes the first 30 items of a folder.
    /// </summary>
    public class MigrateToGmail : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label headingLabel;
        private BrightIdeasSoftware.FastObjectListView PSTFilelist;
        private BrightIdeasSoftware.OLVColumn PSTFile;
        private BrightIdeasSoftware.OLVColumn olStatus;
        private BrightIdeasSoftware.FastObjectListView savingLogList;
        private BrightIdeasSoftware.OLVColumn svlMailbox;
        private BrightIdeasSoftware.OLVColumn svlFolder;
        private BrightIdeasSoftware.OLVColumn svlSuccess;
        private System.Windows.Forms.LinkLabel lnkSmtpMapping;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button cmdProcess;
        private System.Windows.Forms.Panel downMigratePanel;
        private System.Windows.Forms.Label lblProceedingMessage;
        private System.Windows.Forms.ProgressBar prgProceedingMessage;
        /// <summary>
        /// Written by btnClose_Click on the UI thread and read by the worker thread; ProcessFile
        /// clears it when a run starts.
        /// </summary>
        private bool stopMigration;

        /// <summary>
        /// ProcessFile compares this with the string returned by the call there; any other value,
        /// null included, turns on the evaluation item cap.
        /// </summary>
        public string SoftwareAs { get; set; }

        public Product pd { get; set; }

        public List<clsFolderList> FolderList { get; set; }

        public string defaultusername { get; set; }

        public string usertype { get; set; }

        /// <summary>
        /// Handed to every folder's converter as its temp folder.
        /// </summary>
        public string tempPath { get; set; }

        /// <summary>
        /// Handed to every folder's converter through UseListCNToSMTP. Only
        /// lnkSmtpMapping_LinkClicked replaces it, and that link is disabled during a run, so one
        /// run uses one list.
        /// </summary>
        public List<NSSMTPCN> nscnList { get; set; }

        /// <summary>
        /// Passed on to the mapping dialog only.
        /// </summary>
        public SQLData sqldata { get; set; }

        public TreeView treeView { get; set; }

        /// <summary>
        /// Must be set before the form loads, because Load and ProcessFile iterate it without a
        /// null check. Each entry supplies the database, exporter, body option and folder list that
        /// its folders are read with.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }

        public List<string> MailBoxList { get; set; }

        public bool isConnected { get; set; }

        /// <summary>
        /// Used as given and never connected here; its Delimiter joins the target folder names.
        /// </summary>
        public Aspose.Email.Clients.Imap.ImapClient imapclientservices { get; set; }

        public MigrateToGmail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every database is marked Ready before it is shown; ProcessFile later rewrites each
        /// status.
        /// </summary>
        private void MigrateToGmail_Load(object sender, EventArgs e)
        {
            foreach (sourceFileList sfiledata in sourceFileListData)
            {
                sfiledata.Status = "Ready";
            }
            PSTFilelist.AddObjects(sourceFileListData);
        }

        /// <summary>
        /// The worker thread must not touch controls, so calls from it are marshalled with Invoke.
        /// Invoke blocks the worker until the UI thread has run the delegate, so progress and log
        /// updates land in the order they were issued.
        /// </summary>
        private void UpdateUI(MethodInvoker mi)
        {
            if (InvokeRequired)
            {
                Invoke(mi);
            }
            else
            {
                mi();
            }
        }

        /// <summary>
        /// After a run, ProcessFile sets this caption to Completed, so a second click closes the
        /// window instead of starting again.
        /// </summary>
        private void StartMigration(object sender, EventArgs e)
        {
            if (cmdProcess.Text == "Start Migration")
            {
                // No completion handler is attached; ProcessFile restores the controls itself when
                // its loops end.
                BackgroundWorker bworker = new BackgroundWorker();
                bworker.DoWork += new DoWorkEventHandler(ProcessFile);
                bworker.RunWorkerAsync();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// The same button stops a running migration or closes the window, by its caption.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (btnClose.Text == "Stop")
            {
                // Only sets the flag. The worker notices it at its next check, so the current item
                // finishes first.
                stopMigration = true;
            }
            else
            {
                Close();
            }
        }

        private void ProcessFile(object sender, DoWorkEventArgs e)
        {
            stopMigration = false;
            // The list, start button and mapping link are disabled so that nothing the worker
            // reads can change mid-run, and the close button turns into Stop.
            UpdateUI(delegate
            {
                PSTFilelist.Enabled = false;
                cmdProcess.Enabled = false;
                lnkSmtpMapping.Enabled = false;
                btnClose.Text = "Stop";
            });
            // Any SoftwareAs other than the string this call returns turns on the item cap in
            // MigrateFolder.
            bool evaluation = SoftwareAs != zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5368);
            foreach (sourceFileList currentFile in sourceFileListData)
            {
                // A database skipped here, after a stop or because its folder list is null, still
                // gets a status below. After Stop, every remaining database is marked Stop.
                if (stopMigration == false && currentFile.FolderList != null)
                {
                    // The file name without .nsf names the top IMAP folder: C:\mail\jdoe.nsf gives
                    // jdoe. The replace is case-sensitive, so JDOE.NSF stays whole.
                    string mailboxName = System.IO.Path.GetFileName(currentFile.FilePath).Replace(".nsf", "");
                    UpdateUI(delegate
                    {
                        currentFile.Status = "Processing to Destination";
                        PSTFilelist.RefreshObject(currentFile);
                    });
                    foreach (clsFolderList cfl in currentFile.FolderList)
                    {
                        if (stopMigration)
                        {
                            break;
                        }
                        // Folders whose tree node is missing or unchecked are not migrated and get
                        // no log row.
                        if (cfl.TreeNode == null || !cfl.TreeNode.Checked)
                        {
                            continue;
                        }
                        MigrateFolder(currentFile, cfl, mailboxName, evaluation);
                    }
                }
                UpdateUI(delegate
                {
                    currentFile.Status = stopMigration ? "Stop" : "Completed";
                    PSTFilelist.RefreshObject(currentFile);
                });
            }
            // Runs after a normal end or a stop; the Completed caption makes the start button
            // close the window.
            UpdateUI(delegate
            {
                prgProceedingMessage.Value = 0;
                cmdProcess.Enabled = true;
                cmdProcess.Text = "Completed";
                lblProceedingMessage.Text = "Process Finished !";
                btnClose.Text = "Close";
                lnkSmtpMapping.Enabled = true;
                PSTFilelist.Enabled = true;
            });
        }

        /// <summary>
        /// Converts the folder's items one by one (from 1, as GetNthEntry counts) and appends each
        /// to the IMAP folder; an item that fails is skipped and not counted as saved.
        /// </summary>
        private void MigrateFolder(sourceFileList currentFile, clsFolderList cfl, string mailboxName, bool evaluation)
        {
            // One log row is added for each checked folder, even when the folder has no items.
            savingLogProgress savingLog = new savingLogProgress();
            savingLog.mailbox_name = mailboxName;
            savingLog.folder_path = cfl.FullPath;
            try
            {
                // A fresh converter is built for each folder, set from this database's entry, the
                // shared temp path and the current name list.
                NsfToPstConversion.NSFMessageConverter converter = new NsfToPstConversion.NSFMessageConverter();
                converter.SetDatabase(currentFile.notesDatabase);
                converter.SetDXLExporter(currentFile.exporter);
                converter.SetConvertStandardEmailtoHTML(currentFile.extactBodyByDXL);
                converter.SetTempFolder(tempPath);
                converter.SetFolderPath(cfl.FullPath);
                converter.SetRemoveCN(false);
                converter.UseListCNToSMTP(nscnList);

                Domino.NotesViewEntryCollection entries = null;
                // A folder whose view is missing gets a row showing 0 loaded and returns before
                // any IMAP folder is created.
                Domino.NotesView view = currentFile.notesDatabase.GetView(cfl.FullPath);
                if (view != null)
                {
                    entries = view.AllEntries;
                }
                int count = entries == null ? 0 : entries.Count;
                savingLog.loaded_message_count = count;
                UpdateUI(delegate
                {
                    lblProceedingMessage.Text = "Fetched following Emails Please wait...";
                    // Maximum is count + 1, so the index values 1 to count written below stay in
                    // range; 12 items give a maximum of 13.
                    prgProceedingMessage.Maximum = count + 1;
                    savingLogList.AddObject(savingLog);
                    savingLogList.EnsureVisible(savingLogList.GetItemCount() - 1);
                });
                if (count == 0)
                {
                    return;
                }

                // Backslashes in the Notes path become the server delimiter: mailbox jdoe, folder
                // Inbox\Archive and delimiter / give jdoe/Inbox/Archive.
                string imapFolder = (mailboxName + "\\" + cfl.FullPath).Replace("\\", imapclientservices.Delimiter);
                if (!imapclientservices.ExistFolder(imapFolder))
                {
                    imapclientservices.CreateFolder(imapFolder);
                }
                // Entries are counted from 1. With evaluation on, the loop breaks once index
                // reaches 31.
                for (int index = 1; index <= count; index++)
                {
                    if (stopMigration || (evaluation && index > 30))
                    {
                        break;
                    }
                    try
                    {
                        // A null conversion is skipped, with no count and no progress update.
                        Aspose.Email.Mapi.MapiMessage mapimessage = converter.convertMapiMessage(entries.GetNthEntry(index));
                        if (mapimessage != null)
                        {
                            // AppendMessage takes a MailMessage, so the MAPI result is converted
                            // first with default options.
                            Aspose.Email.MailMessage message = mapimessage.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
                            imapclientservices.AppendMessage(imapFolder, message);
                            // Incremented on the worker thread; RefreshObject then redraws the
                            // row's Saved / Loaded column from it on the UI thread.
                            savingLog.saved_message_count++;
                            UpdateUI(delegate
                            {
                                prgProceedingMessage.Value = index;
                                lblProceedingMessage.Text = "Moving - " + index + "/" + count + " - " + mapimessage.Subject + " , Please wait...";
                                savingLogList.RefreshObject(savingLog);
                            });
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in setup, such as opening the view or creating the IMAP folder, ends
                // only this folder. Its text replaces the status line, and ProcessFile goes on
                // with the next folder.
                UpdateUI(delegate { lblProceedingMessage.Text = ex.Message; });
            }
        }

        /// <summary>
        /// Opens the CN to SMTP settings; a non-empty list from it replaces nscnList.
        /// </summary>
        private void lnkSmtpMapping_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shown modally; a null or empty list from the dialog leaves the current mapping in
            // place.
            SMTPConfigration emailConfiguration = new SMTPConfigration();
            emailConfiguration.sourceFileListData = sourceFileListData;
            emailConfiguration.sqldata = sqldata;
            emailConfiguration.StartPosition = FormStartPosition.CenterParent;
            emailConfiguration.ShowDialog();
            if (emailConfiguration.nscnList != null && emailConfiguration.nscnList.Count > 0)
            {
                nscnList = emailConfiguration.nscnList;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns find their values by AspectName, which names properties of sourceFileList and
        /// savingLogProgress; renaming those properties breaks the columns without a compile error.
        /// </summary>
        private void InitializeComponent()
        {
            this.headingLabel = new System.Windows.Forms.Label();
            this.PSTFilelist = new BrightIdeasSoftware.FastObjectListView();
            this.PSTFile = new BrightIdeasSoftware.OLVColumn();
            this.olStatus = new BrightIdeasSoftware.OLVColumn();
            this.savingLogList = new BrightIdeasSoftware.FastObjectListView();
            this.svlMailbox = new BrightIdeasSoftware.OLVColumn();
            this.svlFolder = new BrightIdeasSoftware.OLVColumn();
            this.svlSuccess = new BrightIdeasSoftware.OLVColumn();
            this.lnkSmtpMapping = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmdProcess = new System.Windows.Forms.Button();
            this.downMigratePanel = new System.Windows.Forms.Panel();
            this.lblProceedingMessage = new System.Windows.Forms.Label();
            this.prgProceedingMessage = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.PSTFilelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savingLogList)).BeginInit();
            this.downMigratePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.AutoSize = true;
            this.headingLabel.Location = new System.Drawing.Point(9, 10);
            this.headingLabel.Name = "headingLabel";
            this.headingLabel.Size = new System.Drawing.Size(300, 13);
            this.headingLabel.TabIndex = 0;
            this.headingLabel.Text = "The checked folders of these databases go to the IMAP account";
            // 
            // PSTFilelist
            // 
            this.PSTFilelist.AllColumns.Add(this.PSTFile);
            this.PSTFilelist.AllColumns.Add(this.olStatus);
            this.PSTFilelist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PSTFile,
            this.olStatus});
            this.PSTFilelist.FullRowSelect = true;
            this.PSTFilelist.GridLines = true;
            this.PSTFilelist.Location = new System.Drawing.Point(12, 30);
            this.PSTFilelist.Name = "PSTFilelist";
            this.PSTFilelist.ShowGroups = false;
            this.PSTFilelist.Size = new System.Drawing.Size(546, 110);
            this.PSTFilelist.TabIndex = 1;
            this.PSTFilelist.UseCompatibleStateImageBehavior = false;
            this.PSTFilelist.View = System.Windows.Forms.View.Details;
            this.PSTFilelist.VirtualMode = true;
            // 
            // PSTFile
            // 
            this.PSTFile.AspectName = "FilePath";
            this.PSTFile.Text = "File Path";
            this.PSTFile.Width = 420;
            // 
            // olStatus
            // 
            this.olStatus.AspectName = "Status";
            this.olStatus.Text = "Status";
            this.olStatus.Width = 120;
            // 
            // savingLogList
            // 
            this.savingLogList.AllColumns.Add(this.svlMailbox);
            this.savingLogList.AllColumns.Add(this.svlFolder);
            this.savingLogList.AllColumns.Add(this.svlSuccess);
            this.savingLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.svlMailbox,
            this.svlFolder,
            this.svlSuccess});
            this.savingLogList.FullRowSelect = true;
            this.savingLogList.GridLines = true;
            this.savingLogList.Location = new System.Drawing.Point(12, 150);
            this.savingLogList.Name = "savingLogList";
            this.savingLogList.ShowGroups = false;
            this.savingLogList.Size = new System.Drawing.Size(546, 200);
            this.savingLogList.TabIndex = 2;
            this.savingLogList.UseCompatibleStateImageBehavior = false;
            this.savingLogList.View = System.Windows.Forms.View.Details;
            this.savingLogList.VirtualMode = true;
            // 
            // svlMailbox
            // 
            this.svlMailbox.AspectName = "mailbox_name";
            this.svlMailbox.Text = "Database";
            this.svlMailbox.Width = 150;
            // 
            // svlFolder
            // 
            this.svlFolder.AspectName = "folder_path";
            this.svlFolder.Text = "Folder";
            this.svlFolder.Width = 250;
            // 
            // svlSuccess
            // 
            this.svlSuccess.AspectName = "saved_count_string";
            this.svlSuccess.Text = "Saved / Loaded";
            this.svlSuccess.Width = 120;
            // 
            // lnkSmtpMapping
            // 
            this.lnkSmtpMapping.AutoSize = true;
            this.lnkSmtpMapping.Location = new System.Drawing.Point(12, 358);
            this.lnkSmtpMapping.Name = "lnkSmtpMapping";
            this.lnkSmtpMapping.Size = new System.Drawing.Size(150, 13);
            this.lnkSmtpMapping.TabIndex = 3;
            this.lnkSmtpMapping.TabStop = true;
            this.lnkSmtpMapping.Text = "Notes name to SMTP address";
            this.lnkSmtpMapping.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSmtpMapping_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(300, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmdProcess
            // 
            this.cmdProcess.BackColor = System.Drawing.Color.FromArgb(0, 140, 186);
            this.cmdProcess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdProcess.ForeColor = System.Drawing.Color.White;
            this.cmdProcess.Location = new System.Drawing.Point(167, 7);
            this.cmdProcess.Name = "cmdProcess";
            this.cmdProcess.Size = new System.Drawing.Size(127, 30);
            this.cmdProcess.TabIndex = 4;
            this.cmdProcess.Text = "Start Migration";
            this.cmdProcess.UseVisualStyleBackColor = false;
            this.cmdProcess.Click += new System.EventHandler(this.StartMigration);
            // 
            // downMigratePanel
            // 
            this.downMigratePanel.BackColor = System.Drawing.Color.FromArgb(131, 200, 252);
            this.downMigratePanel.Controls.Add(this.btnClose);
            this.downMigratePanel.Controls.Add(this.cmdProcess);
            this.downMigratePanel.Location = new System.Drawing.Point(0, 380);
            this.downMigratePanel.Name = "downMigratePanel";
            this.downMigratePanel.Size = new System.Drawing.Size(571, 45);
            this.downMigratePanel.TabIndex = 6;
            // 
            // lblProceedingMessage
            // 
            this.lblProceedingMessage.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblProceedingMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProceedingMessage.ForeColor = System.Drawing.Color.White;
            this.lblProceedingMessage.Location = new System.Drawing.Point(0, 435);
            this.lblProceedingMessage.Name = "lblProceedingMessage";
            this.lblProceedingMessage.Size = new System.Drawing.Size(571, 30);
            this.lblProceedingMessage.TabIndex = 7;
            this.lblProceedingMessage.Text = "Ready...";
            this.lblProceedingMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prgProceedingMessage
            // 
            this.prgProceedingMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prgProceedingMessage.Location = new System.Drawing.Point(0, 430);
            this.prgProceedingMessage.Name = "prgProceedingMessage";
            this.prgProceedingMessage.Size = new System.Drawing.Size(571, 5);
            this.prgProceedingMessage.TabIndex = 8;
            // 
            // MigrateToGmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 465);
            this.Controls.Add(this.headingLabel);
            this.Controls.Add(this.PSTFilelist);
            this.Controls.Add(this.savingLogList);
            this.Controls.Add(this.lnkSmtpMapping);
            this.Controls.Add(this.downMigratePanel);
            this.Controls.Add(this.prgProceedingMessage);
            this.Controls.Add(this.lblProceedingMessage);
            this.Name = "MigrateToGmail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Migrate to Gmail / IMAP";
            this.Load += new System.EventHandler(this.MigrateToGmail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PSTFilelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savingLogList)).EndInit();
            this.downMigratePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
