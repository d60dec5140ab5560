// Stand-in for the EWS Managed API's folders (Folder, FolderId, WellKnownFolderName, FolderView,
// FindFoldersResults; not served, no Exchange here). A folder is a directory of the mailbox tree (see
// ExchangeService.cs); its DisplayName and FolderClass are kept in the side file ".folder" in it
// (key=value lines), the directory's name being the DisplayName made safe for a file name. A folder's
// UniqueId is its directory path. MsgFolderRoot is the mailbox directory; Inbox is its "Inbox"
// subdirectory (every mailbox has one: see ExchangeService.MailboxPath).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum WellKnownFolderName { MsgFolderRoot, Inbox }

    public sealed class FolderId
    {
        public FolderId(string uniqueId) { UniqueId = uniqueId; }
        public FolderId(WellKnownFolderName folderName) { FolderName = folderName; }
        public FolderId(WellKnownFolderName folderName, string mailbox) { FolderName = folderName; Mailbox = mailbox; }

        public string UniqueId { get; }
        public WellKnownFolderName? FolderName { get; }
        internal string Mailbox { get; }

        public static implicit operator FolderId(WellKnownFolderName folderName) => new FolderId(folderName);

        internal string Resolve(ExchangeService service)
        {
            if (UniqueId != null)
            {
                if (!Directory.Exists(UniqueId))
                    throw new ServiceResponseException("The folder " + UniqueId + " was not found.");
                return UniqueId;
            }
            string root = service.MailboxPath(Mailbox);
            return FolderName == WellKnownFolderName.MsgFolderRoot ? root : Path.Combine(root, FolderName.ToString());
        }
    }

    public sealed class FolderView
    {
        public FolderView(int pageSize) { PageSize = pageSize; }
        public int PageSize { get; set; }
    }

    public sealed class FindFoldersResults : IEnumerable<Folder>
    {
        private readonly List<Folder> folders;
        internal FindFoldersResults(List<Folder> folders, bool moreAvailable) { this.folders = folders; MoreAvailable = moreAvailable; }
        public bool MoreAvailable { get; }
        public IEnumerator<Folder> GetEnumerator() => folders.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Folder
    {
        private const string InfoFile = ".folder";
        private readonly ExchangeService service;

        public Folder(ExchangeService service) { this.service = service; }

        public FolderId Id { get; private set; }
        public string DisplayName { get; set; }
        public string FolderClass { get; set; }

        /// <summary>Creates the folder under the parent; as on Exchange, a sibling of the same name is an error.</summary>
        public void Save(FolderId parentFolderId)
        {
            string dir = Path.Combine(parentFolderId.Resolve(service), SafeName(DisplayName));
            service.Trace("CreateFolder", dir);
            if (Directory.Exists(dir))
                throw new ServiceResponseException("A folder named " + DisplayName + " already exists.");
            Directory.CreateDirectory(dir);
            WriteInfo(dir, DisplayName, FolderClass);
            Id = new FolderId(dir);
        }

        public static Folder Bind(ExchangeService service, WellKnownFolderName name) => Bind(service, new FolderId(name));

        public static Folder Bind(ExchangeService service, FolderId id)
        {
            string dir = id.Resolve(service);
            service.Trace("GetFolder", dir);
            return Load(service, dir);
        }

        internal static Folder Load(ExchangeService service, string dir)
        {
            var folder = new Folder(service) { Id = new FolderId(dir), DisplayName = Path.GetFileName(dir.TrimEnd('/')) };
            string info = Path.Combine(dir, InfoFile);
            if (File.Exists(info))
            {
                var values = ItemText.Read(File.ReadAllLines(info));
                string v;
                if (values.TryGetValue("DisplayName", out v)) folder.DisplayName = v;
                if (values.TryGetValue("FolderClass", out v)) folder.FolderClass = v;
            }
            return folder;
        }

        internal static void WriteInfo(string dir, string displayName, string folderClass)
        {
            var values = new SortedDictionary<string, string> { { "DisplayName", displayName }, { "FolderClass", folderClass } };
            File.WriteAllLines(Path.Combine(dir, InfoFile), ItemText.Write(values));
        }

        /// <summary>A name fit for one path segment (backslashes too, as Mono's IOMAP reads them as separators).</summary>
        internal static string SafeName(string name)
        {
            string safe = new string((name ?? "").Select(c => "\\/:*?\"<>|\0".IndexOf(c) >= 0 || c < ' ' ? '_' : c).ToArray()).Trim();
            return safe.Trim('.').Length == 0 ? "_" + safe : safe;
        }
    }
}
