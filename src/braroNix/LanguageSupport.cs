namespace braroNix
{
    /// <summary>
    /// Status texts of the export dialog.
    /// </summary>
    public static class LanguageSupport
    {
        public static string Download_Progress_Status
        {
            get { return "Exporting, please wait..."; }
        }

        public static string Progress_Status_Ready
        {
            get { return "Ready"; }
        }
    }
}
