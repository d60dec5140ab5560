/*
 * Plain data carriers for mailbox, folder, table and message-header information: each type keeps
 * private fields behind get/set properties that store and return values unchanged, with no
 * validation, defaults or constructors of their own. The types link by reference:
 * ExMailBoxTableList holds a list of ExMailBoxTableColumnList entries, ExMailBoxFolderTreeClass
 * carries a list of ExMailHeaderClass items and a WinForms TreeNode, ExMailBoxDetailsClass holds a
 * TreeNode, and clsMessageHeader keeps a Domino view entry and a list of NItems. No list is
 * created here, so callers must assign one before adding to it.
 */
using System.Collections.Generic;

namespace braroNix
{
    #region "ExchangeClass"

    /// <summary>
    /// Four string slots, all null until set; nothing here ties Id or ObjidTable to any other
    /// field, so keeping them consistent is left to whoever fills the object.
    /// </summary>
    public class ExMyObjectTable
    {
        #region "Fields"
        private string TemplateTable1;
        private string ObjidTable1;
        private string id1;
        private string Name1;
        #endregion

        #region "Properties"
        public string TemplateTable
        {
            get { return this.TemplateTable1; }
            set { TemplateTable1 = value; }
        }

        public string ObjidTable
        {
            get { return this.ObjidTable1; }
            set { ObjidTable1 = value; }
        }

        public string Id
        {
            get { return this.id1; }
            set { id1 = value; }
        }

        public string Name
        {
            get { return this.Name1; }
            set { Name1 = value; }
        }
        #endregion
    }

    /// <summary>
    /// Pairs a table name with its column entries; ColumnNameList starts as null, and the setter
    /// keeps the caller's list reference, so later changes to that list show through this property.
    /// </summary>
    public class ExMailBoxTableList
    {
        #region "Fields"
        private string TableName1;
        List<ExMailBoxTableColumnList> ColumnNameList1;
        #endregion

        #region "Properties"
        public string TableName
        {
            get { return this.TableName1; }
            set { TableName1 = value; }
        }

        public List<ExMailBoxTableColumnList> ColumnNameList
        {
            get { return this.ColumnNameList1; }
            set { ColumnNameList1 = value; }
        }
        #endregion
    }

    /// <summary>
    /// Wraps a single column name so it can be held in ExMailBoxTableList.ColumnNameList.
    /// </summary>
    public class ExMailBoxTableColumnList
    {
        #region "Fields"
        private string ColumnName1;


        #endregion

        #region "Properties"
        public string ColumnName
        {
            get { return this.ColumnName1; }
            set { ColumnName1 = value; }
        }

        #endregion
    }

    /// <summary>
    /// Describes one folder of a mailbox tree; SEQEX_AUTONO defaults to 0, the strings to null and
    /// status to false until assigned.
    /// </summary>
    public class ExMailBoxFolderTreeClass
    {
        #region"Class Defination"


        /// <summary>
        /// Nothing in this class assigns or increments this value; it stays 0 unless a caller sets
        /// it.
        /// </summary>
        private long SEQEX_AUTONO1;
        private string STATUS1;
        private string LEVEL1;
        /// <summary>
        /// Any relation among ID, REFID and PID is kept by the code that fills them, not checked
        /// here.
        /// </summary>
        private string ID1;
        private string REFID1;
        private string PID1;
        private string FOLDER_NAME1;
        private string CLSTYPE1;
        private string MailBoxID1;
        /// <summary>
        /// Holds a reference to a WinForms node, not a copy, so changes made to that node through
        /// the tree control are visible here and the reverse.
        /// </summary>
        private System.Windows.Forms.TreeNode FolderTreeNode1;
        /// <summary>
        /// Null until assigned; the setter keeps the given list itself, so any code holding the
        /// same list shares its header entries with this folder.
        /// </summary>
        private List<ExMailHeaderClass> MessageHeaderList1;
        private bool status1;
        #endregion


        #region "Propery"

        public long SEQEX_AUTONO
        {
            get { return this.SEQEX_AUTONO1; }
            set { SEQEX_AUTONO1 = value; }
        }

        public string STATUS
        {
            get { return this.STATUS1; }
            set { STATUS1 = value; }
        }

        public string LEVEL
        {
            get { return this.LEVEL1; }
            set { LEVEL1 = value; }
        }

        public string ID
        {
            get { return this.ID1; }
            set { ID1 = value; }
        }

        public string REFID
        {
            get { return this.REFID1; }
            set { REFID1 = value; }
        }

        public string PID
        {
            get { return this.PID1; }
            set { PID1 = value; }
        }

        public string FOLDER_NAME
        {
            get { return this.FOLDER_NAME1; }
            set { FOLDER_NAME1 = value; }
        }

        public string CLSTYPE
        {
            get { return this.CLSTYPE1; }
            set { CLSTYPE1 = value; }
        }

        public string MailBoxID
        {
            get { return this.MailBoxID1; }
            set { MailBoxID1 = value; }
        }

        public System.Windows.Forms.TreeNode FolderTreeNode
        {
            get { return this.FolderTreeNode1; }
            set { FolderTreeNode1 = value; }
        }

        public List<ExMailHeaderClass> MessageHeaderList
        {
            get { return this.MessageHeaderList1; }
            set { MessageHeaderList1 = value; }
        }

        /// <summary>
        /// Separate from STATUS: C# names are case-sensitive, so the string property STATUS and
        /// this bool property read and write different fields.
        /// </summary>
        public bool status
        {
            get { return this.status1; }
            set { status1 = value; }
        }
        #endregion

    }

    /// <summary>
    /// Links a mailbox's ID and names to its tree node; this MailBoxID and the one in
    /// ExMailBoxFolderTreeClass are separate strings that nothing in these types keeps in step.
    /// </summary>
    public class ExMailBoxDetailsClass
    {
        #region"Class Defination"


        private string MailBoxID1;
        private string MailBoxName1;
        private string MailBoxShortName1;
        private System.Windows.Forms.TreeNode MailBoxTreeNode1;

        #endregion


        #region "Propery"
        public string MailBoxID
        {
            get { return this.MailBoxID1; }
            set { MailBoxID1 = value; }
        }

        public string MailBoxName
        {
            get { return this.MailBoxName1; }
            set { MailBoxName1 = value; }
        }

        public string MailBoxShortName
        {
            get { return this.MailBoxShortName1; }
            set { MailBoxShortName1 = value; }
        }

        public System.Windows.Forms.TreeNode MailBoxTreeNode
        {
            get { return this.MailBoxTreeNode1; }
            set { MailBoxTreeNode1 = value; }
        }

        #endregion
    }

    /// <summary>
    /// One message row, held mostly as strings, so dates, recipients and attachment status stay in
    /// whatever text form the caller supplies, with no parsing here.
    /// </summary>
    public class clsMessageHeader
    {
        #region "Fields"
        private int No1;
        private string cPath1;
        private string emlfilepath1;
        private string szATTSTAT1;
        private string szTYPE1;
        private string szFrom1;
        private string szSubject1;
        private string szDate1;
        private string szTO1;
        private string szCC1;
        private string szBCC1;
        private bool isRead1;
        /// <summary>
        /// Keeps a reference to a Domino view entry; this class neither creates nor frees that
        /// object, so its lifetime belongs to whoever assigned it.
        /// </summary>
        private Domino.NotesViewEntry viewEntry1;
        private List<NItems> ListItems1;
        #endregion


        #region "Properties"
        /// <summary>
        /// Exposed as szNo but stored in No1; the int defaults to 0 when never set.
        /// </summary>
        public int szNo
        {
            get { return this.No1; }
            set { No1 = value; }
        }

        public string cPath
        {
            get { return this.cPath1; }
            set { cPath1 = value; }
        }

        public string emlfilepath
        {
            get { return this.emlfilepath1; }
            set { emlfilepath1 = value; }
        }

        public string szATTSTAT
        {
            get { return this.szATTSTAT1; }
            set { szATTSTAT1 = value; }
        }

        public string szTYPE
        {
            get { return this.szTYPE1; }
            set { szTYPE1 = value; }
        }

        public string szFrom
        {
            get { return this.szFrom1; }
            set { szFrom1 = value; }
        }

        public string szSubject
        {
            get { return this.szSubject1; }
            set { szSubject1 = value; }
        }

        public string szDate
        {
            get { return this.szDate1; }
            set { szDate1 = value; }
        }

        public string szTO
        {
            get { return this.szTO1; }
            set { szTO1 = value; }
        }

        public string szCC
        {
            get { return this.szCC1; }
            set { szCC1 = value; }
        }

        public string szBCC
        {
            get { return this.szBCC1; }
            set { szBCC1 = value; }
        }

        public bool isRead
        {
            get { return this.isRead1; }
            set { isRead1 = value; }
        }


        public Domino.NotesViewEntry viewEntry
        {
            get { return this.viewEntry1; }
            set { viewEntry1 = value; }
        }

        /// <summary>
        /// Null until assigned, like every other list in these types.
        /// </summary>
        public List<NItems> ListItems
        {
            get { return this.ListItems1; }
            set { ListItems1 = value; }
        }
        #endregion

    }

    /// <summary>
    /// Holds a single string key; AttachmentKey is null until set.
    /// </summary>
    public class Attachment2013Index
    {
        private string AttachmentKey1;
        #region"Properties"
        public string AttachmentKey
        {
            get { return this.AttachmentKey1; }
            set { AttachmentKey1 = value; }

        }
        #endregion
    }
    #endregion
}
