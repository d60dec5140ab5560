/*
 * A modal dialog that gathers .nsf source files or folders, a temporary directory, an optional
 * server name and a default-folders choice, and hands them back through public properties once it
 * closes. sourceFileListData is the list that counts, and after each add the list view is rebuilt
 * from it with ClearObjects and AddObjects. Load sets CancelProcess to true, and only OK sets it
 * to false, after its checks pass, so the caller should read that flag before using the other
 * values. A left mouse press on the title label or a panel is passed to Windows as a caption
 * click, which lets the user drag the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Drawing;
using BrightIdeasSoftware;

namespace braroNix
{
    public class BrowseLoadDialog : Form
    {
        /// <summary>
        /// WM_NCLBUTTONDOWN with HT_CAPTION as wParam tells the window a left button went down on
        /// its caption, so Windows runs its normal window-move loop from a press on any control.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// P/Invoke into user32 SendMessage; it returns the message's result, which the drag
        /// handlers ignore.
        /// </summary>
        [DllImportAttribute("User32.dll")]
        public static extern int SendMessage(
                 IntPtr hWnd, // handle to destination window 
                 int Msg, // message 
                 int wParam, // first message parameter 
                 int lParam // second message parameter
                 );
        /// <summary>
        /// Releases the mouse capture the pressed control holds, so the fake caption click that
        /// follows reaches the window's move handling.
        /// </summary>
        [DllImportAttribute("User32.dll")]
        public static extern bool ReleaseCapture();

        bool _showpredefineFolder;
        /// <summary>
        /// Only OK writes this property, so after Cancel or closing the window it still holds the
        /// value the caller passed in.
        /// </summary>
        public bool showpredefineFolder
        {
            get
            {
                return _showpredefineFolder;
            }
            set
            {
                _showpredefineFolder = value;
            }
        }

        string _DominoServer;
        /// <summary>
        /// Copied from the text box on every OK press, including one that then fails a check. When
        /// the server checkbox is cleared the box is emptied, so a later OK stores an empty string.
        /// </summary>
        public string DominoServer
        {
            get
            {
                return _DominoServer;
            }
            set
            {
                _DominoServer = value;
            }
        }

        bool _CancelProcess;
        /// <summary>
        /// True from Load onward; false only when OK passes both checks. Closing with the window's
        /// close box therefore also reports a cancel.
        /// </summary>
        public bool CancelProcess
        {
            get
            {
                return _CancelProcess;
            }
            set
            {
                _CancelProcess = value;
            }
        }

        string _NSFFilePath;
        /// <summary>
        /// Set to each selected path in turn, skipped duplicates included, so after a multi-select
        /// it holds the last name in FileNames.
        /// </summary>
        public string NSFFilePath
        {
            get
            {
                return _NSFFilePath;
            }
            set
            {
                _NSFFilePath = value;
            }
        }
        string _tempPath;
        /// <summary>
        /// Load replaces any value the caller set with the system temp path plus a fixed subfolder.
        /// A folder picked with Browse replaces it again and is not created here.
        /// </summary>
        public string tempPath
        {
            get
            {
                return _tempPath;
            }
            set
            {
                _tempPath = value;
            }
        }

        Product _pd;
        /// <summary>
        /// Only pd.pd_title is read, as the caption of message boxes, so pd must be set before the
        /// user can press OK with an empty list or before a folder scan fails.
        /// </summary>
        public Product pd
        {
            get
            {
                return _pd;
            }
            set
            {
                _pd = value;
            }
        }


        bool _isFolderSelectionOption;
        /// <summary>
        /// Copied onto each entry made by the folder-selection handler, which sets it true; Add
        /// Folder sets it back to false.
        /// </summary>
        public bool isFolderSelectionOption
        {
            get
            {
                return _isFolderSelectionOption;
            }
            set
            {
                _isFolderSelectionOption = value;
            }
        }

        private List<sourceFileList> _sourceFileListData;
        /// <summary>
        /// Each add handler writes to this list first and then updates the list view from it. A
        /// caller may replace the list before showing the dialog, and Load then shows its entries.
        /// </summary>
        public List<sourceFileList> sourceFileListData
        {
            get
            {
                return _sourceFileListData;
            }
            set
            {
                _sourceFileListData = value;
            }
        }
        /// <summary>
        /// Starts with an empty list, so a caller can add entries to it or replace it before the
        /// form loads.
        /// </summary>
        public BrowseLoadDialog()
        {
            InitializeComponent();
            sourceFileListData = new List<sourceFileList>();
        }

        private void BrowseLoadDialog_Load(object sender, EventArgs e)
        {
            txtDominoServer.Enabled = false;

            // GetTempPath ends with a separator, so the result is "<temp>\galnoRo\" with a
            // trailing backslash.
            tempPath = System.IO.Path.GetTempPath() + "galnoRo\\";
            txtTempPath.Text = tempPath;

            // CreateDirectory does nothing when the folder already exists.
            System.IO.Directory.CreateDirectory(tempPath);
            // Starts out cancelled, so any way of closing other than a successful OK reports a
            // cancel.
            CancelProcess = true;

            // A caller may have set the list to null. A new list is made here so the later Add and
            // Count calls have a list to work on.
            if (sourceFileListData == null)
            {
                sourceFileListData = new List<sourceFileList>();
            }
            else
            {
                lvSourceFiles.AddObjects(sourceFileListData);
            }
            // The checkbox shows the incoming value, and OK copies it back.
            if (showpredefineFolder == false)
            {
                chkCreateDefaultFolders.Checked = false;
            }
            else
            {
                chkCreateDefaultFolders.Checked = true;
            }
		}

		/// <summary>
		/// Adds each chosen file unless the same path string is already listed. Its display name is
		/// the file name lowercased, with every ".nsf" removed: "Team.Nsf" becomes "team".
		/// </summary>
		private void btnAddFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            d.Filter = "Lotus Domino Files(*.nsf; )|*.nsf";
            d.Title = "Select NSF File(s) to import";
            d.Multiselect = true;
            DialogResult result = d.ShowDialog();
            if (result == DialogResult.OK)
            {
                foreach (string strPath in d.FileNames)
                {
                    NSFFilePath = strPath;
                    // An error on one file skips only that file, with no message, and the loop
                    // goes on.
                    try
                    {
                        string FilePath = strPath;

                        if (IsFileAlreadyAdded(FilePath) == false)
                        {
                            string fileName = System.IO.Path.GetFileName(FilePath);

                            fileName = fileName.ToLower();
                            fileName = fileName.Replace(".nsf", "");
                            sourceFileList sf = new sourceFileList();
                            sf.FilePath = FilePath;
                            sf.FileName = fileName;
                            sourceFileListData.Add(sf);

                        }
                    }
                    catch
                    {

                    }
                }
            }
            // The view is rebuilt from the whole list even when the dialog was cancelled, which
            // does no harm.
            lvSourceFiles.ClearObjects();
            lvSourceFiles.AddObjects(sourceFileListData);
        }

        /// <summary>
        /// Cancelling the folder dialog leaves tempPath and the text box unchanged.
        /// </summary>
        private void btnBrowseTemp_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog d = new FolderBrowserDialog();
            DialogResult result = d.ShowDialog();
            if (result == DialogResult.OK)
            {
                tempPath = d.SelectedPath;
                txtTempPath.Text = tempPath;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelProcess = true;
            Close();
        }

        /// <summary>
        /// The server name and the checkbox are copied before the checks, so a failed OK still
        /// updates DominoServer and showpredefineFolder. The form stays open after a failed check.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DominoServer = txtDominoServer.Text;
            if (chkCreateDefaultFolders.Checked==true)
            {
                showpredefineFolder = true;
            }
            else
            {
                showpredefineFolder = false;
            }
            //file option
            if (sourceFileListData.Count()==0)
            {
                MessageBox.Show("Please select NSF files, process cancelled.",pd.pd_title);
                return;
            }

            //server option
            if (chkDominoServer.Checked == true && string.IsNullOrEmpty(DominoServer))
            {
                MessageBox.Show("You have chosen to connect to the Domino server. "+
                    "Please enter a valid server name",pd.pd_title);
                txtDominoServer.Focus();
                return;
            }
            CancelProcess = false;
            
            Close();
        }

		/// <summary>
		/// Only the left button starts a drag; other buttons do nothing here.
		/// </summary>
		private void TitleLabel_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
			}
		}

		/// <summary>
		/// Gives a panel the same drag-to-move behavior as the title label.
		/// </summary>
		private void Panel_MouseDown(object sender, MouseEventArgs e)
		{
		    if (e.Button == MouseButtons.Left)
		    {
		        ReleaseCapture();
		        SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
		    }
		}

        /// <summary>
        /// Adds .nsf files from this folder only, without subfolders; the extension test ignores
        /// case. Any failure is shown in a message box and the files already added stay.
        /// </summary>
        private void AddFilesFromDirectory(string sDir)
        {
            try
            {
                DirectoryInfo diTop = new DirectoryInfo(sDir);
                foreach (var fi in diTop.GetFiles())
                {
                    var extension = fi.Extension;
                    // Lowercasing makes ".NSF" and ".Nsf" match as well.
                    if (extension.ToLower() == ".nsf")
                    {
                        try
                        {
                            string FilePath = fi.FullName;
                            string fileName = fi.Name;
                            fileName = fileName.ToLower();
                            fileName = fileName.Replace(".nsf", "");
                            var fileSize = fi.Length;
                            // Checking the path first keeps a second scan of the same folder from
                            // listing a file twice.
                            if (IsFileAlreadyAdded(FilePath) == false)
                            {
                                sourceFileList sf = new sourceFileList();
                                sf.FilePath = FilePath;
                                sf.FileName = fileName;
                                sourceFileListData.Add(sf);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception excpt)
            {
                MessageBox.Show(excpt.Message, pd.pd_title);
            }
        }

        /// <summary>
        /// Linear scan using string ==, which is ordinal and case-sensitive, so "C:\A.nsf" and
        /// "c:\a.nsf" count as different files. Adding n files this way costs O(n²) comparisons.
        /// </summary>
        private bool IsFileAlreadyAdded(string FilePath)
        {
            bool b = false;
            foreach (sourceFileList sf in sourceFileListData)
            {
                if (sf.FilePath == FilePath)
                {
                    b = true;
                    break;
                }
            }
            return b;

        }

        /// <summary>
        /// Walks targetDirectory's subdirectories. For each one it adds that folder's .nsf files
        /// and then calls itself on it. Files directly in targetDirectory are read only in the else
        /// branch, which runs when there are no subdirectories.
        /// </summary>
        void AddFilesRecursive(string targetDirectory)
        {
            try
            {
                string[] subdirectoryEntries = Directory.GetDirectories(targetDirectory);
                if (subdirectoryEntries.Length > 0)
                {

                    foreach (string subdirectory in subdirectoryEntries)
                    {
                        try
                        {
                            // Takes the text after the last backslash: "C:\data\mail" gives
                            // "mail".
                            string nowProcess = subdirectory.Substring(subdirectory.LastIndexOf('\\') + 1, subdirectory.Length - subdirectory.LastIndexOf('\\') - 1);
                            DirectoryInfo subdirectoryInfo = new DirectoryInfo(subdirectory);
                            foreach (var fi in subdirectoryInfo.GetFiles())
                            {
                                var extension = fi.Extension;
                                if (extension.ToLower() == ".nsf")
                                {
                                    try
                                    {
                                        MethodInvoker addItemInvoker = null;
                                        string FilePath = fi.FullName;
                                        string fileName = fi.Name;
                                        fileName = fileName.ToLower();
                                        fileName = fileName.Replace(".nsf", "");
                                        var fileSize = fi.Length;

                                        sourceFileList sf = new sourceFileList();
                                        sf.FilePath = FilePath;
                                        sf.FileName = fileName;

                                        // When called from another thread, the list view and the
                                        // list are updated on the UI thread through Invoke. Invoke
                                        // waits for the delegate to finish before the loop goes
                                        // on.
                                        if (this.InvokeRequired == true)
                                        {
                                            if (addItemInvoker == null)
                                                addItemInvoker = delegate { lvSourceFiles.AddObject(sf);
                                                    sourceFileListData.Add(sf);
                                                                            lvSourceFiles.RefreshObject(sf);


                                                                            };
                                            this.Invoke(addItemInvoker);
                                        }
                                        else
                                        {
                                            lvSourceFiles.AddObject(sf);
                                            sourceFileListData.Add(sf);
                                            lvSourceFiles.RefreshObject(sf);
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            // An error in one subtree shows a message box with no caption, and the
                            // loop moves on to the next sibling.
                            try
                            {
                                AddFilesRecursive(subdirectory);
                            }
                            catch (System.Exception excpt)
                            {
                                MessageBox.Show(excpt.Message);
                            }
                        }
                        catch (UnauthorizedAccessException UAEx)
                        {
                        }
                    }
                }
                else
                {
                    DirectoryInfo diTop = new DirectoryInfo(targetDirectory);
                    foreach (var fi in diTop.GetFiles())
                    {
                        var extension = fi.Extension;
                        if (extension.ToLower() == ".nsf")
                        {
                            try
                            {
                                string FilePath = fi.FullName;
                                string fileName = fi.Name;
                                fileName = fileName.ToLower();
                                fileName = fileName.Replace(".nsf", "");
                                var fileSize = fi.Length;
                                sourceFileList sf = new sourceFileList();
                                sf.FilePath = FilePath;
                                sf.FileName = fileName;
                                sourceFileListData.Add(sf);
                                lvSourceFiles.AddObject(sf);
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException UAEx)
            {

            }
        }

        /// <summary>
        /// Adds the .nsf files found directly in the chosen folder, not in its subfolders. The view
        /// is cleared and then filled with the whole list, so entries added earlier stay.
        /// </summary>
        private void btnAddFolder_Click(object sender, EventArgs e)
        {

            isFolderSelectionOption = false;
            FolderBrowserDialog d = new FolderBrowserDialog();
            DialogResult result = d.ShowDialog();
            if (result == DialogResult.OK)
            {
                string path = d.SelectedPath;
                if (System.IO.Directory.Exists(path))
                {
                    try
                    {
                        lvSourceFiles.ClearObjects();
                        AddFilesFromDirectory(path);
                        lvSourceFiles.AddObjects(sourceFileListData);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Clears both the view and the list, so the next OK fails the empty-list check.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            lvSourceFiles.ClearObjects();
            sourceFileListData.Clear();
        }

        /// <summary>
        /// Adds the chosen folder itself as one entry, marked with isFolderSelectionOption, instead
        /// of the files inside it.
        /// </summary>
        private void AddFolderSelection_Click(object sender, EventArgs e)
        {
            isFolderSelectionOption = true;
            FolderBrowserDialog d = new FolderBrowserDialog();
            DialogResult result = d.ShowDialog();
            if (result == DialogResult.OK)
            {
                string path = d.SelectedPath;
                if (System.IO.Directory.Exists(path))
                {
                    try
                    {
                        if (isFolderSelectionOption)
                        {
                            lvSourceFiles.ClearObjects();
                            // Removing the parent path plus a separator leaves the last part of
                            // the path. "D:\exports\Notes.one" becomes "Notes.one", then
                            // "notes.one", then "notes". For a drive root "D:\" the parent is
                            // null, so only "\" is removed, giving "D:" and then "d:".
                            string fileName = path.Replace(System.IO.Path.GetDirectoryName(path)
                                + System.IO.Path.DirectorySeparatorChar, "");
                            fileName = fileName.ToLower();
                            fileName = fileName.Replace(".onepkg", "");
                            fileName = fileName.Replace(".one", "");
                            sourceFileList sf = new sourceFileList();
                            sf.FilePath = path;
                            sf.FileName = fileName;
                            sf.isFolderSelectionOption = isFolderSelectionOption;
                            sourceFileListData.Add(sf);
                            lvSourceFiles.AddObjects(sourceFileListData);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing the checkbox also empties the text, so OK stores an empty server name. Load
        /// disables the box to match the checkbox, which starts unchecked.
        /// </summary>
        private void chkDominoServer_CheckedChanged(object sender, EventArgs e)
        {

            if (chkDominoServer.Checked == false)
            {
                txtDominoServer.Text = "";
                txtDominoServer.Enabled = false;
            }
            else
            {
                txtDominoServer.Enabled = true;
            }
        }
		

		/// <summary>
		/// Managed components are released only when disposing is true; the base Form then frees
		/// its window handle.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnAddFiles;
        private System.Windows.Forms.Button btnBrowseTemp;
        private System.Windows.Forms.TextBox txtTempPath;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTempDirectory;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAddFolder;
        private System.Windows.Forms.Button btnRemoveAll;
        /// <summary>
        /// A virtual-mode FastObjectListView. Its two columns read the FilePath and FileName
        /// properties of each sourceFileList through their AspectName.
        /// </summary>
        private BrightIdeasSoftware.FastObjectListView lvSourceFiles;
        private BrightIdeasSoftware.OLVColumn colFilePath;
        private BrightIdeasSoftware.OLVColumn colFileName;
        private System.Windows.Forms.Panel pnlFiles;
        private System.Windows.Forms.Label lblSourceFiles;
        private System.Windows.Forms.Panel pnlButtons;
        /// <summary>
        /// The designer checks this box, but Load always sets it from showpredefineFolder.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCreateDefaultFolders;
        /// <summary>
        /// Toggling this box runs chkDominoServer_CheckedChanged, which enables or clears
        /// txtDominoServer.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDominoServer;
        private System.Windows.Forms.TextBox txtDominoServer;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseLoadDialog));
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.btnBrowseTemp = new System.Windows.Forms.Button();
            this.txtTempPath = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTempDirectory = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAddFolder = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.lvSourceFiles = new BrightIdeasSoftware.FastObjectListView();
            this.colFilePath = new BrightIdeasSoftware.OLVColumn();
            this.colFileName = new BrightIdeasSoftware.OLVColumn();
            this.pnlFiles = new System.Windows.Forms.Panel();
            this.lblSourceFiles = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.chkCreateDefaultFolders = new System.Windows.Forms.CheckBox();
            this.chkDominoServer = new System.Windows.Forms.CheckBox();
            this.txtDominoServer = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.lvSourceFiles)).BeginInit();
            this.pnlFiles.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnAddFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFiles.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddFiles.ForeColor = System.Drawing.Color.Black;
            this.btnAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFiles.Image")));
            this.btnAddFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFiles.Location = new System.Drawing.Point(6, 157);
            this.btnAddFiles.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(113, 29);
            this.btnAddFiles.TabIndex = 15;
            this.btnAddFiles.Text = " Add Files";
            this.btnAddFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFiles.UseVisualStyleBackColor = false;
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btnBrowseTemp
            // 
            this.btnBrowseTemp.BackColor = System.Drawing.Color.FromArgb(130, 130, 130);
            this.btnBrowseTemp.FlatAppearance.BorderSize = 0;
            this.btnBrowseTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseTemp.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseTemp.ForeColor = System.Drawing.Color.White;
            this.btnBrowseTemp.Location = new System.Drawing.Point(514, 298);
            this.btnBrowseTemp.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnBrowseTemp.Name = "btnBrowseTemp";
            this.btnBrowseTemp.Size = new System.Drawing.Size(103, 27);
            this.btnBrowseTemp.TabIndex = 16;
            this.btnBrowseTemp.Text = "Browse...";
            this.btnBrowseTemp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowseTemp.UseVisualStyleBackColor = false;
            this.btnBrowseTemp.Click += new System.EventHandler(this.btnBrowseTemp_Click);
            // 
            // txtTempPath
            // 
            this.txtTempPath.Enabled = false;
            this.txtTempPath.Location = new System.Drawing.Point(150, 303);
            this.txtTempPath.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtTempPath.Name = "txtTempPath";
            this.txtTempPath.Size = new System.Drawing.Size(360, 20);
            this.txtTempPath.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(341, 12);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 32);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTempDirectory
            // 
            this.lblTempDirectory.AutoSize = true;
            this.lblTempDirectory.BackColor = System.Drawing.Color.Transparent;
            this.lblTempDirectory.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempDirectory.ForeColor = System.Drawing.Color.Black;
            this.lblTempDirectory.Location = new System.Drawing.Point(14, 304);
            this.lblTempDirectory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTempDirectory.Name = "lblTempDirectory";
            this.lblTempDirectory.Size = new System.Drawing.Size(132, 15);
            this.lblTempDirectory.TabIndex = 12;
            this.lblTempDirectory.Text = "Temporary Directory :";
            // 
            // btnOK
            // 
            this.btnOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(220, 12);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(115, 31);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnAddFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFolder.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddFolder.ForeColor = System.Drawing.Color.Black;
            this.btnAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFolder.Image")));
            this.btnAddFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFolder.Location = new System.Drawing.Point(135, 157);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(114, 28);
            this.btnAddFolder.TabIndex = 22;
            this.btnAddFolder.Text = " Add Folder";
            this.btnAddFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFolder.UseVisualStyleBackColor = false;
            this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.btnRemoveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveAll.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveAll.ForeColor = System.Drawing.Color.Black;
            this.btnRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAll.Image")));
            this.btnRemoveAll.Location = new System.Drawing.Point(475, 156);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(115, 29);
            this.btnRemoveAll.TabIndex = 23;
            this.btnRemoveAll.Text = " Remove all";
            this.btnRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveAll.UseVisualStyleBackColor = false;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // lvSourceFiles
            // 
            this.lvSourceFiles.AllColumns.Add(this.colFilePath);
            this.lvSourceFiles.AllColumns.Add(this.colFileName);
            this.lvSourceFiles.AllowColumnReorder = true;
            this.lvSourceFiles.AllowDrop = true;
            this.lvSourceFiles.CellEditUseWholeCell = false;
            this.lvSourceFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFilePath,
            this.colFileName});
            this.lvSourceFiles.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvSourceFiles.FullRowSelect = true;
            this.lvSourceFiles.GridLines = true;
            this.lvSourceFiles.HeaderUsesThemes = true;
            this.lvSourceFiles.HeaderWordWrap = true;
            this.lvSourceFiles.HideSelection = false;
            this.lvSourceFiles.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.lvSourceFiles.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.lvSourceFiles.IncludeColumnHeadersInCopy = true;
            this.lvSourceFiles.Location = new System.Drawing.Point(5, 6);
            this.lvSourceFiles.Name = "lvSourceFiles";
            this.lvSourceFiles.ShowGroups = false;
            this.lvSourceFiles.ShowImagesOnSubItems = true;
            this.lvSourceFiles.Size = new System.Drawing.Size(597, 144);
            this.lvSourceFiles.TabIndex = 28;
            this.lvSourceFiles.UseCompatibleStateImageBehavior = false;
            this.lvSourceFiles.View = System.Windows.Forms.View.Details;
            this.lvSourceFiles.VirtualMode = true;
            // 
            // colFilePath
            // 
            this.colFilePath.AspectName = "FilePath";
            this.colFilePath.Text = "Folder Path / File Path";
            this.colFilePath.Width = 260;
            // 
            // colFileName
            // 
            this.colFileName.AspectName = "FileName";
            this.colFileName.FillsFreeSpace = true;
            this.colFileName.Text = "File Name";
            this.colFileName.Width = 260;
            // 
            // pnlFiles
            // 
            this.pnlFiles.Controls.Add(this.lvSourceFiles);
            this.pnlFiles.Controls.Add(this.btnAddFolder);
            this.pnlFiles.Controls.Add(this.btnRemoveAll);
            this.pnlFiles.Controls.Add(this.btnAddFiles);
            this.pnlFiles.Location = new System.Drawing.Point(12, 31);
            this.pnlFiles.Name = "pnlFiles";
            this.pnlFiles.Size = new System.Drawing.Size(605, 193);
            this.pnlFiles.TabIndex = 29;
            // 
            // lblSourceFiles
            // 
            this.lblSourceFiles.AutoSize = true;
            this.lblSourceFiles.BackColor = System.Drawing.Color.Transparent;
            this.lblSourceFiles.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceFiles.ForeColor = System.Drawing.Color.Black;
            this.lblSourceFiles.Location = new System.Drawing.Point(11, 6);
            this.lblSourceFiles.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSourceFiles.Name = "lblSourceFiles";
            this.lblSourceFiles.Size = new System.Drawing.Size(210, 15);
            this.lblSourceFiles.TabIndex = 33;
            this.lblSourceFiles.Text = "Lotus Domino .nsf file to be converted:";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(207, 225, 255);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 343);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(630, 52);
            this.pnlButtons.TabIndex = 34;
            // 
            // chkCreateDefaultFolders
            // 
            this.chkCreateDefaultFolders.AutoSize = true;
            this.chkCreateDefaultFolders.Checked = true;
            this.chkCreateDefaultFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateDefaultFolders.Location = new System.Drawing.Point(15, 267);
            this.chkCreateDefaultFolders.Name = "chkCreateDefaultFolders";
            this.chkCreateDefaultFolders.Size = new System.Drawing.Size(141, 17);
            this.chkCreateDefaultFolders.TabIndex = 35;
            this.chkCreateDefaultFolders.Text = "Create Default Folders?";
            this.chkCreateDefaultFolders.UseVisualStyleBackColor = true;
            // 
            // chkDominoServer
            // 
            this.chkDominoServer.AutoSize = true;
            this.chkDominoServer.Location = new System.Drawing.Point(14, 238);
            this.chkDominoServer.Name = "chkDominoServer";
            this.chkDominoServer.Size = new System.Drawing.Size(273, 17);
            this.chkDominoServer.TabIndex = 36;
            this.chkDominoServer.Text = "Support .NSF document attachments (if any?) on server:";
            this.chkDominoServer.UseVisualStyleBackColor = true;
            this.chkDominoServer.CheckedChanged += new System.EventHandler(this.chkDominoServer_CheckedChanged);
            // 
            // txtDominoServer
            // 
            this.txtDominoServer.Location = new System.Drawing.Point(293, 236);
            this.txtDominoServer.Name = "txtDominoServer";
            this.txtDominoServer.Size = new System.Drawing.Size(321, 20);
            this.txtDominoServer.TabIndex = 37;
            // 
            // BrowseLoadDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(630, 395);
            this.Controls.Add(this.btnBrowseTemp);
            this.Controls.Add(this.txtDominoServer);
            this.Controls.Add(this.chkDominoServer);
            this.Controls.Add(this.lblTempDirectory);
            this.Controls.Add(this.txtTempPath);
            this.Controls.Add(this.chkCreateDefaultFolders);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblSourceFiles);
            this.Controls.Add(this.pnlFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseLoadDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Selection";
            this.Load += new System.EventHandler(this.BrowseLoadDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvSourceFiles)).EndInit();
            this.pnlFiles.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
