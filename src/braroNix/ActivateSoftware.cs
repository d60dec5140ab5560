/*
 * Collects a licence key from a multiline box and asks the main window to decode and decrypt it.
 * The key counts as valid when the result parses as XML whose root holds at least one Lisense
 * element; it is then stored in lc and the dialog closes with OK. The caller sets pd and lc before
 * showing the dialog and reads DialogResult afterwards.
 */
namespace braroNix
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Takes a licence key and hands it to the main window's licence code (DecodeLicenseKey, then
    /// DecryptLicenseKey). A key that gives no licence record is refused with a message. A record
    /// is kept in lc.OffLineKey and the dialog closes with OK; whether the program is licensed
    /// is still decided by the main window's own check, never here.
    /// </summary>
    public class ActivateSoftware : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlButtons;

        public Product pd { get; set; }

        public Lisense lc { get; set; }

        public ActivateSoftware()
        {
            InitializeComponent();
        }

        private void ActivateSoftware_Load(object sender, EventArgs e)
        {
            // pd must be set before the form loads; an empty title keeps the designer's caption.
            if (!string.IsNullOrEmpty(pd.pd_title))
            {
                this.Text = pd.pd_title;
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string key = txtKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please enter the licence key.", this.Text);
                return;
            }
            bool readable = false;
            // Any failure here is swallowed and leaves readable false: no open main window, a
            // decode or decrypt error, or text that is not XML. All of them end in the same
            // refusal message.
            try
            {
                // Readable means the licence record the main window's check parses.
                braroNix mainWindow = Application.OpenForms.OfType<braroNix>().FirstOrDefault();
                string licenseText = mainWindow.DecryptLicenseKey(mainWindow.DecodeLicenseKey(key));
                readable = System.Xml.Linq.XDocument.Parse(licenseText).Root.Elements("Lisense").Any();
            }
            catch
            {
            }
            if (!readable)
            {
                MessageBox.Show("The licence key is not valid.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The trimmed key as typed is kept, not the decrypted licence text.
            lc.OffLineKey = key;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc also reaches here because btnCancel is the CancelButton; closing a modal dialog
            // this way reports Cancel, not OK.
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
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(13, 20);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(68, 13);
            this.lblKey.TabIndex = 0;
            this.lblKey.Text = "Licence key:";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(16, 40);
            this.txtKey.Multiline = true;
            this.txtKey.Name = "txtKey";
            this.txtKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtKey.Size = new System.Drawing.Size(400, 60);
            this.txtKey.TabIndex = 1;
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = System.Drawing.Color.Black;
            this.btnActivate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActivate.ForeColor = System.Drawing.Color.White;
            this.btnActivate.Location = new System.Drawing.Point(142, 5);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(87, 31);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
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
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(184, 224, 255);
            this.pnlButtons.Controls.Add(this.btnActivate);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 115);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(430, 41);
            this.pnlButtons.TabIndex = 4;
            // 
            // ActivateSoftware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 233, 255);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(430, 156);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateSoftware";
            this.ShowInTaskbar = false;
            this.Text = "Activate Software";
            this.Load += new System.EventHandler(this.ActivateSoftware_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
