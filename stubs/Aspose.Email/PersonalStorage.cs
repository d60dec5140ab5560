// Stand-in for Aspose.Email's PersonalStorage and FolderInfo (paid library, not served). No served
// package writes Outlook's PST format, so the store here is a plain container that opens again: a zip
// file (System.IO.Compression) with one directory entry a folder ("Inbox/", "Inbox/Sub/"; '%', '/'
// and '\' in names are %-escaped), a ".folder" entry in it holding the folder's container class, each
// message a .msg file (written by MsgKit through MapiMessage) in its folder, and ".store" holding the
// store's display name.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum StandardIpmFolder { Inbox = 0, Appointments, Contacts, DeletedItems, Journal, Notes, Tasks }

    public class MessageStore
    {
        readonly PersonalStorage pst;
        internal MessageStore(PersonalStorage pst) { this.pst = pst; }
        public string DisplayName => pst.ReadText(".store");
        public void ChangeDisplayName(string displayName) => pst.WriteText(".store", displayName);
    }

    public class PersonalStorage : IDisposable
    {
        readonly ZipArchive zip;

        PersonalStorage(Stream stream, ZipArchiveMode mode) { zip = new ZipArchive(stream, mode); }

        /// <summary>
        /// The version argument is ignored in this stub, unlike Aspose, where it selects the PST
        /// file format version that is written.
        /// </summary>
        public static PersonalStorage Create(string fileName, int version)
        {
            var pst = new PersonalStorage(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite), ZipArchiveMode.Update);
            pst.WriteText(".store", Path.GetFileNameWithoutExtension(fileName));
            return pst;
        }

        public static PersonalStorage FromFile(string fileName, bool writable)
        {
            var fs = new FileStream(fileName, FileMode.Open, writable ? FileAccess.ReadWrite : FileAccess.Read);
            try
            {
                var pst = new PersonalStorage(fs, writable ? ZipArchiveMode.Update : ZipArchiveMode.Read);
                if (pst.zip.GetEntry(".store") == null) throw new InvalidDataException("Not a personal storage file: " + fileName);
                return pst;
            }
            catch { fs.Dispose(); throw; }
        }

        public MessageStore Store => new MessageStore(this);
        public FolderInfo RootFolder => new FolderInfo(this, "");

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folderType)
        {
            string cls = folderType == StandardIpmFolder.Appointments ? "IPF.Appointment" : folderType == StandardIpmFolder.Contacts ? "IPF.Contact"
                : folderType == StandardIpmFolder.Journal ? "IPF.Journal" : folderType == StandardIpmFolder.Notes ? "IPF.StickyNote"
                : folderType == StandardIpmFolder.Tasks ? "IPF.Task" : "IPF.Note";
            return RootFolder.AddSubFolder(name, cls);
        }

        internal IEnumerable<string> EntryNames => zip.Entries.Select(e => e.FullName);
        internal bool Has(string name) => zip.GetEntry(name) != null;

        internal string ReadText(string name)
        {
            var e = zip.GetEntry(name);
            if (e == null) return null;
            using (var r = new StreamReader(e.Open(), Encoding.UTF8)) return r.ReadToEnd();
        }

        internal void WriteText(string name, string text)
        {
            zip.GetEntry(name)?.Delete();
            using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false))) w.Write(text ?? "");
        }

        internal void Write(string name, Action<Stream> write)
        {
            using (var s = zip.CreateEntry(name).Open()) write(s);
        }

        internal void AddDirectory(string name) { if (!Has(name)) zip.CreateEntry(name); }

        public void Dispose() => zip.Dispose();
    }

    public class FolderInfo
    {
        readonly PersonalStorage pst;
        readonly string path;   // "" for the root, else "A/B/" (escaped names)

        internal FolderInfo(PersonalStorage pst, string path) { this.pst = pst; this.path = path; }

        static string Esc(string n) => n.Replace("%", "%25").Replace("/", "%2F").Replace("\\", "%5C");
        static string Unesc(string n) => n.Replace("%5C", "\\").Replace("%2F", "/").Replace("%25", "%");

        public string DisplayName => path == "" ? pst.Store.DisplayName : Unesc(path.TrimEnd('/').Split('/').Last());

        public IEnumerable<FolderInfo> EnumerateFolders() =>
            pst.EntryNames.Where(n => n.Length > path.Length && n.StartsWith(path, StringComparison.Ordinal))
                .Select(n => n.Substring(path.Length)).Where(r => r.IndexOf('/') > 0)
                .Select(r => r.Substring(0, r.IndexOf('/') + 1)).Distinct().ToList()
                .Select(r => new FolderInfo(pst, path + r));

        public FolderInfo AddSubFolder(string name) => AddSubFolder(name, "IPF.Note");

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            string sub = path + Esc(name) + "/";
            if (pst.Has(sub)) throw new InvalidOperationException("The folder already exists: " + name);
            pst.AddDirectory(sub);
            pst.WriteText(sub + ".folder", containerClass);
            return new FolderInfo(pst, sub);
        }

        public string RetrieveFullPath() => "\\" + string.Join("\\", path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Unesc));

        /// <summary>
        /// The entry name of the stored .msg is returned (for example "Inbox/000001.msg" for the
        /// first message in Inbox), where Aspose returns the new message's entry ID instead.
        /// </summary>
        public string AddMessage(MapiMessage message)
        {
            int n = pst.EntryNames.Count(e => e.StartsWith(path, StringComparison.Ordinal) && e.EndsWith(".msg") && e.IndexOf('/', path.Length) < 0);
            string name;
            do name = path + (++n).ToString("000000") + ".msg"; while (pst.Has(name));
            pst.Write(name, message.Save);
            return name;
        }
    }
}
