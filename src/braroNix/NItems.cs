namespace braroNix
{
    /// <summary>
    /// One Notes item flattened to text: its name and its values joined.
    /// </summary>
    public class NItems
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
