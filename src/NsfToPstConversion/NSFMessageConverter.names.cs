// The NSF -> MAPI converter's other names: each caller's name and setters, forwarding to the one
// body, NSFMessageConverter. The folder-path setter is SetRestoreInetfrom (its value picks the item
// type by words a folder path holds). The converter reads its CN->SMTP list only under SetRemoveCN,
// so handing over a list turns that on (the callers' flag before it means something else).
using System.Collections.Generic;
using Aspose.Email.Mapi;
using Domino;
using braroNix;

namespace NsfToPstConversion
{
    class SQRXXFrrEjh4rdWJ07 : NSFMessageConverter
    {
        public MapiMessage GetMapiMessage(NotesViewEntry entry)
        {
            return convertMapiMessage(entry);
        }
    }
}

namespace braroNix
{
    class clsConvertHelper
    {
        public class ConvertData : NsfToPstConversion.SQRXXFrrEjh4rdWJ07
        {
            public void openDatabase(NotesDatabase db) { SetDatabase(db); }
            public void setExporter(NotesDXLExporter exporter) { SetDXLExporter(exporter); }
            public void setExtractBodyByDXL(bool value) { SetConvertStandardEmailtoHTML(value); }
            public void setParentFileName(string folder) { SetTempFolder(folder); }
            public void setFolderPath(string path) { SetRestoreInetfrom(path); }
            public MapiMessage ConvertEntryToMessage(NotesViewEntry entry, clsMessageHeader header) { return convertMapiMessageFromMessageObject(entry, header); }
        }
    }

    class Domino_Link : NsfToPstConversion.NSFMessageConverter
    {
        public void setDatabase(NotesDatabase db) { SetDatabase(db); }
        public void setExporter(NotesDXLExporter exporter) { SetDXLExporter(exporter); }
        public void setIsExtractBodyByDXL(bool value) { SetConvertStandardEmailtoHTML(value); }
        public void setTempPath(string folder) { SetTempFolder(folder); }
        public void setFolderPath(string path) { SetRestoreInetfrom(path); }
        public void setRemoveDuplicateMails(bool value) { SetRemoveCN(value); }
        public void setNSFFullPath(List<NSSMTPCN> list) { SetListCNToSMTP(list); if (list != null) SetRemoveCN(true); }
        public MapiMessage getMailMessage(NotesViewEntry entry) { return convertMapiMessage(entry); }
    }

    class Enumerations : NsfToPstConversion.NSFMessageConverter
    {
        public void SetExporter(NotesDatabase db) { SetDatabase(db); }
        public void SetConverter(NotesDXLExporter exporter) { SetDXLExporter(exporter); }
        public void ExtactBodyByDXL(bool value) { SetConvertStandardEmailtoHTML(value); }
        public void SetTempPath(string folder) { SetTempFolder(folder); }
        public void setFolderPath(string path) { SetRestoreInetfrom(path); }
        public void Mailboxdata(bool value) { SetRemoveCN(value); }
        public void NetSMTPPath(List<NSSMTPCN> list) { SetListCNToSMTP(list); if (list != null) SetRemoveCN(true); }
        public MapiMessage ConvertRoot_Items(NotesViewEntry entry) { return convertMapiMessage(entry); }
    }
}
