/*
 * Connects to an Exchange Web Services endpoint with typed credentials. Once a bind on the mailbox
 * root succeeds, it hands the live service and the signed-in user to the main window. Nothing is
 * written to the main window before the bind succeeds, so a failed login leaves its earlier
 * connection state as it was. isOffice365 only changes the caption and is read at load, so it must
 * be set before the dialog is shown.
 */
namespace braroNix
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Signs in to Office 365 / Exchange over EWS: the service's Url is the URL typed, the
    /// credentials the user and password typed. Binding the mailbox root proves the connection;
    /// then the main window gets the service (exservices), the mailbox list (the signed-in user),
    /// defaultusername, usertype and its connected flag, and the dialog closes. An empty field or
    /// a failed connection leaves the dialog open with a message.
    /// </summary>
    public class EWS_Office365Login : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlButtons;

        public bool isOffice365 { get; set; }

        public EWS_Office365Login()
        {
            InitializeComponent();
        }

        private void EWS_Office365Login_Load(object sender, EventArgs e)
        {
            if (isOffice365)
            {
                this.Text = "Office 365 Login";
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // URL and user are trimmed, but the password is used exactly as typed, so leading or
            // trailing spaces in it count.
            string url = txtUrl.Text.Trim();
            string user = txtUser.Text.Trim();
            if (url == "" || user == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Please enter the EWS URL, the user name and the password.", this.Text);
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                Microsoft.Exchange.WebServices.Data.ExchangeService service = new Microsoft.Exchange.WebServices.Data.ExchangeService();
                service.Credentials = new Microsoft.Exchange.WebServices.Data.WebCredentials(user, txtPassword.Text);
                // new Uri throws UriFormatException on a malformed or relative URL, and the catch
                // below shows its message.
                service.Url = new Uri(url);
                // The bind is the only server call here. Wrong credentials, a bad endpoint or a
                // network error surface as exceptions from it and skip the hand-over below.
                Microsoft.Exchange.WebServices.Data.Folder.Bind(service, Microsoft.Exchange.WebServices.Data.WellKnownFolderName.MsgFolderRoot);

                // With no open main window this yields null, and the next assignment throws into
                // the catch, which reports it as an error.
                braroNix mainWindow = Application.OpenForms.OfType<braroNix>().FirstOrDefault();
                mainWindow.exservices = service;
                mainWindow.MailBoxList = new List<string> { user };
                mainWindow.defaultusername = user;
                mainWindow.usertype = "User Credential";
                mainWindow.isConnected = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This also runs on success, after Close, so the cursor is reset on every path.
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
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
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
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(13, 23);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(60, 13);
            this.lblUrl.TabIndex = 0;
            this.lblUrl.Text = "EWS URL:";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(107, 20);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(316, 20);
            this.txtUrl.TabIndex = 1;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(13, 57);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(60, 13);
            this.lblUser.TabIndex = 2;
            this.lblUser.Text = "User name:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(107, 54);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(316, 20);
            this.txtUser.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(13, 91);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(107, 88);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(316, 20);
            this.txtPassword.TabIndex = 5;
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
            this.btnLogin.TabIndex = 6;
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
            this.btnCancel.TabIndex = 7;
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
            this.pnlButtons.Location = new System.Drawing.Point(0, 126);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(430, 41);
            this.pnlButtons.TabIndex = 8;
            // 
            // EWS_Office365Login
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 233, 255);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(430, 167);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EWS_Office365Login";
            this.ShowInTaskbar = false;
            this.Text = "Exchange Login";
            this.Load += new System.EventHandler(this.EWS_Office365Login_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
