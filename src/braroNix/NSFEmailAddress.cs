namespace braroNix
{
    /// <summary>
    /// One recipient read from a Notes item: display name, address, and the text shown in lists.
    /// </summary>
    public class NSFEmailAddress
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string DisplayString { get; set; }
    }
}
