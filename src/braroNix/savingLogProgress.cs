namespace braroNix
{
    /// <summary>
    /// One log row of the export and migration dialogs: a folder of a mailbox with the number of
    /// items loaded and saved. The list columns read these properties by AspectName.
    /// </summary>
    public class savingLogProgress
    {
        public string mailbox_name { get; set; }

        public string folder_path { get; set; }

        public int loaded_message_count { get; set; }

        public int saved_message_count { get; set; }

        public string saved_count_string
        {
            get { return saved_message_count + " / " + loaded_message_count; }
        }
    }
}
