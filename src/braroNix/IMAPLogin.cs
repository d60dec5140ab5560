/*
 * Validates the typed IMAP details and connects with Aspose.Email's ImapClient. btnLogin_Click
 * runs the steps in order: required-field and port checks, connect, select INBOX, hand the client
 * to the open braroNix window, then close. Enter triggers Login and Esc triggers Cancel through
 * AcceptButton and CancelButton.
 */
namespace braroNix
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Signs in to an IMAP server (host, port, SSL, user, password) and selects INBOX to prove the
    /// connection; then the main window gets the client (imap_client) and its connected flag, and
    /// the dialog closes. box_title is the window caption. An empty field, a port that is not a
    /// number or a failed connection leaves the dialog open with a message.
    /// </summary>
    public class IMAPLogin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.CheckBox chkSsl;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlButtons;

        public string box_title { get; set; }

        public IMAPLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs once, when the form first loads, so a box_title set after that has no effect;
        /// a null or empty title keeps the caption "IMAP Login".
        /// </summary>
        private void IMAPLogin_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(box_title))
            {
                this.Text = box_title;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string host = txtHost.Text.Trim();
            string user = txtUser.Text.Trim();
            int port;
            // Host, user and port are trimmed, but the password is checked and later sent exactly
            // as typed, so surrounding spaces stay part of it.
            if (host == "" || txtPort.Text.Trim() == "" || user == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Please enter the host, the port, the user name and the password.", this.Text);
                return;
            }
            // A port such as " 993 " passes after trimming, while "99x" fails here and leaves the
            // dialog open.
            if (!int.TryParse(txtPort.Text.Trim(), out port))
            {
                MessageBox.Show("The port must be a number.", this.Text);
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // A checked SSL box selects implicit SSL, where encryption starts at connect, as
                // on the default port 993; an unchecked box uses no security option.
                Aspose.Email.Clients.Imap.ImapClient client = new Aspose.Email.Clients.Imap.ImapClient(host, port, user, txtPassword.Text,
                    chkSsl.Checked ? Aspose.Email.Clients.SecurityOptions.SSLImplicit : Aspose.Email.Clients.SecurityOptions.None);
                client.SelectFolder("INBOX");

                // If no braroNix form is open, FirstOrDefault returns null and the next line
                // throws; the catch below then shows that error and the dialog stays open.
                braroNix mainWindow = Application.OpenForms.OfType<braroNix>().FirstOrDefault();
                mainWindow.imap_client = client;
                mainWindow.isConnected = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on success and failure alike, so the wait cursor never stays after a
                // failed connect.
                Cursor = Cursors.Default;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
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
            this.lblHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.chkSsl = new System.Windows.Forms.CheckBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(13, 23);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(60, 13);
            this.lblHost.TabIndex = 0;
            this.lblHost.Text = "IMAP host:";
            // 
            // txtHost
            // 
            this.txtHost.Location = new System.Drawing.Point(107, 20);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(316, 20);
            this.txtHost.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(13, 57);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 13);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(107, 54);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 20);
            this.txtPort.TabIndex = 3;
            this.txtPort.Text = "993";
            // 
            // chkSsl
            // 
            this.chkSsl.AutoSize = true;
            this.chkSsl.Checked = true;
            this.chkSsl.Location = new System.Drawing.Point(210, 56);
            this.chkSsl.Name = "chkSsl";
            this.chkSsl.Size = new System.Drawing.Size(46, 17);
            this.chkSsl.TabIndex = 4;
            this.chkSsl.Text = "SSL";
            this.chkSsl.UseVisualStyleBackColor = true;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(13, 91);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(60, 13);
            this.lblUser.TabIndex = 5;
            this.lblUser.Text = "User name:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(107, 88);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(316, 20);
            this.txtUser.TabIndex = 6;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(13, 125);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 7;
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(107, 122);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(316, 20);
            this.txtPassword.TabIndex = 8;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.Black;
            this.btnLogin.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(142, 5);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(87, 31);
            this.btnLogin.TabIndex = 9;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(245, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 31);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(184, 224, 255);
            this.pnlButtons.Controls.Add(this.btnLogin);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 160);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(430, 41);
            this.pnlButtons.TabIndex = 11;
            // 
            // IMAPLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 233, 255);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(430, 201);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.chkSsl);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IMAPLogin";
            this.ShowInTaskbar = false;
            this.Text = "IMAP Login";
            this.Load += new System.EventHandler(this.IMAPLogin_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
