using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BrightIdeasSoftware;
using braroNix.Properties;
using Application = System.Windows.Forms.Application;
using File = System.IO.File;

namespace braroNix
{
    public partial class braroNix : Form
    {
        #region Designer code

        /// <summary>
        /// Builds the main window: folder tree on the left, mail list above a details panel and
        /// HTML preview on the right. Layout stays suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(braroNix));
            mnuMain = new MenuStrip();
            mnuFile = new ToolStripMenuItem();
            mnuFileOpen = new ToolStripMenuItem();
            mnuFileExport = new ToolStripMenuItem();
            mnuFileExit = new ToolStripMenuItem();
            mnuService = new ToolStripMenuItem();
            mnuServiceCheck = new ToolStripMenuItem();
            mnuServiceRepair = new ToolStripMenuItem();
            mnuServiceKuerzung = new ToolStripMenuItem();
            mnuServiceUserLizenz = new ToolStripMenuItem();
            mnuAboutLogging = new ToolStripMenuItem();
            btnWebsite = new ToolStripMenuItem();
            tlbrMain = new ToolStrip();
            tbStart = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tbScan = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            tbShopping = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            tbSettings = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            tbUpdate = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tbPrinting = new ToolStripButton();
            toolStripSeparator8 = new ToolStripSeparator();
            tbHelp = new ToolStripButton();
            stsMain = new StatusStrip();
            pbbAction = new ToolStripProgressBar();
            lblStatus = new ToolStripStatusLabel();
            spcMain = new SplitContainer();
            this.tvwTree = new System.Windows.Forms.TreeView();
            iltTreeView = new ImageList(components);
            spcLeft = new SplitContainer();
            ovlMail = new FastObjectListView();
            olvColumn1 = new OLVColumn();
            notizen = new OLVColumn();
            olvColumn2 = new OLVColumn();
            olvColumn3 = new OLVColumn();
            olvColumn4 = new OLVColumn();
            olvColumn5 = new OLVColumn();
            iltItem = new ImageList(components);
            lvwAttachment = new ListView();
            pnlAttachment = new Panel();
            txtToList = new TextBox();
            txtDate = new TextBox();
            label8 = new Label();
            label3 = new Label();
            PnlImport = new Panel();
            label6 = new Label();
            label5 = new Label();
            txtCCList = new TextBox();
            lblOriginalSpeicherOrt = new Label();
            txtFrom = new TextBox();
            txtSubject = new TextBox();
            wbrHTML = new WebBrowser();
            peLogo = new PictureBox();
            mnuMain.SuspendLayout();
            tlbrMain.SuspendLayout();
            stsMain.SuspendLayout();
            this.spcMain.Panel1.SuspendLayout();
            this.spcMain.Panel2.SuspendLayout();
            this.spcMain.SuspendLayout();
            this.spcLeft.Panel1.SuspendLayout();
            this.spcLeft.Panel2.SuspendLayout();
            this.spcLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ovlMail).BeginInit();
            this.pnlAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)peLogo).BeginInit();
            SuspendLayout();
            // 
            // mnuMain
            // 
            mnuMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mnuMain.AutoSize = false;
            mnuMain.BackColor = Color.White;
            mnuMain.Dock = DockStyle.None;
            mnuMain.Items.AddRange(new ToolStripItem[] { mnuFile, mnuService, mnuAboutLogging, this.btnWebsite });
            mnuMain.Location = new Point(0, 0);
            mnuMain.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24912);
            mnuMain.Padding = new Padding(6, 0, 0, 0);
            mnuMain.Size = new Size(1031, 28);
            mnuMain.TabIndex = 0;
            mnuMain.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24912);
            // 
            // mnuFile
            // 
            loadOffice365ToCloudToolStripMenuItem = new ToolStripMenuItem("Office 365 / Exchange...", null, btnMigrateToOffice365_Click);
            loadIMAPToCloudToolStripMenuItem = new ToolStripMenuItem("Gmail / IMAP...", null, btnMigrateToGmail_Click);
            mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuFileOpen, mnuFileExport, loadOffice365ToCloudToolStripMenuItem, loadIMAPToCloudToolStripMenuItem, mnuFileExit });
            mnuFile.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24936);
            mnuFile.Size = new Size(79, 28);
            mnuFile.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24982);
            // 
            // mnuFileOpen
            // 
            mnuFileOpen.Image = Resources.openfolder;
            mnuFileOpen.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25022);
            mnuFileOpen.Size = new Size(154, 22);
            mnuFileOpen.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25068);
            mnuFileOpen.Click += btnLoad_Click;
            // 
            // mnuFileExport
            // 
            mnuFileExport.Image = Resources.export;
            mnuFileExport.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25080);
            mnuFileExport.Size = new Size(154, 22);
            mnuFileExport.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25144);
            mnuFileExport.Click += btnExport_Click;
            // 
            // mnuFileExit
            // 
            mnuFileExit.Image = Resources.exit1;
            mnuFileExit.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25176);
            mnuFileExit.Size = new Size(154, 22);
            mnuFileExit.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(778);
            mnuFileExit.Click += mnuExit_Click;
            // 
            // mnuService
            // 
            mnuService.DropDownItems.AddRange(new ToolStripItem[] { mnuServiceCheck, mnuServiceRepair, mnuServiceKuerzung, mnuServiceUserLizenz });
            mnuService.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25222);
            mnuService.Size = new Size(86, 28);
            mnuService.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25268);
            // 
            // mnuServiceCheck
            // 
            mnuServiceCheck.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25308));
            mnuServiceCheck.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25382);
            mnuServiceCheck.Size = new Size(166, 22);
            mnuServiceCheck.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25444);
            mnuServiceCheck.Click += btnReview_Click;
            // 
            // mnuServiceRepair
            // 
            mnuServiceRepair.Image = Resources.shop;
            mnuServiceRepair.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25474);
            mnuServiceRepair.Size = new Size(166, 22);
            mnuServiceRepair.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25528);
            mnuServiceRepair.Click += btnRegister_Click;
            // 
            // mnuServiceKuerzung
            // 
            mnuServiceKuerzung.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25550));
            mnuServiceKuerzung.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25614);
            mnuServiceKuerzung.Size = new Size(166, 22);
            mnuServiceKuerzung.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25666);
            // 
            // mnuServiceUserLizenz
            // 
            mnuServiceUserLizenz.Image = Resources.button_22;
            mnuServiceUserLizenz.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25686);
            mnuServiceUserLizenz.Size = new Size(166, 22);
            mnuServiceUserLizenz.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25756);
            mnuServiceUserLizenz.Click += btnActivation_Click;
            // 
            // mnuAboutLogging
            // 
            mnuAboutLogging.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25794);
            mnuAboutLogging.Size = new Size(94, 28);
            mnuAboutLogging.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25842);
            mnuAboutLogging.Click += mnuAboutLogging_Click;
            // 
            // btnWebsite
            // 
            btnWebsite.BackColor = Color.FromArgb(75, 181, 73);
            btnWebsite.DisplayStyle = ToolStripItemDisplayStyle.Text;
            btnWebsite.ForeColor = Color.White;
            btnWebsite.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25884));
            btnWebsite.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(25958);
            btnWebsite.Size = new Size(139, 28);
            btnWebsite.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26020);
            btnWebsite.Click += mnuAbout_Click;
            // 
            // tlbrMain
            // 
            tlbrMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tlbrMain.AutoSize = false;
            tlbrMain.BackColor = Color.FromArgb(232, 232, 232);
            tlbrMain.Dock = DockStyle.None;
            tlbrMain.Items.AddRange(new ToolStripItem[] { tbStart, toolStripSeparator2, tbScan, toolStripSeparator5, tbShopping, toolStripSeparator4, tbSettings, toolStripSeparator7, tbUpdate, toolStripSeparator1, tbPrinting, toolStripSeparator8, tbHelp });
            tlbrMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tlbrMain.Location = new Point(0, 30);
            tlbrMain.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26078);
            tlbrMain.RenderMode = ToolStripRenderMode.Professional;
            tlbrMain.Size = new Size(1031, 62);
            tlbrMain.TabIndex = 1;
            tlbrMain.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26078);
            // 
            // tbStart
            // 
            tbStart.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26102));
            tbStart.ImageScaling = ToolStripItemImageScaling.None;
            tbStart.ImageTransparentColor = Color.Magenta;
            tbStart.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26150);
            tbStart.Size = new Size(108, 59);
            tbStart.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26186);
            tbStart.TextImageRelation = TextImageRelation.ImageAboveText;
            tbStart.Click += tbStart_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26242);
            toolStripSeparator2.Size = new Size(6, 62);
            // 
            // tbScan
            // 
            tbScan.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26284));
            tbScan.ImageScaling = ToolStripItemImageScaling.None;
            tbScan.ImageTransparentColor = Color.Magenta;
            tbScan.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26332);
            tbScan.Size = new Size(107, 59);
            tbScan.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26368);
            tbScan.TextImageRelation = TextImageRelation.ImageAboveText;
            tbScan.Click += tbScan_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26422);
            toolStripSeparator5.Size = new Size(6, 62);
            // 
            // tbShopping
            // 
            tbShopping.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26464));
            tbShopping.ImageScaling = ToolStripItemImageScaling.None;
            tbShopping.ImageTransparentColor = Color.Magenta;
            tbShopping.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26512);
            tbShopping.Size = new Size(115, 59);
            tbShopping.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26548);
            tbShopping.TextImageRelation = TextImageRelation.ImageAboveText;
            tbShopping.Click += btnBuy_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26606);
            toolStripSeparator4.Size = new Size(6, 62);
            // 
            // tbSettings
            // 
            tbSettings.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26648));
            tbSettings.ImageScaling = ToolStripItemImageScaling.None;
            tbSettings.ImageTransparentColor = Color.Magenta;
            tbSettings.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26696);
            tbSettings.Size = new Size(110, 59);
            tbSettings.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26732);
            tbSettings.TextImageRelation = TextImageRelation.ImageAboveText;
            tbSettings.Click += FolderMappingbutton_Click;
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26780);
            toolStripSeparator7.Size = new Size(6, 62);
            // 
            // tbUpdate
            // 
            tbUpdate.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26822));
            tbUpdate.ImageScaling = ToolStripItemImageScaling.None;
            tbUpdate.ImageTransparentColor = Color.Magenta;
            tbUpdate.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26870);
            tbUpdate.Size = new Size(113, 59);
            tbUpdate.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26906);
            tbUpdate.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(26960);
            toolStripSeparator1.Size = new Size(6, 62);
            // 
            // tbPrinting
            // 
            tbPrinting.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27002));
            tbPrinting.ImageScaling = ToolStripItemImageScaling.None;
            tbPrinting.ImageTransparentColor = Color.Magenta;
            tbPrinting.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27050);
            tbPrinting.Size = new Size(119, 59);
            tbPrinting.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27086);
            tbPrinting.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27146);
            toolStripSeparator8.Size = new Size(6, 62);
            // 
            // tbHelp
            // 
            tbHelp.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27188));
            tbHelp.ImageScaling = ToolStripItemImageScaling.None;
            tbHelp.ImageTransparentColor = Color.Magenta;
            tbHelp.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27236);
            tbHelp.Size = new Size(84, 59);
            tbHelp.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27272);
            tbHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            tbHelp.Click += mnuHelp_Click;
            // 
            // stsMain
            // 
            stsMain.Items.AddRange(new ToolStripItem[] { pbbAction, lblStatus });
            stsMain.Location = new Point(0, 677);
            stsMain.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27320);
            stsMain.Size = new Size(1031, 22);
            stsMain.TabIndex = 2;
            stsMain.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27320);
            // 
            // pbbAction
            // 
            pbbAction.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(1232);
            pbbAction.Size = new Size(400, 16);
            // 
            // lblStatus
            // 
            lblStatus.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(1260);
            lblStatus.Size = new Size(0, 17);
            // 
            // spcMain
            // 
            this.spcMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.spcMain.FixedPanel = FixedPanel.Panel1;
            this.spcMain.Location = new System.Drawing.Point(3, 96);
            this.spcMain.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27348);
            this.spcMain.Panel1.Controls.Add(this.tvwTree);
            this.spcMain.Panel2.Controls.Add(this.spcLeft);
            this.spcMain.Size = new System.Drawing.Size(1025, 579);
            this.spcMain.SplitterDistance = 259;
            this.spcMain.TabIndex = 3;
            // 
            // tvwTree
            // 
            this.tvwTree.BackColor = Color.White;
            this.tvwTree.CheckBoxes = true;
            this.tvwTree.Dock = DockStyle.Fill;
            this.tvwTree.ImageIndex = 0;
            this.tvwTree.ImageList = iltTreeView;
            this.tvwTree.Location = new System.Drawing.Point(0, 0);
            this.tvwTree.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27382);
            this.tvwTree.SelectedImageIndex = 0;
            this.tvwTree.Size = new System.Drawing.Size(259, 579);
            this.tvwTree.TabIndex = 0;
            this.tvwTree.AfterCheck += this.treeView_AfterCheck;
            this.tvwTree.AfterSelect += this.foldersTreeView_AfterSelect;
            // 
            // iltTreeView
            // 
            iltTreeView.ImageStream = (ImageListStreamer)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27404));
            iltTreeView.TransparentColor = Color.Transparent;
            iltTreeView.Images.SetKeyName(0, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27452));
            iltTreeView.Images.SetKeyName(1, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27488));
            iltTreeView.Images.SetKeyName(2, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27520));
            iltTreeView.Images.SetKeyName(3, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27542));
            iltTreeView.Images.SetKeyName(4, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27570));
            iltTreeView.Images.SetKeyName(5, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27598));
            iltTreeView.Images.SetKeyName(6, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27624));
            iltTreeView.Images.SetKeyName(7, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27646));
            iltTreeView.Images.SetKeyName(8, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27672));
            iltTreeView.Images.SetKeyName(9, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27700));
            iltTreeView.Images.SetKeyName(10, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27722));
            iltTreeView.Images.SetKeyName(11, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27746));
            iltTreeView.Images.SetKeyName(12, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27770));
            iltTreeView.Images.SetKeyName(13, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27798));
            iltTreeView.Images.SetKeyName(14, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27818));
            // 
            // spcLeft
            // 
            this.spcLeft.BorderStyle = BorderStyle.FixedSingle;
            this.spcLeft.Dock = DockStyle.Fill;
            this.spcLeft.FixedPanel = FixedPanel.Panel1;
            this.spcLeft.Location = new System.Drawing.Point(0, 0);
            this.spcLeft.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27848);
            this.spcLeft.Orientation = Orientation.Horizontal;
            // 
            // spcLeft.Panel1
            // 
            this.spcLeft.Panel1.Controls.Add(this.ovlMail);
            // 
            // spcLeft.Panel2
            // 
            this.spcLeft.Panel2.BackColor = Color.FromArgb(242, 242, 242);
            this.spcLeft.Panel2.Controls.Add(this.lvwAttachment);
            this.spcLeft.Panel2.Controls.Add(this.pnlAttachment);
            this.spcLeft.Panel2.Controls.Add(this.wbrHTML);
            this.spcLeft.Size = new System.Drawing.Size(762, 579);
            this.spcLeft.SplitterDistance = 253; 
            this.spcLeft.TabIndex = 0;
            // 
            // ovlMail
            // 
            this.ovlMail.AllColumns.AddRange(new OLVColumn[] { this.olvColumn1, this.notizen, this.olvColumn2, this.olvColumn3, this.olvColumn4, this.olvColumn5 });
            this.ovlMail.AllowColumnReorder = true;
            this.ovlMail.AllowDrop = true;
            this.ovlMail.AlternateRowBackColor = Color.MintCream;
            this.ovlMail.BackColor = Color.White;
            this.ovlMail.BorderStyle = BorderStyle.None;
            this.ovlMail.CellEditTabChangesRows = true;
            this.ovlMail.CellEditUseWholeCell = false;
            this.ovlMail.Columns.AddRange(new ColumnHeader[] { this.olvColumn1, this.notizen, this.olvColumn2, this.olvColumn3, this.olvColumn4, this.olvColumn5 });
            this.ovlMail.Cursor = Cursors.Default;
            this.ovlMail.Dock = DockStyle.Fill;
            this.ovlMail.FullRowSelect = true;
            this.ovlMail.GridLines = true;
            this.ovlMail.HeaderUsesThemes = true;
            this.ovlMail.HeaderWordWrap = true;
            this.ovlMail.HideSelection = false;
            this.ovlMail.HighlightBackgroundColor = Color.Empty;
            this.ovlMail.HighlightForegroundColor = Color.Empty;
            this.ovlMail.IncludeColumnHeadersInCopy = true;
            this.ovlMail.LargeImageList = this.iltItem;
            this.ovlMail.Location = new System.Drawing.Point(0, 0);
            this.ovlMail.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(1000);
            this.ovlMail.RowHeight = 20;
            this.ovlMail.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.Submenu;
            this.ovlMail.ShowGroups = false;
            this.ovlMail.ShowImagesOnSubItems = true;
            this.ovlMail.Size = new System.Drawing.Size(760, 251);
            this.ovlMail.SmallImageList = this.iltItem;
            this.ovlMail.TabIndex = 0; 
            this.ovlMail.UnfocusedSelectedBackColor = Color.FromArgb(192, 192, 255);
            this.ovlMail.UnfocusedSelectedForeColor = Color.FromArgb(255, 128, 255);
            this.ovlMail.UseCompatibleStateImageBehavior = false;
            this.ovlMail.UseSubItemCheckBoxes = true;
            this.ovlMail.View = View.Details;
            this.ovlMail.VirtualMode = true;
            this.ovlMail.SelectedIndexChanged += this.mailList_SelectionChanged;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "";
            this.olvColumn1.HeaderCheckBox = true;
            this.olvColumn1.HeaderCheckBoxUpdatesRowCheckBoxes = false;
            this.olvColumn1.MaximumWidth = 1;
            this.olvColumn1.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524);
            this.olvColumn1.Width = 1;
            // 
            // notizen
            // 
            this.notizen.AspectName = "";
            this.notizen.ButtonMaxWidth = 80;
            this.notizen.HeaderImageKey = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(4980);
            this.notizen.ImageAspectName = "";
            this.notizen.MaximumWidth = 80;
            this.notizen.Text = "";
            this.notizen.ToolTipText = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(4980);
            this.notizen.Width = 80;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "";
            this.olvColumn2.ButtonMaxWidth = 90;
            this.olvColumn2.HeaderImageKey = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5004);
            this.olvColumn2.MaximumWidth = 90;
            this.olvColumn2.Text = "";
            this.olvColumn2.Width = 77;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27882);
            this.olvColumn3.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(9610);
            this.olvColumn3.Width = 209;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27898);
            this.olvColumn4.FillsFreeSpace = true;
            this.olvColumn4.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18486);
            this.olvColumn4.Width = 277;
            // 
            // olvColumn5
            // 
            this.olvColumn5.AspectName = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27920);
            this.olvColumn5.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27936);
            this.olvColumn5.Width = 200;
            // 
            // iltItem
            // 
            this.iltItem.ImageStream = (ImageListStreamer)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27948));
            this.iltItem.TransparentColor = Color.Transparent;
            this.iltItem.Images.SetKeyName(0, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5352));
            this.iltItem.Images.SetKeyName(1, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5004));
            this.iltItem.Images.SetKeyName(2, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(4980));
            this.iltItem.Images.SetKeyName(3, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5098));
            this.iltItem.Images.SetKeyName(4, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5216));
            this.iltItem.Images.SetKeyName(5, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(27996));
            this.iltItem.Images.SetKeyName(6, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5342));
            this.iltItem.Images.SetKeyName(7, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5266));
            // 
            // lvwAttachment
            // 
            this.lvwAttachment.BackColor = Color.White;
            this.lvwAttachment.BorderStyle = BorderStyle.None;
            this.lvwAttachment.Dock = DockStyle.Top;
            this.lvwAttachment.HideSelection = false;
            this.lvwAttachment.Location = new System.Drawing.Point(0, 63);
            this.lvwAttachment.Margin = new Padding(2);
            this.lvwAttachment.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28006);
            this.lvwAttachment.Size = new System.Drawing.Size(760, 39);
            this.lvwAttachment.TabIndex = 18;
            this.lvwAttachment.UseCompatibleStateImageBehavior = false;
            this.lvwAttachment.View = View.SmallIcon;
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.txtToList);
            this.pnlAttachment.Controls.Add(this.txtDate);
            this.pnlAttachment.Controls.Add(this.label8);
            this.pnlAttachment.Controls.Add(this.label3);
            this.pnlAttachment.Controls.Add(this.PnlImport);
            this.pnlAttachment.Controls.Add(this.label6);
            this.pnlAttachment.Controls.Add(this.label5);
            this.pnlAttachment.Controls.Add(this.txtCCList);
            this.pnlAttachment.Controls.Add(this.lblOriginalSpeicherOrt);
            this.pnlAttachment.Controls.Add(this.txtFrom);
            this.pnlAttachment.Controls.Add(this.txtSubject);
            this.pnlAttachment.Dock = DockStyle.Top;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachment.Margin = new Padding(2);
            this.pnlAttachment.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(1684);
            this.pnlAttachment.Size = new System.Drawing.Size(760, 63);
            this.pnlAttachment.TabIndex = 19;
            // 
            // txtToList
            // 
            this.txtToList.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtToList.BackColor = SystemColors.ButtonFace;
            this.txtToList.BorderStyle = BorderStyle.None;
            this.txtToList.Enabled = false;
            this.txtToList.Location = new System.Drawing.Point(43, 41);
            this.txtToList.Margin = new Padding(2);
            this.txtToList.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28028);
            this.txtToList.Size = new System.Drawing.Size(715, 13);
            this.txtToList.TabIndex = 12;
            this.txtToList.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(2006);
            // 
            // txtDate
            // 
            this.txtDate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtDate.BackColor = SystemColors.ButtonFace;
            this.txtDate.BorderStyle = BorderStyle.None;
            this.txtDate.Enabled = false;
            this.txtDate.Location = new System.Drawing.Point(594, 3);
            this.txtDate.Margin = new Padding(2);
            this.txtDate.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28054);
            this.txtDate.Size = new System.Drawing.Size(164, 13);
            this.txtDate.TabIndex = 14;
            this.txtDate.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(2006);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 2);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28084);
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28104);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 20);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28122);
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28148);
            // 
            // PnlImport
            // 
            this.PnlImport.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.PnlImport.BackColor = SystemColors.ActiveCaption;
            this.PnlImport.Location = new System.Drawing.Point(1, 60);
            this.PnlImport.Margin = new Padding(2);
            this.PnlImport.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28172);
            this.PnlImport.Size = new System.Drawing.Size(750, 1);
            this.PnlImport.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 41);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28188);
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28204);
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(560, 22);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28218);
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28234);
            // 
            // txtCCList
            // 
            this.txtCCList.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtCCList.BackColor = SystemColors.ButtonFace;
            this.txtCCList.BorderStyle = BorderStyle.None;
            this.txtCCList.Enabled = false;
            this.txtCCList.Location = new System.Drawing.Point(591, 22);
            this.txtCCList.Margin = new Padding(2);
            this.txtCCList.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28248);
            this.txtCCList.Size = new System.Drawing.Size(166, 13);
            this.txtCCList.TabIndex = 13;
            this.txtCCList.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(2006);
            // 
            // lblOriginalSpeicherOrt
            // 
            this.lblOriginalSpeicherOrt.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblOriginalSpeicherOrt.AutoSize = true;
            this.lblOriginalSpeicherOrt.Location = new System.Drawing.Point(560, 2);
            this.lblOriginalSpeicherOrt.Margin = new Padding(2, 0, 2, 0);
            this.lblOriginalSpeicherOrt.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28274);
            this.lblOriginalSpeicherOrt.Size = new System.Drawing.Size(39, 13);
            this.lblOriginalSpeicherOrt.TabIndex = 8;
            this.lblOriginalSpeicherOrt.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28294);
            // 
            // txtFrom
            // 
            this.txtFrom.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtFrom.BackColor = SystemColors.ButtonFace;
            this.txtFrom.BorderStyle = BorderStyle.None;
            this.txtFrom.Enabled = false;
            this.txtFrom.Location = new System.Drawing.Point(47, 3);
            this.txtFrom.Margin = new Padding(2);
            this.txtFrom.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28312);
            this.txtFrom.Size = new System.Drawing.Size(500, 13);
            this.txtFrom.TabIndex = 10;
            this.txtFrom.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(2006);
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtSubject.BackColor = SystemColors.ButtonFace;
            this.txtSubject.BorderStyle = BorderStyle.None;
            this.txtSubject.Enabled = false;
            this.txtSubject.Location = new System.Drawing.Point(55, 20);
            this.txtSubject.Margin = new Padding(2);
            this.txtSubject.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28342);
            this.txtSubject.Size = new System.Drawing.Size(500, 13);
            this.txtSubject.TabIndex = 11;
            this.txtSubject.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28378);
            // 
            // wbrHTML
            // 
            this.wbrHTML.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.wbrHTML.Location = new System.Drawing.Point(2, 106);
            this.wbrHTML.Margin = new Padding(2);
            this.wbrHTML.MinimumSize = new Size(15, 16);
            this.wbrHTML.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28390);
            this.wbrHTML.Size = new System.Drawing.Size(759, 212);
            this.wbrHTML.TabIndex = 17;
            // 
            // peLogo
            // 
            this.peLogo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.peLogo.BackColor = Color.FromArgb(232, 232, 232);
            this.peLogo.Image = (Image)resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28416));
            this.peLogo.Location = new System.Drawing.Point(725, 41);
            this.peLogo.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28454);
            this.peLogo.Size = new System.Drawing.Size(300, 42);
            this.peLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.peLogo.TabIndex = 5;
            this.peLogo.TabStop = false;
            // 
            // braroNix
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1031, 699);
            this.Controls.Add(this.peLogo);
            this.Controls.Add(this.spcMain);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.tlbrMain);
            this.Controls.Add(this.mnuMain);
            this.Icon = ((Icon)(resources.GetObject(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(296))));
            this.MainMenuStrip = mnuMain;
            this.Name = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28480);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28510);
            this.WindowState = FormWindowState.Maximized;
            this.Load += this.Form_Load;
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.tlbrMain.ResumeLayout(false);
            this.tlbrMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            this.spcMain.Panel1.ResumeLayout(false);
            this.spcMain.Panel2.ResumeLayout(false);
            this.spcMain.ResumeLayout(false);
            this.spcLeft.Panel1.ResumeLayout(false);
            this.spcLeft.Panel2.ResumeLayout(false);
            this.spcLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ovlMail).EndInit();
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
