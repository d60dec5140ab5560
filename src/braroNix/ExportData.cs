/*
 * Builds the export form's nested panels, account and results lists, date filter and buttons, and
 * connects their events to handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Net.Mail;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Exchange.WebServices.Data;


namespace braroNix
{
	public partial class ExportData : Form
	{
		/// <summary>
		/// Layout is suspended before setup and resumed afterward, so the docked panels are laid
		/// out once.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ExportData));
			this.cmbFilters = new System.Windows.Forms.ComboBox();
			this.chkDateFilter = new System.Windows.Forms.CheckBox();
			this.pnlDateFilter = new System.Windows.Forms.Panel();
			this.lblDateFilter = new System.Windows.Forms.Label();
			this.lblFilterBy = new System.Windows.Forms.Label();
			this.colLawFirm = new BrightIdeasSoftware.OLVColumn();
			this.lblFicto = new System.Windows.Forms.Label();
			this.colLocalDatabase = new BrightIdeasSoftware.OLVColumn();
			this.ssData = new System.Windows.Forms.StatusStrip();
			this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.colTotalSentItems = new BrightIdeasSoftware.OLVColumn();
			this.lvData = new BrightIdeasSoftware.FastObjectListView();
			this.lblInput = new System.Windows.Forms.Label();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.pbData = new System.Windows.Forms.ProgressBar();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.chkOnPrem = new System.Windows.Forms.CheckBox();
			this.chkAccount = new BrightIdeasSoftware.FastObjectListView();
			this.colSelect = new BrightIdeasSoftware.OLVColumn();
			this.colEmail = new BrightIdeasSoftware.OLVColumn();
			this.pnlControls = new System.Windows.Forms.Panel();
			this.pnlNavigation = new System.Windows.Forms.Panel();
			this.nxtBtnR = new System.Windows.Forms.Button();
			this.excelBtnR = new System.Windows.Forms.Button();
			this.refreshBtnR = new System.Windows.Forms.Button();
			this.pnlAccount = new System.Windows.Forms.Panel();
			this.pnlFilter = new System.Windows.Forms.Panel();
			this.pnlDateFilter.SuspendLayout();
			this.ssData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAccount)).BeginInit();
			this.pnlControls.SuspendLayout();
			this.pnlNavigation.SuspendLayout();
			this.pnlAccount.SuspendLayout();
			this.pnlFilter.SuspendLayout();
			base.SuspendLayout();
			this.cmbFilters.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.cmbFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFilters.FormattingEnabled = true;
			this.cmbFilters.Items.AddRange(new object[]
			{
				"December",
				"November",
				"October",
				"September",
				"August",
				"July",
				"June",
				"May",
				"April",
				"March",
				"February",
				"January",
				"Custom",
				"Off"
			});
			this.cmbFilters.Location = new System.Drawing.Point(159, 16);
			this.cmbFilters.Margin = new System.Windows.Forms.Padding(2);
			this.cmbFilters.Name = "cmbFilters";
			this.cmbFilters.Size = new System.Drawing.Size(96, 21);
			this.cmbFilters.TabIndex = 35;
			this.cmbFilters.SelectedIndexChanged += new System.EventHandler(this.cmbFilters_SelectedIndexChanged);
			this.chkDateFilter.AutoSize = true;
			this.chkDateFilter.Location = new System.Drawing.Point(15, 18);
			this.chkDateFilter.Margin = new System.Windows.Forms.Padding(2);
			this.chkDateFilter.Name = "chkDateFilter";
			this.chkDateFilter.Size = new System.Drawing.Size(70, 17);
			this.chkDateFilter.TabIndex = 33;
			this.chkDateFilter.Text = "&Date Filter";
			this.chkDateFilter.UseVisualStyleBackColor = true;
			this.chkDateFilter.CheckedChanged += new System.EventHandler(this.chkDateFilter_CheckedChanged);
			this.pnlDateFilter.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.pnlDateFilter.Controls.Add(this.cmbFilters);
			this.pnlDateFilter.Controls.Add(this.lblDateFilter);
			this.pnlDateFilter.Controls.Add(this.lblFilterBy);
			this.pnlDateFilter.Controls.Add(this.chkDateFilter);
			this.pnlDateFilter.Location = new System.Drawing.Point(430, 9);
			this.pnlDateFilter.Margin = new System.Windows.Forms.Padding(2);
			this.pnlDateFilter.Name = "pnlDateFilter";
			this.pnlDateFilter.Size = new System.Drawing.Size(265, 70);
			this.pnlDateFilter.TabIndex = 36;
			this.lblDateFilter.AutoSize = true;
			this.lblDateFilter.Location = new System.Drawing.Point(265, 6);
			this.lblDateFilter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDateFilter.Name = "lblDateFilter";
			this.lblDateFilter.Size = new System.Drawing.Size(0, 13);
			this.lblDateFilter.TabIndex = 33;
			this.lblFilterBy.AutoSize = true;
			this.lblFilterBy.Location = new System.Drawing.Point(98, 19);
			this.lblFilterBy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFilterBy.Name = "lblFilterBy";
			this.lblFilterBy.Size = new System.Drawing.Size(57, 13);
			this.lblFilterBy.TabIndex = 34;
			this.lblFilterBy.Text = "Filter &By :-";
			this.colLawFirm.AspectName = "BsEPlYqxyJAkPEwZ1E";
			this.colLawFirm.Text = "Law Firm";
			this.colLawFirm.Width = 139;
			this.lblFicto.BackColor = System.Drawing.Color.RoyalBlue;
			this.lblFicto.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblFicto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblFicto.ForeColor = System.Drawing.Color.White;
			this.lblFicto.Location = new System.Drawing.Point(0, 574);
			this.lblFicto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFicto.Name = "lblFicto";
			this.lblFicto.Size = new System.Drawing.Size(731, 35);
			this.lblFicto.TabIndex = 59;
			this.lblFicto.Text = "FICTO";
			this.lblFicto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.colLocalDatabase.AspectName = "dVWKXs7TAeCM6HXeaU";
			this.colLocalDatabase.FillsFreeSpace = true;
			this.colLocalDatabase.Text = "Local Database";
			this.colLocalDatabase.Width = 400;
			this.ssData.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.ssData.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.tslStatus
			});
			this.ssData.Location = new System.Drawing.Point(0, 609);
			this.ssData.Name = "ssData";
			this.ssData.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
			this.ssData.Size = new System.Drawing.Size(731, 22);
			this.ssData.TabIndex = 54;
			this.ssData.Text = "ssData";
			this.tslStatus.BackColor = System.Drawing.Color.Transparent;
			this.tslStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.tslStatus.ForeColor = System.Drawing.Color.DarkSlateBlue;
			this.tslStatus.Name = "tslStatus";
			this.tslStatus.Size = new System.Drawing.Size(53, 17);
			this.tslStatus.Text = "Status...";
			this.colTotalSentItems.AspectName = "hxkcs6TEKi";
			this.colTotalSentItems.Text = "Total Sent Items";
			this.colTotalSentItems.Width = 146;
			this.lvData.AllColumns.Add(this.colLocalDatabase);
			this.lvData.AllColumns.Add(this.colLawFirm);
			this.lvData.AllColumns.Add(this.colTotalSentItems);
			this.lvData.AllowColumnReorder = true;
			this.lvData.AllowDrop = true;
			this.lvData.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.lvData.CellEditUseWholeCell = false;
			this.lvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.colLocalDatabase,
				this.colLawFirm,
				this.colTotalSentItems
			});
			this.lvData.Cursor = System.Windows.Forms.Cursors.Default;
			this.lvData.FullRowSelect = true;
			this.lvData.GridLines = true;
			this.lvData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvData.HeaderUsesThemes = true;
			this.lvData.HeaderWordWrap = true;
			this.lvData.HideSelection = false;
			this.lvData.HighlightBackgroundColor = System.Drawing.Color.Empty;
			this.lvData.HighlightForegroundColor = System.Drawing.Color.Empty;
			this.lvData.IncludeColumnHeadersInCopy = true;
			this.lvData.Location = new System.Drawing.Point(6, 253);
			this.lvData.Margin = new System.Windows.Forms.Padding(2);
			this.lvData.Name = "lvData";
			this.lvData.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
			this.lvData.ShowGroups = false;
			this.lvData.ShowImagesOnSubItems = true;
			this.lvData.Size = new System.Drawing.Size(700, 185);
			this.lvData.TabIndex = 51;
			this.lvData.UseCompatibleStateImageBehavior = false;
			this.lvData.UseExplorerTheme = true;
			this.lvData.UseFiltering = true;
			this.lvData.View = System.Windows.Forms.View.Details;
			this.lvData.VirtualMode = true;
			this.lblInput.AutoSize = true;
			this.lblInput.BackColor = System.Drawing.Color.Transparent;
			this.lblInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblInput.Location = new System.Drawing.Point(9, 12);
			this.lblInput.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblInput.Name = "lblInput";
			this.lblInput.Size = new System.Drawing.Size(209, 14);
			this.lblInput.TabIndex = 49;
			this.lblInput.Text = "Please provide the&Law Firm Details:-";
			this.txtInput.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtInput.Enabled = false;
			this.txtInput.Location = new System.Drawing.Point(9, 35);
			this.txtInput.Margin = new System.Windows.Forms.Padding(2);
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(608, 20);
			this.txtInput.TabIndex = 47;
			this.pbData.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pbData.Location = new System.Drawing.Point(0, 569);
			this.pbData.Margin = new System.Windows.Forms.Padding(2);
			this.pbData.Name = "pbData";
			this.pbData.Size = new System.Drawing.Size(731, 5);
			this.pbData.TabIndex = 64;
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Enabled = false;
			this.linkLabel1.Location = new System.Drawing.Point(441, 140);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(254, 13);
			this.linkLabel1.TabIndex = 26;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Check if your law firm is using the FICTO Cloud";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.chkOnPrem.AutoSize = true;
			this.chkOnPrem.Location = new System.Drawing.Point(444, 103);
			this.chkOnPrem.Name = "chkonprem";
			this.chkOnPrem.Size = new System.Drawing.Size(215, 17);
			this.chkOnPrem.TabIndex = 25;
			this.chkOnPrem.Text = "Use only on-premise deployment - \"FD\"";
			this.chkOnPrem.UseVisualStyleBackColor = true;
			this.chkOnPrem.CheckedChanged += new System.EventHandler(this.chkOnPrem_CheckedChanged);
			this.chkAccount.AllowColumnReorder = true;
			this.chkAccount.AllowDrop = true;
			this.chkAccount.BackColor = System.Drawing.Color.FromArgb(230, 235, 235);
			this.chkAccount.CellEditUseWholeCell = false;
			this.chkAccount.CheckBoxes = true;
			this.chkAccount.CheckedAspectName = "LkiUNoVqQw";
			this.chkAccount.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
			{
				this.colSelect,
				this.colEmail
			});
			this.chkAccount.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkAccount.FullRowSelect = true;
			this.chkAccount.GridLines = true;
			this.chkAccount.HeaderUsesThemes = true;
			this.chkAccount.HeaderWordWrap = true;
			this.chkAccount.HideSelection = false;
			this.chkAccount.HighlightBackgroundColor = System.Drawing.Color.Empty;
			this.chkAccount.HighlightForegroundColor = System.Drawing.Color.Empty;
			this.chkAccount.IncludeColumnHeadersInCopy = true;
			this.chkAccount.Location = new System.Drawing.Point(6, 9);
			this.chkAccount.Margin = new System.Windows.Forms.Padding(10);
			this.chkAccount.Name = "chkAccount";
			this.chkAccount.RowHeight = 25;
			this.chkAccount.ShowGroups = false;
			this.chkAccount.ShowImagesOnSubItems = true;
			this.chkAccount.Size = new System.Drawing.Size(419, 221);
			this.chkAccount.TabIndex = 32;
			this.chkAccount.UseCompatibleStateImageBehavior = false;
			this.chkAccount.UseSubItemCheckBoxes = true;
			this.chkAccount.View = System.Windows.Forms.View.Details;
			this.chkAccount.VirtualMode = true;
			this.chkAccount.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.chkAccount_ItemChecked);
			this.chkAccount.SelectedIndexChanged += new System.EventHandler(this.chkAccount_SelectedIndexChanged);
			this.colSelect.AspectName = "clbsexIHh1IgKiqwA5";
			this.colSelect.ButtonMaxWidth = 222;
			this.colSelect.Groupable = false;
			this.colSelect.HeaderCheckBoxUpdatesRowCheckBoxes = false;
			this.colSelect.HeaderForeColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.colSelect.Text = "Select Im99g3Vk";
			this.colSelect.Width = 124;
			this.colEmail.AspectName = "v8Bxzvh9FFJjS8aotM";
			this.colEmail.FillsFreeSpace = true;
			this.colEmail.Text = "Email";
			this.colEmail.Width = 357;
			this.pnlControls.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.pnlControls.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.pnlControls.Controls.Add(this.pnlFilter);
			this.pnlControls.Controls.Add(this.lvData);
			this.pnlControls.Controls.Add(this.pnlNavigation);
			this.pnlControls.Location = new System.Drawing.Point(5, 78);
			this.pnlControls.Margin = new System.Windows.Forms.Padding(2);
			this.pnlControls.Name = "pnlControls";
			this.pnlControls.Size = new System.Drawing.Size(715, 485);
			this.pnlControls.TabIndex = 67;
			this.pnlNavigation.BackColor = System.Drawing.Color.FromArgb(0, 112, 186);
			this.pnlNavigation.Controls.Add(this.nxtBtnR);
			this.pnlNavigation.Controls.Add(this.excelBtnR);
			this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlNavigation.Location = new System.Drawing.Point(0, 446);
			this.pnlNavigation.Name = "pnlNavigation";
			this.pnlNavigation.Size = new System.Drawing.Size(715, 39);
			this.pnlNavigation.TabIndex = 67;
			this.pnlNavigation.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlNavigation_Paint);
			this.nxtBtnR.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.nxtBtnR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.nxtBtnR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.nxtBtnR.ForeColor = System.Drawing.Color.White;
			this.nxtBtnR.Image = (System.Drawing.Image)componentResourceManager.GetObject("nxtBtnR.Image");
			this.nxtBtnR.Location = new System.Drawing.Point(356, 6);
			this.nxtBtnR.Name = "nxtBtnR";
			this.nxtBtnR.Size = new System.Drawing.Size(105, 27);
			this.nxtBtnR.TabIndex = 71;
			this.nxtBtnR.Text = "Next >>";
			this.nxtBtnR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.nxtBtnR.UseVisualStyleBackColor = true;
			this.nxtBtnR.Click += new System.EventHandler(this.nxtBtnR_Click);
			this.excelBtnR.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.excelBtnR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.excelBtnR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.excelBtnR.ForeColor = System.Drawing.Color.White;
			this.excelBtnR.Image = (System.Drawing.Image)componentResourceManager.GetObject("excelBtnR.Image");
			this.excelBtnR.Location = new System.Drawing.Point(203, 6);
			this.excelBtnR.Name = "excelBtnR";
			this.excelBtnR.Size = new System.Drawing.Size(147, 27);
			this.excelBtnR.TabIndex = 70;
			this.excelBtnR.Text = "Export to Excel";
			this.excelBtnR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.excelBtnR.UseVisualStyleBackColor = true;
			this.excelBtnR.Click += new System.EventHandler(this.excelBtnR_Click);
			this.refreshBtnR.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.refreshBtnR.BackColor = System.Drawing.Color.FromArgb(0, 112, 186);
			this.refreshBtnR.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.refreshBtnR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.refreshBtnR.ForeColor = System.Drawing.Color.White;
			this.refreshBtnR.Image = (System.Drawing.Image)componentResourceManager.GetObject("refreshBtnR.Image");
			this.refreshBtnR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.refreshBtnR.Location = new System.Drawing.Point(621, 31);
			this.refreshBtnR.Margin = new System.Windows.Forms.Padding(2);
			this.refreshBtnR.Name = "refreshBtnR";
			this.refreshBtnR.Size = new System.Drawing.Size(99, 27);
			this.refreshBtnR.TabIndex = 48;
			this.refreshBtnR.Text = "Refresh";
			this.refreshBtnR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.refreshBtnR.UseVisualStyleBackColor = false;
			this.refreshBtnR.Click += new System.EventHandler(this.refreshBtnR_Click);
			this.pnlAccount.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.pnlAccount.Controls.Add(this.lblInput);
			this.pnlAccount.Controls.Add(this.refreshBtnR);
			this.pnlAccount.Controls.Add(this.txtInput);
			this.pnlAccount.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlAccount.Location = new System.Drawing.Point(0, 0);
			this.pnlAccount.Name = "pnlAccount";
			this.pnlAccount.Size = new System.Drawing.Size(731, 73);
			this.pnlAccount.TabIndex = 68;
			this.pnlFilter.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.pnlFilter.Controls.Add(this.linkLabel1);
			this.pnlFilter.Controls.Add(this.chkAccount);
			this.pnlFilter.Controls.Add(this.chkOnPrem);
			this.pnlFilter.Controls.Add(this.pnlDateFilter);
			this.pnlFilter.Location = new System.Drawing.Point(4, 8);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new System.Drawing.Size(699, 235);
			this.pnlFilter.TabIndex = 69;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(731, 631);
			base.Controls.Add(this.pnlAccount);
			base.Controls.Add(this.pnlControls);
			base.Controls.Add(this.pbData);
			base.Controls.Add(this.lblFicto);
			base.Controls.Add(this.ssData);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(2);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ExportData";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Im99g3Vk";
			base.Load += new System.EventHandler(this.ExportData_Load);
			this.pnlDateFilter.ResumeLayout(false);
			this.pnlDateFilter.PerformLayout();
			this.ssData.ResumeLayout(false);
			this.ssData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAccount)).EndInit();
			this.pnlControls.ResumeLayout(false);
			this.pnlNavigation.ResumeLayout(false);
			this.pnlAccount.ResumeLayout(false);
			this.pnlAccount.PerformLayout();
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
