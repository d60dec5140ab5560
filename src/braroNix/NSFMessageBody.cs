namespace braroNix
{
    /// <summary>
    /// The HTML and plain-text bodies collected from a Notes document.
    /// </summary>
    public class NSFMessageBody
    {
        public string HTMLBody { get; set; }
        public string TextBody { get; set; }
    }
}
