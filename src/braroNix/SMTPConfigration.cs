/*
 * Builds the row list once, on Load: stored mappings are read from sqldata into a dictionary keyed
 * by Notes name, then every document of every folder of each source file is scanned, and each
 * distinct value containing "CN=" becomes one row, reusing the stored object when one exists.
 * Editing copies a row into an SMTPCNMapping dialog and writes back only when that dialog reports
 * a change, so the list, nscnList and the store hold the same objects. sourceFileListData and
 * sqldata must be set before the form loads.
 */
namespace braroNix
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the Notes names (CN=...) found in the From, SendTo and CopyTo items of the selected
    /// databases, with the SMTP address stored for each in sqldata (empty when none). Edit (or a
    /// double-click) opens SMTPCNMapping for the selected name; a saved address is shown and
    /// stored through sqldata.EditCNSMTP. nscnList holds every row and is handed back on close.
    /// </summary>
    public class SMTPConfigration : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInfo;
        private BrightIdeasSoftware.FastObjectListView lvwNames;
        private BrightIdeasSoftware.OLVColumn colCnAddress;
        private BrightIdeasSoftware.OLVColumn colSmtpAddress;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlButtons;

        public List<sourceFileList> sourceFileListData { get; set; }

        public SQLData sqldata { get; set; }

        /// <summary>
        /// Replaced with a new list on each Load.
        /// </summary>
        public List<NSSMTPCN> nscnList { get; set; }

        public SMTPConfigration()
        {
            InitializeComponent();
        }

        private void SMTPConfigration_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            nscnList = new List<NSSMTPCN>();
            // Keyed by cn_address; empty names are skipped and the first row wins for a repeated
            // name.
            Dictionary<string, NSSMTPCN> stored = new Dictionary<string, NSSMTPCN>();
            try
            {
                List<NSSMTPCN> storedList = sqldata.GetSMTPCNList();
                if (storedList != null)
                {
                    foreach (NSSMTPCN nscn in storedList)
                    {
                        if (!string.IsNullOrEmpty(nscn.cn_address) && !stored.ContainsKey(nscn.cn_address))
                        {
                            stored.Add(nscn.cn_address, nscn);
                        }
                    }
                }
            }
            catch
            {
            }
            // Matching here and in the stored lookup is exact and case-sensitive, so names
            // differing only in case give separate rows.
            HashSet<string> names = new HashSet<string>();
            foreach (sourceFileList sfile in sourceFileListData)
            {
                if (sfile.FolderList == null)
                {
                    continue;
                }
                foreach (clsFolderList cfl in sfile.FolderList)
                {
                    // A failure skips the rest of this folder only; names already collected are
                    // kept.
                    try
                    {
                        // Entries are read by 1-based position, hence i runs from 1 to Count.
                        Domino.NotesViewEntryCollection entries = cfl.folderInfo.AllEntries;
                        for (int i = 1; i <= entries.Count; i++)
                        {
                            Domino.NotesDocument doc = entries.GetNthEntry(i).Document;
                            foreach (string item in new string[] { "from", "sendto", "copyto" })
                            {
                                // Items whose value is not an array are skipped.
                                object[] values = doc.GetItemValue(item) as object[];
                                if (values == null)
                                {
                                    continue;
                                }
                                foreach (object value in values)
                                {
                                    string name = value == null ? "" : value.ToString();
                                    // names.Add returns false for a name already seen, so each
                                    // name gives one row however many documents hold it.
                                    if (name.IndexOf("CN=", StringComparison.OrdinalIgnoreCase) >= 0 && names.Add(name))
                                    {
                                        NSSMTPCN nscn;
                                        if (!stored.TryGetValue(name, out nscn))
                                        {
                                            nscn = new NSSMTPCN();
                                            nscn.cn_address = name;
                                            nscn.smtp_address = "";
                                        }
                                        nscnList.Add(nscn);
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
            // Rows are added once; later edits refresh the same objects in place.
            lvwNames.AddObjects(nscnList);
            Cursor = Cursors.Default;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row; with none selected the click does nothing.
            // Double-click is routed here too.
            NSSMTPCN nscn = lvwNames.SelectedObject as NSSMTPCN;
            if (nscn == null)
            {
                return;
            }
            SMTPCNMapping mapping = new SMTPCNMapping();
            mapping.cn_address = nscn.cn_address;
            mapping.smtp_address = nscn.smtp_address;
            mapping.StartPosition = FormStartPosition.CenterParent;
            mapping.ShowDialog();
            // When the dialog reports no change, the row and the store stay untouched.
            if (mapping.changeAction)
            {
                nscn.smtp_address = mapping.smtp_address;
                // The stored row is written first, then the list redraws the edited object.
                sqldata.EditCNSMTP(nscn);
                lvwNames.RefreshObject(nscn);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.lvwNames = new BrightIdeasSoftware.FastObjectListView();
            this.colCnAddress = new BrightIdeasSoftware.OLVColumn();
            this.colSmtpAddress = new BrightIdeasSoftware.OLVColumn();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.lvwNames)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(9, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(300, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Notes names of the selected databases and their SMTP addresses";
            // 
            // lvwNames
            // 
            this.lvwNames.AllColumns.Add(this.colCnAddress);
            this.lvwNames.AllColumns.Add(this.colSmtpAddress);
            this.lvwNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCnAddress,
            this.colSmtpAddress});
            this.lvwNames.FullRowSelect = true;
            this.lvwNames.GridLines = true;
            this.lvwNames.HideSelection = false;
            this.lvwNames.Location = new System.Drawing.Point(12, 30);
            this.lvwNames.MultiSelect = false;
            this.lvwNames.Name = "lvwNames";
            this.lvwNames.ShowGroups = false;
            this.lvwNames.Size = new System.Drawing.Size(536, 260);
            this.lvwNames.TabIndex = 1;
            this.lvwNames.UseCompatibleStateImageBehavior = false;
            this.lvwNames.View = System.Windows.Forms.View.Details;
            this.lvwNames.VirtualMode = true;
            this.lvwNames.DoubleClick += new System.EventHandler(this.btnEdit_Click);
            // 
            // colCnAddress
            // 
            this.colCnAddress.AspectName = "cn_address";
            this.colCnAddress.Text = "Notes name";
            this.colCnAddress.Width = 280;
            // 
            // colSmtpAddress
            // 
            this.colSmtpAddress.AspectName = "smtp_address";
            this.colSmtpAddress.Text = "SMTP address";
            this.colSmtpAddress.Width = 250;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Black;
            this.btnEdit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.ForeColor = System.Drawing.Color.White;
            this.btnEdit.Location = new System.Drawing.Point(182, 5);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(87, 31);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(285, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 31);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(184, 224, 255);
            this.pnlButtons.Controls.Add(this.btnEdit);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 300);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(560, 41);
            this.pnlButtons.TabIndex = 4;
            // 
            // SMTPConfigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 233, 255);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(560, 341);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lvwNames);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMTPConfigration";
            this.ShowInTaskbar = false;
            this.Text = "SMTP Configuration";
            this.Load += new System.EventHandler(this.SMTPConfigration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvwNames)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
