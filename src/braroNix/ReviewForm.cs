/*
 * Fills a two-column details list with fixed licence fields as name/value rows when the form
 * loads, and closes on the Close button or Escape.
 */
namespace braroNix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the licence record lc as the licence check left it (product, plan, e-mail, serial
    /// number, dates, status) and the edition SoftwareAs, read-only; Close closes.
    /// </summary>
    public class ReviewForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvwLicense;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlButtons;

        public Product pd { get; set; }

        /// <summary>
        /// Must be set before the form is shown: ReviewForm_Load reads its members with no null
        /// check, so a null value throws when the form loads.
        /// </summary>
        public Lisense lc { get; set; }

        public string SoftwareAs { get; set; }

        public ReviewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows appear in this fixed order, one per call; SoftwareAs may be null like any field.
        /// </summary>
        private void ReviewForm_Load(object sender, EventArgs e)
        {
            AddRow("Product", lc.Product);
            AddRow("Plan", lc.Plan);
            AddRow("E-mail", lc.email_id);
            AddRow("Serial number", lc.serial_no);
            AddRow("Start date", lc.start_date);
            AddRow("Expiry date", lc.expire_date);
            AddRow("Status", lc.STATUS);
            AddRow("Edition", SoftwareAs);
        }

        private void AddRow(string name, string value)
        {
            // A null value is shown as an empty cell, so missing licence fields still give a row.
            lvwLicense.Items.Add(new ListViewItem(new string[] { name, value ?? "" }));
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

        /// <summary>
        /// btnClose is also the CancelButton, so Escape closes the form; the Load handler wired
        /// here fills the rows only after the controls exist.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvwLicense = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwLicense
            // 
            this.lvwLicense.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colValue});
            this.lvwLicense.FullRowSelect = true;
            this.lvwLicense.GridLines = true;
            this.lvwLicense.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwLicense.Location = new System.Drawing.Point(12, 12);
            this.lvwLicense.Name = "lvwLicense";
            this.lvwLicense.Size = new System.Drawing.Size(406, 180);
            this.lvwLicense.TabIndex = 0;
            this.lvwLicense.UseCompatibleStateImageBehavior = false;
            this.lvwLicense.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Licence";
            this.colName.Width = 120;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 280;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Black;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(172, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 31);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(184, 224, 255);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 204);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(430, 41);
            this.pnlButtons.TabIndex = 2;
            // 
            // ReviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(204, 233, 255);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(430, 245);
            this.Controls.Add(this.lvwLicense);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReviewForm";
            this.ShowInTaskbar = false;
            this.Text = "Review";
            this.Load += new System.EventHandler(this.ReviewForm_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
