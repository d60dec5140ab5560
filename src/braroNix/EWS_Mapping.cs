/*
 * Shows a dialog where the user picks or types the Exchange mailbox that a source file maps to.
 * The dialog accepts the choice only if that mailbox's root folder has at least one subfolder.
 * Before showing the form, the caller sets CurrentPSTFile, MailBoxList, OutlookMappingText and one
 * of the two Exchange clients. After it closes, the caller reads changeAction and
 * OutlookMappingText. clsFolderList is a separate holder that pairs a Domino view with a tree
 * node, a folder name, counts, message lists and a path.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Exchange.WebServices.Autodiscover;
using Microsoft.Exchange.WebServices;

namespace braroNix
{
    /// <summary>
    /// Has no logic of its own: each property only reads and writes its backing field.
    /// </summary>
    public class clsFolderList
    {
        private Domino.NotesView _folderInfo;
        public Domino.NotesView folderInfo
        {
            get { return _folderInfo; }
            set { _folderInfo = value; }
        }
        private TreeNode _TreeNode;
        public TreeNode TreeNode
        {
            get { return _TreeNode; }
            set { _TreeNode = value; }
        }
        private string _FolderName;
        public string FolderName
        {
            get { return _FolderName; }
            set { _FolderName = value; }
        }

        private int _MessageCount;
        public int MessageCount
        {
            get { return _MessageCount; }
            set { _MessageCount = value; }
        }
        /// <summary>
        /// isFolder and type are stored as strings, so callers compare text values, not flags.
        /// </summary>
        private string _isFolder;
        public string isFolder
        {
            get { return _isFolder; }
            set { _isFolder = value; }
        }
        private string _type;
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        private List<Aspose.Email.Mapi.MapiMessage> _MessageList;
        public List<Aspose.Email.Mapi.MapiMessage> MessageList
        {
            get { return _MessageList; }
            set { _MessageList = value; }
        }
        private List<clsMessageHeader> _MessageHeaderList;
        public List<clsMessageHeader> MessageHeaderList
        {
            get { return _MessageHeaderList; }
            set { _MessageHeaderList = value; }
        }

        private string _FullPath;
        public string FullPath
        {
            get { return _FullPath; }
            set { _FullPath = value; }
        }

    }

    public class EWS_Mapping : Form
    {
        #region variable declaration

        /// <summary>
        /// When both clients are set, exists_exchange_folder uses this EWS client and ignores the
        /// other one.
        /// </summary>
        private ExchangeService _destination_exchange_client_ews;
        private Aspose.Email.Clients.Exchange.WebService.IEWSClient _destination_exchange_client;
        /// <summary>
        /// Becomes true only after OK passes the folder check; Load and Cancel both set it back to
        /// false.
        /// </summary>
        private bool _changeAction;
        private string _OutlookMappingText;
        private string _CurrentPSTFile;
        /// <summary>
        /// When this is null, Load leaves the combo box with only the single blank item added at
        /// design time.
        /// </summary>
        private List<string> _MailBoxList;

        public ExchangeService destination_exchange_client_ews { get => _destination_exchange_client_ews; set => _destination_exchange_client_ews = value; }
        public Aspose.Email.Clients.Exchange.WebService.IEWSClient destination_exchange_client { get => _destination_exchange_client; set => _destination_exchange_client = value; }
        public bool changeAction { get => _changeAction; set => _changeAction = value; }
        public string OutlookMappingText { get => _OutlookMappingText; set => _OutlookMappingText = value; }
        public string CurrentPSTFile { get => _CurrentPSTFile; set => _CurrentPSTFile = value; }
        public List<string> MailBoxList { get => _MailBoxList; set => _MailBoxList = value; }
        #endregion

        #region designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblManualMapping;
        private System.Windows.Forms.TextBox txtManualMailbox;
        private System.Windows.Forms.CheckBox checkManualMapping;
        private System.Windows.Forms.ComboBox cboOutlookMailbox;
        private System.Windows.Forms.Label lblMailbox;
        private System.Windows.Forms.Label lblPSTFile;
        private System.Windows.Forms.TextBox txtPSTFile;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlButtons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo box starts with one empty item, so index 0 always means no mailbox chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EWS_Mapping));
            this.lblManualMapping = new System.Windows.Forms.Label();
            this.txtManualMailbox = new System.Windows.Forms.TextBox();
            this.checkManualMapping = new System.Windows.Forms.CheckBox();
            this.cboOutlookMailbox = new System.Windows.Forms.ComboBox();
            this.lblMailbox = new System.Windows.Forms.Label();
            this.lblPSTFile = new System.Windows.Forms.Label();
            this.txtPSTFile = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblManualMapping
            // 
            this.lblManualMapping.AutoSize = true;
            this.lblManualMapping.Enabled = false;
            this.lblManualMapping.Location = new System.Drawing.Point(12, 139);
            this.lblManualMapping.Name = "lblManualMapping";
            this.lblManualMapping.Size = new System.Drawing.Size(102, 13);
            this.lblManualMapping.TabIndex = 17;
            this.lblManualMapping.Text = "Mailbox (manual):";
            this.lblManualMapping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtManualMailbox
            // 
            this.txtManualMailbox.Enabled = false;
            this.txtManualMailbox.Location = new System.Drawing.Point(138, 136);
            this.txtManualMailbox.Name = "txtManualMailbox";
            this.txtManualMailbox.Size = new System.Drawing.Size(285, 20);
            this.txtManualMailbox.TabIndex = 16;
            // 
            // checkManualMapping
            // 
            this.checkManualMapping.AutoSize = true;
            this.checkManualMapping.Location = new System.Drawing.Point(12, 104);
            this.checkManualMapping.Name = "checkManualMapping";
            this.checkManualMapping.Size = new System.Drawing.Size(297, 17);
            this.checkManualMapping.TabIndex = 15;
            this.checkManualMapping.Text = "Enter the destination mailbox manually";
            this.checkManualMapping.UseVisualStyleBackColor = true;
            this.checkManualMapping.CheckedChanged += new System.EventHandler(this.checkManualMapping_CheckedChanged);
            // 
            // cboOutlookMailbox
            // 
            this.cboOutlookMailbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOutlookMailbox.FormattingEnabled = true;
            this.cboOutlookMailbox.Items.AddRange(new object[] {
            ""});
            this.cboOutlookMailbox.Location = new System.Drawing.Point(120, 59);
            this.cboOutlookMailbox.Name = "cboOutlookMailbox";
            this.cboOutlookMailbox.Size = new System.Drawing.Size(303, 21);
            this.cboOutlookMailbox.TabIndex = 10;
            // 
            // lblMailbox
            // 
            this.lblMailbox.AutoSize = true;
            this.lblMailbox.Location = new System.Drawing.Point(13, 63);
            this.lblMailbox.Name = "lblMailbox";
            this.lblMailbox.Size = new System.Drawing.Size(101, 13);
            this.lblMailbox.TabIndex = 13;
            this.lblMailbox.Text = "Exchange Mailbox:";
            this.lblMailbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPSTFile
            // 
            this.lblPSTFile.AutoSize = true;
            this.lblPSTFile.Location = new System.Drawing.Point(13, 23);
            this.lblPSTFile.Name = "lblPSTFile";
            this.lblPSTFile.Size = new System.Drawing.Size(88, 13);
            this.lblPSTFile.TabIndex = 11;
            this.lblPSTFile.Text = "Source File:";
            this.lblPSTFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPSTFile
            // 
            this.txtPSTFile.Enabled = false;
            this.txtPSTFile.Location = new System.Drawing.Point(120, 23);
            this.txtPSTFile.Name = "txtPSTFile";
            this.txtPSTFile.Size = new System.Drawing.Size(303, 20);
            this.txtPSTFile.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(245, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 30);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Black;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(142, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 31);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.DarkGray;
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 186);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(429, 41);
            this.pnlButtons.TabIndex = 18;
            // 
            // EWS_Mapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(429, 227);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblManualMapping);
            this.Controls.Add(this.txtManualMailbox);
            this.Controls.Add(this.checkManualMapping);
            this.Controls.Add(this.cboOutlookMailbox);
            this.Controls.Add(this.lblMailbox);
            this.Controls.Add(this.lblPSTFile);
            this.Controls.Add(this.txtPSTFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EWS_Mapping";
            this.Text = "Exchange Mapping";
            this.Load += new System.EventHandler(this.EWS_Mapping_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region constructors 
        public EWS_Mapping()
        {
            InitializeComponent();
        }
        #endregion

        #region events
        private void EWS_Mapping_Load(object sender, EventArgs e)
        {
            // Resets the flag so a reused form instance doesn't report an earlier confirmation.
            this.changeAction = false;
            txtPSTFile.Text = this.CurrentPSTFile;
            if (this.MailBoxList != null)
            {
                // Clears the list and then re-adds the blank item, so the blank stays at index 0
                // ahead of the mailbox names.
                cboOutlookMailbox.Items.Clear();
                cboOutlookMailbox.Items.Add("");
                foreach (string MailBoxName in this.MailBoxList)
                {
                    cboOutlookMailbox.Items.Add(MailBoxName);
                }
            }
            // If the text isn't in the list, FindStringExact returns -1, which leaves nothing
            // selected. An empty string matches the blank item at index 0.
            this.cboOutlookMailbox.SelectedIndex = cboOutlookMailbox.FindStringExact(OutlookMappingText);
        }

        /// <summary>
        /// Returns true only when the mailbox's message root has at least one subfolder. It returns
        /// false when neither client is set or any call fails, and errors are shown in a message
        /// box instead of being thrown.
        /// </summary>
        private bool exists_exchange_folder(string mailbox)
        {
            bool return_val = false;
            if (this.destination_exchange_client_ews != null)
            {
                try
                {
                    // Passing the mailbox name makes this the root of that mailbox, not the root
                    // of the signed-in account.
                    FolderId rootID = new FolderId(WellKnownFolderName.MsgFolderRoot, mailbox);
                    // FolderView(int.MaxValue) asks for all subfolders in one page. Only whether
                    // the count is above zero is used.
                    FindFoldersResults subFolders = this.destination_exchange_client_ews.FindFolders(rootID, new FolderView(int.MaxValue));
                    if (subFolders != null && subFolders.Count() > 0)
                    {
                        return_val = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure counts as the mailbox not existing, so OK keeps the dialog open.
                    return_val = false;
                    MessageBox.Show(ex.Message);
                }
            }
            else if (this.destination_exchange_client != null)
            {

                try
                {
                    Aspose.Email.Clients.Exchange.ExchangeFolderInfo folderInfo = null;
                    try
                    {
                        // An empty name falls back to the client's own mailbox. btnOk never
                        // passes one, though.
                        if (!string.IsNullOrEmpty(mailbox))
                        {
                            folderInfo = this.destination_exchange_client.GetFolderInfo(this.destination_exchange_client.GetMailboxInfo(mailbox).RootUri);
                        }
                        else
                        {
                            folderInfo = this.destination_exchange_client.GetFolderInfo(this.destination_exchange_client.MailboxInfo.RootUri);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("This station is not reachable (Exchange Server Certificate is not valid), please visit this URL to accept Exchange Server Certificate and then restart application.");
                        System.Diagnostics.Process.Start("https://login.microsoftonline.com/");
                        return false;
                    }

                    // Errors from listing subfolders reach the outer catch, which shows them and
                    // returns false.
                    Aspose.Email.Clients.Exchange.ExchangeFolderInfoCollection subFolders = this.destination_exchange_client.ListSubFolders(folderInfo);
                    if (subFolders != null && subFolders.Count() > 0)
                    {
                        // Returns straight away on success. return_val is only used on the EWS
                        // branch.
                        return true;
                    }

                }
                catch (Exception ex)
                {
                    // return_val is still false here, so the method reports the mailbox as
                    // missing.
                    MessageBox.Show(ex.Message);
                }
            }
            return return_val;
        }

        /// <summary>
        /// When the checkbox is ticked, the typed text is used even if the combo box also has a
        /// selection. If the check fails, the dialog stays open with changeAction still false. The
        /// error message was already shown, except when neither client is set, in which case
        /// nothing is shown.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (checkManualMapping.Checked == true)
            {
                OutlookMappingText = txtManualMailbox.Text;
            }
            else
            {
                OutlookMappingText = cboOutlookMailbox.Text;
            }
            if (!string.IsNullOrEmpty(OutlookMappingText))
            {
                if (exists_exchange_folder(OutlookMappingText))
                {
                    this.changeAction = true;
                    this.Close();
                }
            }
            else
            {
                // This also covers the blank combo item at index 0 and an empty manual entry.
                MessageBox.Show("Please select a mapping");
                cboOutlookMailbox.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The caller sees false and should ignore OutlookMappingText. OK may already have
            // changed it before a failed check.
            this.changeAction = false;
            this.Close();
        }

        /// <summary>
        /// Only the text box and its label are switched on or off. The combo box stays enabled, but
        /// OK ignores it while the box is checked.
        /// </summary>
        private void checkManualMapping_CheckedChanged(object sender, EventArgs e)
        {
            if (checkManualMapping.Checked == true)
            {
                txtManualMailbox.Enabled = true;
                lblManualMapping.Enabled = true;
            }
            else
            {
                txtManualMailbox.Enabled = false;
                lblManualMapping.Enabled = false;

            }
        }
        #endregion
    }
}
