using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;




using MRG.Controls.UI;


namespace braroNix
{
    public class AlertForm : Form
    {
        public int ProgressMaximumValue
        {
            set
            {
                progressBar.Maximum = value;
            }
        }
        public ProgressBarStyle ProgressStyle
        {
            set
            {
                try
                {
                    progressBar.Style = value;
                }
                catch
                {
                }
            }
        }
        public int ProgressValue
        {
            set
            {
                try
                {
                    progressBar.Value = value;
                }
                catch
                {
                }
            }
        }
        public string Message
        {
            set
            {
                lblMessage.Text = value;
            }
        }
        public string trailMessage1
        {
            set
            {
                lblTrailMessage.Text = value;
            }
        }
        public string prSourcePath
        {
            set
            {
                lblSourcePath.Text = value;
            }
        }
        public string prCurrentFolder
        {
            set
            {
                lblCurrentFolder.Text = value;
            }
        }
        public string prStatus
        {
            set
            {
                lblStatus.Text = value;
            }
        }
      
        public string ProgressPercent
        {
            set
            {
                progressBar.Text = value;
            }
        }
        private float progressRatio = 0.0f;

        private IContainer components;
        private Label lblMessage;
        private Button btnCancel;
        private Label lblTrailMessage;
        private Label lblCurrentFolder;
        private Label lblSourcePath;
        private StatusStrip statusStrip;
        private ToolStripProgressBar progressBar;
        private LoadingCircle loadingCircle;
        private Label lblStatus;
        private PictureBox picLogo;

        public AlertForm()
        {
            InitializeComponent();
        }

        private event EventHandler<EventArgs> canceledHandler;
        public event EventHandler<EventArgs> Canceled
        {
            add
            {
                canceledHandler += value;
            }
            remove
            {
                canceledHandler -= value;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            EventHandler<EventArgs> handler = canceledHandler;

            if(handler != null)
            {
                handler.Invoke(this, e);
            }
        }
        private void AlertForm_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlertForm));
            lblMessage = new Label();
            btnCancel = new Button();
            lblTrailMessage = new Label();
            lblCurrentFolder = new Label();
            lblSourcePath = new Label();
            statusStrip = new StatusStrip();
            progressBar = new ToolStripProgressBar();
            loadingCircle = new LoadingCircle();
            lblStatus = new Label();
            picLogo = new PictureBox();
            statusStrip.SuspendLayout();
            ((ISupportInitialize)picLogo).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.BackColor = Color.Transparent;
            lblMessage.Font = new Font("", 15.25f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            lblMessage.ForeColor = Color.White;
            lblMessage.Location = new Point(21, 16);
            lblMessage.Margin = new Padding(0);
            lblMessage.Name = "";
            lblMessage.Size = new Size(225, 18);
            lblMessage.TabIndex = 0;
            lblMessage.Text = "";
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(75, 181, 73);
            btnCancel.FlatStyle = FlatStyle.Popup;
            btnCancel.ForeColor = Color.White;
            btnCancel.Image = (Image)resources.GetObject("");
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(459, 128);
            btnCancel.Margin = new Padding(0, 3, 0, 3);
            btnCancel.Name = "";
            btnCancel.Size = new Size(88, 28);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "";
            btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // lblTrailMessage
            // 
            lblTrailMessage.AutoSize = true;
            lblTrailMessage.BackColor = Color.Transparent;
            lblTrailMessage.Font = new Font("", 10.25f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            lblTrailMessage.Location = new Point(73, 115);
            lblTrailMessage.Margin = new Padding(0);
            lblTrailMessage.Name = "";
            lblTrailMessage.Size = new Size(10, 13);
            lblTrailMessage.TabIndex = 7;
            lblTrailMessage.Text = "";
            // 
            // lblCurrentFolder
            // 
            lblCurrentFolder.BackColor = Color.Gainsboro;
            lblCurrentFolder.BorderStyle = BorderStyle.FixedSingle;
            lblCurrentFolder.FlatStyle = FlatStyle.System;
            lblCurrentFolder.Font = new Font("", 12.25f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            lblCurrentFolder.Location = new Point(368, 131);
            lblCurrentFolder.Margin = new Padding(0);
            lblCurrentFolder.Name = "";
            lblCurrentFolder.Size = new Size(41, 16);
            lblCurrentFolder.TabIndex = 9;
            lblCurrentFolder.Text = "";
            lblCurrentFolder.Visible = false;
            // 
            // lblSourcePath
            // 
            lblSourcePath.BackColor = Color.White;
            lblSourcePath.BorderStyle = BorderStyle.FixedSingle;
            lblSourcePath.Font = new Font("", 12.25f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            lblSourcePath.Location = new Point(324, 131);
            lblSourcePath.Margin = new Padding(0);
            lblSourcePath.Name = "";
            lblSourcePath.Size = new Size(34, 16);
            lblSourcePath.TabIndex = 10;
            lblSourcePath.Text = "";
            lblSourcePath.Visible = false;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { progressBar });
            statusStrip.Location = new Point(0, 162);
            statusStrip.Name = "";
            statusStrip.Size = new Size(557, 22);
            statusStrip.TabIndex = 11;
            statusStrip.Text = "";
            // 
            // progressBar
            // 
            progressBar.Name = "";
            progressBar.Size = new Size(300, 16);
            // 
            // loadingCircle
            // 
            loadingCircle.Active = true;
            loadingCircle.Color = SystemColors.MenuHighlight;
            loadingCircle.InnerCircleRadius = 20;
            loadingCircle.Location = new Point(14, 64);
            loadingCircle.Name = "";
            loadingCircle.NumberSpoke = 15;
            loadingCircle.OuterCircleRadius = 10;
            loadingCircle.RotationSpeed = 100;
            loadingCircle.Size = new Size(58, 52);
            loadingCircle.SpokeThickness = 4;
            loadingCircle.TabIndex = 12;
            loadingCircle.Text = "";
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(78, 83);
            lblStatus.Name = "";
            lblStatus.Size = new Size(57, 13);
            lblStatus.TabIndex = 13;
            lblStatus.Text = "";
            // 
            // picLogo
            // 
            picLogo.BackColor = Color.Transparent;
            picLogo.Image = (Image)resources.GetObject("");
            picLogo.Location = new Point(372, 3);
            picLogo.Name = "";
            picLogo.Size = new Size(182, 42);
            picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            picLogo.TabIndex = 45;
            picLogo.TabStop = false;
            // 
            // AlertForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            this.BackgroundImage = (Image)resources.GetObject("");
            this.ClientSize = new Size(557, 184);
            this.Controls.Add(picLogo);
            this.Controls.Add(lblStatus);
            this.Controls.Add(loadingCircle);
            this.Controls.Add(statusStrip);
            this.Controls.Add(lblSourcePath);
            this.Controls.Add(lblCurrentFolder);
            this.Controls.Add(lblTrailMessage);
            this.Controls.Add(btnCancel);
            this.Controls.Add(lblMessage);
            this.Font = new Font("", 8.25f);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("");
            this.Margin = new Padding(0, 3, 0, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(609, 271);
            this.Name = "";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.TopMost = true;
            this.Load += new EventHandler(AlertForm_Load);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ((ISupportInitialize)picLogo).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
    }
}
