/*
 * Holds one license record as eighteen string properties, each backed by a private field that the
 * getter returns and the setter replaces without checks. Dates, status, signature and the
 * per-format support flags are all strings, so this type imposes no format on them and any parsing
 * or comparison has to happen where the values are used.
 */
namespace braroNix
{
    #region "dbconvertClass"
    /// <summary>
    /// No constructor sets defaults, so a newly created instance reports null for every property
    /// until filled.
    /// </summary>
    public class Lisense
    {
        #region "Fields"
        string Product1;
        string Plan1;
        string email_id1;
        string machine_id1;
        string serial_no1;
        /// <summary>
        /// Stored as text with no parsing, so this class enforces no order between start_date and
        /// expire_date.
        /// </summary>
        string start_date1;
        string expire_date1;
        string signature1;
        string STATUS1;
        string OffLine_Key1;
        string pd_type1;

        /// <summary>
        /// Each fileSupport field is a string rather than a bool, so the accepted values for EDB,
        /// OST, PST, NSF, MBOX, EML and MSG support are decided by the code that fills them.
        /// </summary>
        string fileSupportEDB1;
        string fileSupportOST1;
        string fileSupportPST1;
        string fileSupportNSF1;
        string fileSupportMBOX1;
        string fileSupportEML1;
        string fileSupportMSG1;
        #endregion

        #region "Properties"
        // Property for  Product 
        public string Product
        {
            get { return this.Product1; }
            set { Product1 = value; }
        }

        // Property for  Plan
        public string Plan
        {
            get { return this.Plan1; }
            set { Plan1 = value; }
        }

        // Property for  email_id
        public string email_id
        {
            get { return this.email_id1; }
            set { email_id1 = value; }
        }

        // Property for  machine_id
        public string machine_id
        {
            get { return this.machine_id1; }
            set { this.machine_id1 = value; }
        }

        // Property for  serial_no
        public string serial_no
        {
            get { return this.serial_no1; }
            set { serial_no1 = value; }
        }

        // Property for  start_date
        public string start_date
        {
            get { return this.start_date1; }
            set { start_date1 = value; }
        }

        // Property for  expire_date
        public string expire_date
        {
            get { return this.expire_date1; }
            set { expire_date1 = value; }
        }

        // Property for  signature
        public string signature
        {
            get { return this.signature1; }
            set { signature1 = value; }
        }

        // Property for  STATUS
        public string STATUS
        {
            get { return this.STATUS1; }
            set { STATUS1 = value; }
        }

        // Property for  OffLineKey
        public string OffLineKey
        {
            // The public name OffLineKey maps to the field OffLine_Key1; a search for either name
            // alone will not find the other.
            get { return this.OffLine_Key1; }
            set { OffLine_Key1 = value; }
        }

        // Property for  pd_type
        public string pd_type
        {
            get { return this.pd_type1; }
            set { pd_type1 = value; }
        }
                
        public string fileSupportEDB
        {
            get { return this.fileSupportEDB1; }
            set { fileSupportEDB1 = value; }
        }

        public string fileSupportOST
        {
            get { return this.fileSupportOST1; }
            set { fileSupportOST1 = value; }
        }

        public string fileSupportPST
        {
            get { return this.fileSupportPST1; }
            set { fileSupportPST1 = value; }
        }

        public string fileSupportNSF
        {
            get { return this.fileSupportNSF1; }
            set { fileSupportNSF1 = value; }
        }
        public string fileSupportMBOX
        {
            get { return this.fileSupportMBOX1; }
            set { fileSupportMBOX1 = value; }
        }

        public string fileSupportEML
        {
            get { return this.fileSupportEML1; }
            set { fileSupportEML1 = value; }
        }

        public string fileSupportMSG
        {
            get { return this.fileSupportMSG1; }
            set { fileSupportMSG1 = value; }
        }

        #endregion
    }

   
    #endregion
}
