/*
 * A fixed-size informational dialog built entirely in InitializeComponent: a label above a
 * bottom-docked panel that holds one OK button. Clicking OK, or pressing Enter because OK is the
 * AcceptButton, closes the form and does nothing else.
 */
namespace braroNix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Folder-mapping settings page: states how source folders map to the destination (folder
    /// paths kept, item kinds to folders of their kind). It has no option to change; OK closes.
    /// </summary>
    public class FolderMapping : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlButtons;

        public Product pd { get; set; }

        public Lisense lc { get; set; }

        public string SoftwareAs { get; set; }

        public FolderMapping()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer's component container is released only on an explicit Dispose, not from a
        /// finalizer; the base Form then frees its controls and window handle.
        /// </summary>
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
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(13, 15);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(404, 70);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Each Notes folder is written to a destination folder of the same path. Calendar entries, contacts and to-dos go to folders of their kind.";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Black;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(172, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 31);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(184, 224, 255);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 100);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(430, 41);
            this.pnlButtons.TabIndex = 2;
            // 
            // FolderMapping
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 233, 255);
            this.ClientSize = new System.Drawing.Size(430, 141);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderMapping";
            this.ShowInTaskbar = false;
            this.Text = "Folder Mapping";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
