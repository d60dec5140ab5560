// Stand-in for Aspose.Email's ImapClient (paid library, not served), handing on to MailKit's
// ImapClient: it connects and logs in on first use; folder names are full paths with the server's
// separator, under the personal namespace.
using System;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;

namespace Aspose.Email.Clients
{
    public enum SecurityOptions { None, SSLExplicit, SSLImplicit, Auto }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient : IDisposable
    {
        MailKit.Net.Imap.ImapClient client;
        IMailFolder selected;

        public ImapClient(string host, int port, string username, string password) : this(host, port, username, password, SecurityOptions.Auto) { }

        public ImapClient(string host, int port, string username, string password, SecurityOptions securityOptions)
        {
            Host = host; Port = port; Username = username; Password = password; SecurityOptions = securityOptions;
        }

        public string Host { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public SecurityOptions SecurityOptions { get; set; }

        MailKit.Net.Imap.ImapClient Client
        {
            get
            {
                if (client != null && client.IsConnected && client.IsAuthenticated) return client;
                client?.Dispose();
                client = new MailKit.Net.Imap.ImapClient();
                var sso = SecurityOptions == SecurityOptions.None ? SecureSocketOptions.None
                    : SecurityOptions == SecurityOptions.SSLImplicit ? SecureSocketOptions.SslOnConnect
                    : SecurityOptions == SecurityOptions.SSLExplicit ? SecureSocketOptions.StartTls : SecureSocketOptions.Auto;
                client.Connect(Host, Port, sso);
                client.Authenticate(Username, Password);
                return client;
            }
        }

        IMailFolder Find(string folderName)
        {
            var c = Client;
            if (string.Equals(folderName, "INBOX", StringComparison.OrdinalIgnoreCase)) return c.Inbox;
            return c.GetFolder(folderName);
        }

        public bool ExistFolder(string folderName)
        {
            try { Find(folderName); return true; }
            catch (FolderNotFoundException) { return false; }
        }

        public void CreateFolder(string folderName)
        {
            var c = Client;
            var ns = c.PersonalNamespaces[0];
            var parent = c.GetFolder(ns);
            string path = "";
            foreach (var part in folderName.Split(new[] { ns.DirectorySeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                path = path == "" ? part : path + ns.DirectorySeparator + part;
                IMailFolder f;
                try { f = c.GetFolder(path); }
                catch (FolderNotFoundException) { f = parent.Create(part, true); }
                parent = f;
            }
        }

        public void SelectFolder(string folderName)
        {
            selected = Find(folderName);
            selected.Open(FolderAccess.ReadWrite);
        }

        public string AppendMessage(MailMessage message) => AppendMessage(selected?.FullName ?? "INBOX", message);

        public string AppendMessage(string folderName, MailMessage message)
        {
            var uid = Find(folderName).Append(message.ToMime(), MessageFlags.None);
            return uid.HasValue ? uid.Value.Id.ToString() : "";
        }

        public void Dispose()
        {
            if (client == null) return;
            if (client.IsConnected) client.Disconnect(true);
            client.Dispose();
            client = null;
        }
    }
}
