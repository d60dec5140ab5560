/*
 * Holds display and link details for a product as ten string properties, each reading and writing
 * its own private field with no validation. Links and version text are kept as raw strings, so
 * nothing here checks that a link is well formed or that a version parses, and every value is null
 * until assigned.
 */
namespace braroNix
{
    #region "dbconvertClass"
   
    /// <summary>
    /// No constructor sets defaults, so code that shows these values should expect null for any
    /// property not filled.
    /// </summary>
    public class Product
    {
        #region "Fields"
        private string pd_title1;
        /// <summary>
        /// Kept as text; no numeric version ordering is done here.
        /// </summary>
        private string pd_version1;
        private string pd_buyurl1;
        /// <summary>
        /// pd_sales and pd_support lack the url suffix of the fields around them, yet the class
        /// treats all ten the same, as plain strings.
        /// </summary>
        private string pd_sales1;
        private string pd_support1;
        private string pd_helpurl1;
        private string pd_support_url1;
        private string pd_about_url1;
        private string pd_contact_url1;
        private string pd_demo_url1;
        #endregion

        #region "Properties"
        // Property for  pd_title  
        public string pd_title
        {
            get { return this.pd_title1; }
            set { pd_title1 = value; }
        }
        // Property for  pd_version  
        public string pd_version
        {
            get { return this.pd_version1; }
            set { pd_version1 = value; }
        }
        // Property for  pd_buyurl  
        public string pd_buyurl
        {
            get { return this.pd_buyurl1; }
            set { pd_buyurl1 = value; }
        }
        // Property for  pd_sales  
        public string pd_sales
        {
            get { return this.pd_sales1; }
            set { pd_sales1 = value; }
        }
        // Property for  pd_support  
        public string pd_support
        {
            get { return this.pd_support1; }
            set { pd_support1 = value; }
        }
        // Property for  pd_helpurl  
        public string pd_helpurl
        {
            get { return this.pd_helpurl1; }
            set { pd_helpurl1 = value; }
        }
        // Property for  pd_support_url  
        public string pd_support_url
        {
            get { return this.pd_support_url1; }
            set { pd_support_url1 = value; }
        }
        // Property for  pd_about_url  
        public string pd_about_url
        {
            get { return this.pd_about_url1; }
            set { pd_about_url1 = value; }
        }

        // Property for  pd_contact_url  
        public string pd_contact_url
        {
            get { return this.pd_contact_url1; }
            set { pd_contact_url1 = value; }
        }

        // Property for  pd_demo_url  
        public string pd_demo_url
        {
            get { return this.pd_demo_url1; }
            set { pd_demo_url1 = value; }
        }

        #endregion
    }

    #endregion
}
