namespace braroNix
{
    /// <summary>
    /// One CN -> SMTP row: a Notes name (CN=.../O=...) and the SMTP address it maps to.
    /// </summary>
    public class NSSMTPCN
    {
        public string cn_address { get; set; }
        public string smtp_address { get; set; }
    }
}
