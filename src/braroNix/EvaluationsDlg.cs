/*
 * Evaluation-mode notice whose caption and Buy button come from pd, which must be set before the
 * form loads. Enter closes it through AcceptButton. Because no CancelButton is set, Esc does not
 * close it.
 */
namespace braroNix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shown at start in evaluation mode: says the program runs as an evaluation version, offers
    /// the purchase page (only when pd holds its address) and closes on Continue.
    /// </summary>
    public class EvaluationsDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Panel pnlButtons;

        public Product pd { get; set; }

        public EvaluationsDlg()
        {
            InitializeComponent();
        }

        private void EvaluationsDlg_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(pd.pd_title))
            {
                this.Text = pd.pd_title;
            }
            // A null or empty buy address disables the button, so btnBuy_Click never runs without
            // one.
            btnBuy.Enabled = !string.IsNullOrEmpty(pd.pd_buyurl);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it with its default
            // handler.
            System.Diagnostics.Process.Start(pd.pd_buyurl);
        }

        private void btnContinue_Click(object sender, EventArgs e)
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
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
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
            this.lblInfo.Text = "This is the evaluation version. It exports and migrates only the first items of each folder. Buy a licence to process all items.";
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.Black;
            this.btnBuy.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuy.ForeColor = System.Drawing.Color.White;
            this.btnBuy.Location = new System.Drawing.Point(142, 5);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(87, 31);
            this.btnBuy.TabIndex = 1;
            this.btnBuy.Text = "Buy Now";
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.BackColor = System.Drawing.Color.Black;
            this.btnContinue.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnContinue.ForeColor = System.Drawing.Color.White;
            this.btnContinue.Location = new System.Drawing.Point(245, 5);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(87, 31);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(184, 224, 255);
            this.pnlButtons.Controls.Add(this.btnBuy);
            this.pnlButtons.Controls.Add(this.btnContinue);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 100);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(430, 41);
            this.pnlButtons.TabIndex = 3;
            // 
            // EvaluationsDlg
            // 
            this.AcceptButton = this.btnContinue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 233, 255);
            this.ClientSize = new System.Drawing.Size(430, 141);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvaluationsDlg";
            this.ShowInTaskbar = false;
            this.Text = "Evaluation Version";
            this.Load += new System.EventHandler(this.EvaluationsDlg_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
