using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using zxcrquaSc4ppjABKML;
using U0OWgB12C7HMsAjygF;
namespace braroNix
{
	internal class AboutForm : Form
	{
		private IContainer components;

		private Label versionCaptionLabel;

		private Label copyrightCaptionLabel;

		private Label companyCaptionLabel;

		private TextBox descriptionTextBox;

		private Button okButton;

		private Label statusCaptionLabel;

		private Label titleLabel;

		private Label versionValueLabel;

		private Label copyrightValueLabel;

		private Label companyValueLabel;

		private Label statusValueLabel;

		private Label supportCaptionLabel;

		private Label supportValueLabel;

		private Label buyUrlValueLabel;

		private Label buyUrlCaptionLabel;

		private PictureBox logoPictureBox;

		private string statusText;

		private Product product;

		private Lisense license;

		/// <summary>
		/// Managed components are released only on explicit disposal, not from the finalizer path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// BeginInit and SuspendLayout defer layout until every property is set, and EndInit,
		/// ResumeLayout and PerformLayout then apply it once. The value labels' texts set here are
		/// placeholders that Load replaces.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AboutForm));
			versionCaptionLabel = new Label();
			copyrightCaptionLabel = new Label();
			companyCaptionLabel = new Label();
			descriptionTextBox = new TextBox();
			okButton = new Button();
			statusCaptionLabel = new Label();
			titleLabel = new Label();
			versionValueLabel = new Label();
			copyrightValueLabel = new Label();
			companyValueLabel = new Label();
			statusValueLabel = new Label();
			supportCaptionLabel = new Label();
			supportValueLabel = new Label();
			buyUrlValueLabel = new Label();
			buyUrlCaptionLabel = new Label();
			logoPictureBox = new PictureBox();
			((ISupportInitialize)logoPictureBox).BeginInit();
			base.SuspendLayout();
			versionCaptionLabel.AutoSize = true;
			versionCaptionLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			versionCaptionLabel.Location = new Point(8, 124);
			versionCaptionLabel.Margin = new Padding(7, 0, 4, 0);
			versionCaptionLabel.MaximumSize = new Size(0, 26);
			versionCaptionLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41780);
			versionCaptionLabel.Size = new Size(67, 21);
			versionCaptionLabel.TabIndex = 0;
			versionCaptionLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41808);
			versionCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			copyrightCaptionLabel.AutoSize = true;
			copyrightCaptionLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			copyrightCaptionLabel.Location = new Point(8, 159);
			copyrightCaptionLabel.Margin = new Padding(7, 0, 4, 0);
			copyrightCaptionLabel.MaximumSize = new Size(0, 26);
			copyrightCaptionLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41832);
			copyrightCaptionLabel.Size = new Size(83, 21);
			copyrightCaptionLabel.TabIndex = 21;
			copyrightCaptionLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41864);
			copyrightCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			companyCaptionLabel.AutoSize = true;
			companyCaptionLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			companyCaptionLabel.Location = new Point(8, 195);
			companyCaptionLabel.Margin = new Padding(7, 0, 4, 0);
			companyCaptionLabel.MaximumSize = new Size(0, 26);
			companyCaptionLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41892);
			companyCaptionLabel.Size = new Size(98, 21);
			companyCaptionLabel.TabIndex = 22;
			companyCaptionLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41928);
			companyCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			descriptionTextBox.BackColor = Color.White;
			descriptionTextBox.BorderStyle = BorderStyle.FixedSingle;
			descriptionTextBox.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 13.25f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			descriptionTextBox.Location = new Point(7, 311);
			descriptionTextBox.Margin = new Padding(7, 5, 4, 5);
			descriptionTextBox.Multiline = true;
			descriptionTextBox.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41958);
			descriptionTextBox.ReadOnly = true;
			descriptionTextBox.Size = new Size(419, 102);
			descriptionTextBox.TabIndex = 23;
			descriptionTextBox.TabStop = false;
			descriptionTextBox.Text = componentResourceManager.GetString(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41998));
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.BackColor = Color.FromArgb(75, 181, 73);
			okButton.DialogResult = DialogResult.Cancel;
			okButton.FlatStyle = FlatStyle.Flat;
			okButton.Location = new Point(338, 416);
			okButton.Margin = new Padding(4, 5, 4, 5);
			okButton.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42048);
			okButton.Size = new Size(88, 35);
			okButton.TabIndex = 24;
			okButton.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42068);
			okButton.UseVisualStyleBackColor = false;
			statusCaptionLabel.AutoSize = true;
			statusCaptionLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			statusCaptionLabel.ForeColor = Color.Black;
			statusCaptionLabel.Location = new Point(8, 93);
			statusCaptionLabel.Margin = new Padding(4, 0, 4, 0);
			statusCaptionLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(92);
			statusCaptionLabel.Size = new Size(144, 21);
			statusCaptionLabel.TabIndex = 25;
			statusCaptionLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42078);
			titleLabel.AutoSize = true;
			titleLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 12.25f);
			titleLabel.Location = new Point(90, 52);
			titleLabel.Margin = new Padding(4, 0, 4, 0);
			titleLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(2456);
			titleLabel.Size = new Size(198, 24);
			titleLabel.TabIndex = 27;
			titleLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28510);
			titleLabel.TextAlign = ContentAlignment.MiddleLeft;
			versionValueLabel.AutoSize = true;
			versionValueLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			versionValueLabel.Location = new Point(71, 123);
			versionValueLabel.Margin = new Padding(4, 0, 4, 0);
			versionValueLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(40782);
			versionValueLabel.Size = new Size(35, 21);
			versionValueLabel.TabIndex = 28;
			versionValueLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(39268);
			versionValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			copyrightValueLabel.AutoSize = true;
			copyrightValueLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			copyrightValueLabel.Location = new Point(87, 159);
			copyrightValueLabel.Margin = new Padding(4, 0, 4, 0);
			copyrightValueLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(2328);
			copyrightValueLabel.Size = new Size(30, 21);
			copyrightValueLabel.TabIndex = 29;
			copyrightValueLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28378);
			copyrightValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			companyValueLabel.AutoSize = true;
			companyValueLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			companyValueLabel.Location = new Point(102, 195);
			companyValueLabel.Margin = new Padding(4, 0, 4, 0);
			companyValueLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42126);
			companyValueLabel.Size = new Size(30, 21);
			companyValueLabel.TabIndex = 30;
			companyValueLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28378);
			companyValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			statusValueLabel.AutoSize = true;
			statusValueLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			statusValueLabel.ForeColor = Color.Black;
			statusValueLabel.Location = new Point(148, 93);
			statusValueLabel.Margin = new Padding(4, 0, 4, 0);
			statusValueLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42142);
			statusValueLabel.Size = new Size(30, 21);
			statusValueLabel.TabIndex = 31;
			statusValueLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28378);
			supportCaptionLabel.AutoSize = true;
			supportCaptionLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			supportCaptionLabel.Location = new Point(8, 233);
			supportCaptionLabel.Margin = new Padding(4, 0, 4, 0);
			supportCaptionLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42158);
			supportCaptionLabel.Size = new Size(67, 21);
			supportCaptionLabel.TabIndex = 32;
			supportCaptionLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42176);
			supportValueLabel.AutoSize = true;
			supportValueLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			supportValueLabel.Location = new Point(74, 233);
			supportValueLabel.Margin = new Padding(4, 0, 4, 0);
			supportValueLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42198);
			supportValueLabel.Size = new Size(155, 21);
			supportValueLabel.TabIndex = 33;
			supportValueLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42216);
			supportValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			buyUrlValueLabel.AutoSize = true;
			buyUrlValueLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			buyUrlValueLabel.Location = new Point(74, 274);
			buyUrlValueLabel.Margin = new Padding(4, 0, 4, 0);
			buyUrlValueLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42262);
			buyUrlValueLabel.Size = new Size(177, 21);
			buyUrlValueLabel.TabIndex = 35;
			buyUrlValueLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42280);
			buyUrlValueLabel.TextAlign = ContentAlignment.MiddleLeft;
			buyUrlCaptionLabel.AutoSize = true;
			buyUrlCaptionLabel.Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 11f);
			buyUrlCaptionLabel.Location = new Point(9, 274);
			buyUrlCaptionLabel.Margin = new Padding(4, 0, 4, 0);
			buyUrlCaptionLabel.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42334);
			buyUrlCaptionLabel.Size = new Size(64, 21);
			buyUrlCaptionLabel.TabIndex = 34;
			buyUrlCaptionLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42352);
			logoPictureBox.Image = (Image)componentResourceManager.GetObject(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28416));
			logoPictureBox.Location = new Point(-2, 1);
			logoPictureBox.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28454);
			logoPictureBox.Size = new Size(442, 46);
			logoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			logoPictureBox.TabIndex = 36;
			logoPictureBox.TabStop = false;
			base.AcceptButton = okButton;
			base.AutoScaleDimensions = new SizeF(7f, 20f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			base.ClientSize = new Size(440, 457);
			base.Controls.Add(logoPictureBox);
			base.Controls.Add(buyUrlValueLabel);
			base.Controls.Add(buyUrlCaptionLabel);
			base.Controls.Add(supportValueLabel);
			base.Controls.Add(supportCaptionLabel);
			base.Controls.Add(statusValueLabel);
			base.Controls.Add(companyValueLabel);
			base.Controls.Add(copyrightValueLabel);
			base.Controls.Add(versionValueLabel);
			base.Controls.Add(titleLabel);
			base.Controls.Add(statusCaptionLabel);
			base.Controls.Add(okButton);
			base.Controls.Add(descriptionTextBox);
			base.Controls.Add(companyCaptionLabel);
			base.Controls.Add(copyrightCaptionLabel);
			base.Controls.Add(versionCaptionLabel);
			Font = new Font(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(41750), 10.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)componentResourceManager.GetObject(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(296));
			Margin = new Padding(4, 5, 4, 5);
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42374);
			base.Padding = new Padding(10, 14, 10, 14);
			ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42396);
			base.Load += AboutForm_Load;
			((ISupportInitialize)logoPictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		public void SetStatusText(string value)
		{
			statusText = value;
		}

		public string GetStatusText()
		{
			return statusText;
		}

		public void SetProduct(Product value)
		{
			product = value;
		}

		public Product GetProduct()
		{
			return product;
		}

		public void SetLicense(Lisense value)
		{
			license = value;
		}

		public Lisense GetLicense()
		{
			return license;
		}

		public AboutForm()
		{
			// Runs before any control is created.
			nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
			InitializeComponent();
		}

		public string GetAssemblyVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		public string GetAssemblyCopyright()
		{
			// Reads only attributes declared directly on the executing assembly and uses the first
			// one; with none it returns an empty string, so the label shows blank.
			object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), inherit: false);
			if (customAttributes.Length == 0)
			{
				return "";
			}
			return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
		}

		public string GetAssemblyCompany()
		{
			object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), inherit: false);
			if (customAttributes.Length == 0)
			{
				return "";
			}
			return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
		}

		private void AboutForm_Load(object sender, EventArgs e)
		{
			// Load calls GetProduct() several times and reads its fields, so SetProduct must be
			// given a non-null product before the form is shown.
			Text = string.Format(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42410), GetProduct().pd_title);
			versionValueLabel.Text = PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42432);
			titleLabel.Text = GetProduct().pd_title;
			copyrightValueLabel.Text = GetAssemblyCopyright();
			companyValueLabel.Text = GetAssemblyCompany();
			statusValueLabel.Text = string.Format(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(42442), GetStatusText());
			supportValueLabel.Text = GetProduct().pd_support;
			buyUrlValueLabel.Text = GetProduct().pd_buyurl;
		}
	}
}
