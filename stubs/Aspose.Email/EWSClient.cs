// Stand-in for Aspose.Email's EWS client (IEWSClient, EWSClient.GetEWSClient) and its folder and
// mailbox infos (paid library; Exchange / Office 365 cannot be had). The mailbox is a folder tree on
// this machine named by the service Url: a file: Url or a rooted path is the tree itself, any other
// Url is <LocalApplicationData>/ews/<host and path>. Each user's mailbox is a directory in it (made on
// first use, with Inbox, Calendar, Contacts, Tasks, Journal and Notes); folders are directories, a
// folder's Uri is its directory path; appended messages are .eml files (MimeKit), appointments .ics,
// tasks and notes .msg (MsgKit).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Email.Calendar;
using Aspose.Email.Mapi;

namespace Aspose.Email.Clients.Exchange
{
    public enum ExchangeFolderType { Mail, Calendar, Contacts, Tasks, Notes, Journal }

    public class ExchangeFolderInfo
    {
        public string DisplayName { get; internal set; }
        public string Uri { get; internal set; }
    }

    public class ExchangeFolderInfoCollection : List<ExchangeFolderInfo> { }

    public class ExchangeMailboxInfo
    {
        public string RootUri { get; internal set; }
        public string CalendarUri { get; internal set; }
        public string ContactsUri { get; internal set; }
        public string TasksUri { get; internal set; }
        public string JournalUri { get; internal set; }
    }
}

namespace Aspose.Email.Clients.Exchange.WebService
{
    public enum ItemChoice { SmtpAddress }

    public interface IEWSClient : IDisposable
    {
        ExchangeMailboxInfo MailboxInfo { get; }
        ExchangeMailboxInfo GetMailboxInfo(string mailboxAddress);
        void ImpersonateUser(ItemChoice itemChoice, string userId);
        ExchangeFolderInfo GetFolderInfo(string folderUri);
        ExchangeFolderInfoCollection ListSubFolders(ExchangeFolderInfo folder);
        ExchangeFolderInfo CreateFolder(string parentFolderUri, string folderName, ExchangeFolderType folderType);
        string AppendMessage(string folderUri, MailMessage message);
        string CreateAppointment(MapiCalendar appointment, string folderUri);
        string CreateTask(string folderUri, MapiTask task);
        string CreateNote(string folderUri, MapiNote note);
    }

    public static class EWSClient
    {
        public static IEWSClient GetEWSClient(string mailboxUri, string username, string password)
        {
            if (string.IsNullOrEmpty(mailboxUri)) throw new ArgumentException("No service Url.", nameof(mailboxUri));
            string root;
            if (Path.IsPathRooted(mailboxUri)) root = mailboxUri;
            else
            {
                var uri = new Uri(mailboxUri);
                root = uri.IsFile ? uri.LocalPath
                    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ews",
                        LocalEwsClient.Safe(uri.Host + uri.AbsolutePath.Replace('/', '_')));
            }
            Directory.CreateDirectory(root);
            return new LocalEwsClient(root, username);
        }
    }

    class LocalEwsClient : IEWSClient
    {
        readonly string root, username;
        string impersonated;

        internal LocalEwsClient(string root, string username) { this.root = root; this.username = username; }

        internal static string Safe(string name) =>
            string.Concat((name ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '/' || c == '\\' ? '_' : c)).Trim();

        public ExchangeMailboxInfo MailboxInfo => GetMailboxInfo(impersonated ?? username);

        public ExchangeMailboxInfo GetMailboxInfo(string mailboxAddress)
        {
            string box = string.IsNullOrEmpty(mailboxAddress) ? root : Path.Combine(root, Safe(mailboxAddress));
            string Dir(string name) { string d = Path.Combine(box, name); Directory.CreateDirectory(d); return d; }
            Dir("Inbox"); Dir("Notes");
            return new ExchangeMailboxInfo
            {
                RootUri = box, CalendarUri = Dir("Calendar"), ContactsUri = Dir("Contacts"),
                TasksUri = Dir("Tasks"), JournalUri = Dir("Journal")
            };
        }

        public void ImpersonateUser(ItemChoice itemChoice, string userId) => impersonated = userId;

        public ExchangeFolderInfo GetFolderInfo(string folderUri)
        {
            if (!Directory.Exists(folderUri)) throw new InvalidOperationException("The folder does not exist: " + folderUri);
            return new ExchangeFolderInfo { Uri = folderUri, DisplayName = Path.GetFileName(folderUri.TrimEnd(Path.DirectorySeparatorChar)) };
        }

        public ExchangeFolderInfoCollection ListSubFolders(ExchangeFolderInfo folder)
        {
            var list = new ExchangeFolderInfoCollection();
            foreach (var d in Directory.GetDirectories(folder.Uri).OrderBy(x => x, StringComparer.Ordinal)) list.Add(GetFolderInfo(d));
            return list;
        }

        public ExchangeFolderInfo CreateFolder(string parentFolderUri, string folderName, ExchangeFolderType folderType)
        {
            string d = Path.Combine(GetFolderInfo(parentFolderUri).Uri, Safe(folderName));
            if (Directory.Exists(d)) throw new InvalidOperationException("The folder already exists: " + folderName);
            Directory.CreateDirectory(d);
            return GetFolderInfo(d);
        }

        static string NewItem(string folderUri, string ext) => Path.Combine(folderUri, Guid.NewGuid().ToString("N") + ext);

        public string AppendMessage(string folderUri, MailMessage message)
        {
            string f = NewItem(GetFolderInfo(folderUri).Uri, ".eml");
            message.Save(f, SaveOptions.DefaultEml);
            return f;
        }

        public string CreateAppointment(MapiCalendar appointment, string folderUri)
        {
            string f = NewItem(GetFolderInfo(folderUri).Uri, ".ics");
            appointment.Save(f, AppointmentSaveFormat.Ics);
            return f;
        }

        public string CreateTask(string folderUri, MapiTask task)
        {
            string f = NewItem(GetFolderInfo(folderUri).Uri, ".msg");
            task.Save(f, TaskSaveFormat.Msg);
            return f;
        }

        public string CreateNote(string folderUri, MapiNote note)
        {
            string f = NewItem(GetFolderInfo(folderUri).Uri, ".msg");
            note.SaveMsg(f, null);
            return f;
        }

        public void Dispose() { }
    }
}
