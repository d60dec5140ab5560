namespace braroNix
{
    /// <summary>
    /// One item kind offered in the export dialog's option list.
    /// </summary>
    public class ExportDataOption
    {
        public bool exportcheck { get; set; }

        public string ExportOption { get; set; }

        public string ExportDesc { get; set; }
    }
}
