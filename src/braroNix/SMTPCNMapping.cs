/*
 * Shows a fixed dialog where a CN address is read-only and the user enters an SMTP address for it.
 * The caller sets cn_address and smtp_address before showing the form, and the Load handler copies
 * them into the text boxes. OK accepts only non-empty SMTP text and closes with changeAction true.
 * Cancel closes with changeAction false, and the caller reads both values after the form closes.
 */
namespace braroNix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SMTPCNMapping : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSmtpAddress;
        private System.Windows.Forms.TextBox txtSmtpAddress;
        private System.Windows.Forms.Label lblCnAddress;
        private System.Windows.Forms.TextBox txtCnAddress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlButtons;
        /// <summary>
        /// Set true only when OK accepts a non-empty SMTP address; it tells the caller whether to
        /// apply smtp_address.
        /// </summary>
        private bool _changeAction;
        private string _smtpAddress;
        private string _cnAddress;
        private System.Collections.Generic.List<string> _mailBoxList;

        public bool changeAction { get { return _changeAction; } set { _changeAction = value; } }

        public string smtp_address { get { return _smtpAddress; } set { _smtpAddress = value; } }

        public string cn_address { get { return _cnAddress; } set { _cnAddress = value; } }

        public System.Collections.Generic.List<string> MailBoxList { get { return _mailBoxList; } set { _mailBoxList = value; } }

        public SMTPCNMapping()
        {
            U0OWgB12C7HMsAjygF.nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
            InitializeComponent();
        }

        private void SMTPCNMapping_Load(object sender, System.EventArgs e)
        {
            // Load copies the properties into the boxes once, so they must be set before the form
            // is shown.
            changeAction = false;
            txtCnAddress.Text = cn_address;
            txtSmtpAddress.Text = smtp_address;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {

            // smtp_address is stored before validation, so a rejected empty OK followed by Cancel
            // leaves it empty with changeAction false.
            smtp_address = txtSmtpAddress.Text;
            if (!string.IsNullOrEmpty(smtp_address))
            {
                changeAction = true;
                Close();
            }
            else { MessageBox.Show(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(0)); }

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            changeAction = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the controls are configured and is resumed only after all
        /// of them are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SMTPCNMapping));
            lblSmtpAddress = new System.Windows.Forms.Label();
            txtSmtpAddress = new System.Windows.Forms.TextBox();
            lblCnAddress = new System.Windows.Forms.Label();
            txtCnAddress = new System.Windows.Forms.TextBox();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            pnlButtons = new System.Windows.Forms.Panel();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // lblSmtpAddress
            // 
            lblSmtpAddress.AutoSize = true;
            lblSmtpAddress.Enabled = false;
            lblSmtpAddress.Location = new System.Drawing.Point(7, 70);
            lblSmtpAddress.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(92);
            lblSmtpAddress.Size = new System.Drawing.Size(78, 13);
            lblSmtpAddress.TabIndex = 17;
            lblSmtpAddress.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(108);
            lblSmtpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSmtpAddress
            // 
            txtSmtpAddress.Location = new System.Drawing.Point(107, 67);
            txtSmtpAddress.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(136);
            txtSmtpAddress.Size = new Size(316, 20);
            txtSmtpAddress.TabIndex = 16;
            // 
            // lblCnAddress
            // 
            lblCnAddress.AutoSize = true;
            lblCnAddress.Location = new Point(13, 26);
            lblCnAddress.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(156);
            lblCnAddress.Size = new System.Drawing.Size(69, 13);
            lblCnAddress.TabIndex = 11;
            lblCnAddress.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(172);
            lblCnAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCnAddress
            // 
            txtCnAddress.Enabled = false;
            txtCnAddress.Location = new System.Drawing.Point(107, 23);
            txtCnAddress.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(200);
            txtCnAddress.Size = new Size(316, 20);
            txtCnAddress.TabIndex = 9;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Black;
            btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new Point(245, 6);
            btnCancel.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(220);
            btnCancel.Size = new Size(81, 30);
            btnCancel.TabIndex = 14;
            btnCancel.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(238);
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.BackColor = System.Drawing.Color.Black;
            btnOk.FlatAppearance.BorderColor = System.Drawing.Color.White;
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.ForeColor = System.Drawing.Color.White;
            btnOk.Location = new Point(142, 5);
            btnOk.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(254);
            btnOk.Size = new Size(87, 31);
            btnOk.TabIndex = 12;
            btnOk.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(272);
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // pnlButtons
            // 
            pnlButtons.BackColor = System.Drawing.Color.FromArgb(184, 224, 255);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlButtons.Location = new Point(0, 111);
            pnlButtons.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(280);
            pnlButtons.Size = new Size(430, 41);
            pnlButtons.TabIndex = 18;
            // 
            // SMTPCNMapping
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(204, 233, 255);
            ClientSize = new Size(430, 152);
            Controls.Add(pnlButtons);
            Controls.Add(lblSmtpAddress);
            Controls.Add(txtSmtpAddress);
            Controls.Add(lblCnAddress);
            Controls.Add(txtCnAddress);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(296))));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(320);
            Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(350);
            Load += SMTPCNMapping_Load;
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
