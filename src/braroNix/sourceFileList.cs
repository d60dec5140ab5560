/*
 * Carries the settings and live handles for one source being processed: paths, mailbox and status
 * text, a folder-selection flag and folder list, destination and export option, plus a Domino
 * database, a DXL exporter and a WinForms root node. Each property only stores or returns its
 * backing field, so the object neither opens nor closes the Domino handles it holds; whoever
 * assigns them owns their lifetime. FolderList, the handles and RootNode are null, and the two
 * bools false, until assigned.
 */
namespace braroNix
{
    #region "dbconvertClass"  

    public class sourceFileList
    {
        #region
        string FilePath1;
        string FileName1;
        string tempPath1;
        string Mailbox1;
        string Status1;
        /// <summary>
        /// It and FolderList are independent fields, so setting one neither fills nor clears the
        /// other.
        /// </summary>
        bool isFolderSelectionOption1;
        System.Collections.Generic.List<clsFolderList> FolderList1;
        string Destination1;
        string ExportOption1;
        /// <summary>
        /// notesDatabase and exporter are stored references, so several sourceFileList objects
        /// given the same instance all share it.
        /// </summary>
        Domino.NotesDatabase notesDatabase1;
        Domino.NotesDXLExporter exporter1;
        bool extactBodyByDXL1;
        System.Windows.Forms.TreeNode RootNode1;
        #endregion

        #region"Propery"


        public string FilePath
        {

            get { return this.FilePath1; }

            set { FilePath1 = value; }

        }

        public string FileName
        {

            get { return this.FileName1; }

            set { FileName1 = value; }

        }

        public string tempPath
        {

            get { return this.tempPath1; }

            set { tempPath1 = value; }

        }

        public string Mailbox
        {

            get { return this.Mailbox1; }

            set { Mailbox1 = value; }

        }

        public string Status
        {

            get { return this.Status1; }

            set { Status1 = value; }

        }

        public bool isFolderSelectionOption
        {

            get { return this.isFolderSelectionOption1; }

            set { isFolderSelectionOption1 = value; }
        }

        public System.Collections.Generic.List<clsFolderList> FolderList
        {

            get { return this.FolderList1; }

            set { FolderList1 = value; }
        }

        public string Destination
        {

            get { return this.Destination1; }

            set { Destination1 = value; }

        }

        public string ExportOption
        {

            get { return this.ExportOption1; }

            set { ExportOption1 = value; }
        }

        public Domino.NotesDatabase notesDatabase
        {

            get { return this.notesDatabase1; }

            set { notesDatabase1 = value; }

        }

        public Domino.NotesDXLExporter exporter
        {

            get { return this.exporter1; }

            set { exporter1 = value; }

        }

        public bool extactBodyByDXL
        {

            get { return this.extactBodyByDXL1; }

            set { extactBodyByDXL1 = value; }

        }


    

        /// <summary>
        /// Stores the caller's TreeNode reference, so changes made through the tree control are
        /// visible here.
        /// </summary>
        public System.Windows.Forms.TreeNode RootNode
        {

            get { return this.RootNode1; }

            set { RootNode1 = value; }

        }

        #endregion

    }
    #endregion
}
