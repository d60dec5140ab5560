// Stand-in for the EWS Managed API's ExchangeService and its connection types
// (Microsoft.Exchange.WebServices.Data / .Autodiscover; Exchange and Office 365 cannot be had here, and
// the library is not served). The "server" is a folder tree on this machine: Url.LocalPath is the root
// and the signed-in account's mailbox (named by no address or by the credentials' user name); another
// mailbox (ImpersonatedUserId or a FolderId naming a mailbox) is the subdirectory named by its SMTP
// address, which must exist (as a mailbox must on Exchange). Every mailbox reached holds its Inbox, as
// on Exchange. Credentials are kept but checked against nothing: the tree has no accounts.
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace Microsoft.Exchange.WebServices.Autodiscover
{
    public delegate bool AutodiscoverRedirectionUrlValidationCallback(string redirectionUrl);
}

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion { Exchange2007_SP1, Exchange2010, Exchange2010_SP1, Exchange2010_SP2, Exchange2013, Exchange2013_SP1 }

    public enum ConnectingIdType { SmtpAddress }

    public abstract class ExchangeCredentials
    {
        public static implicit operator ExchangeCredentials(NetworkCredential credentials) => new WebCredentials(credentials);
    }

    public sealed class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string username, string password) : this(new NetworkCredential(username, password)) { }
        public WebCredentials(string username, string password, string domain) : this(new NetworkCredential(username, password, domain)) { }
        public WebCredentials(ICredentials credentials) { Credentials = credentials; }
        public ICredentials Credentials { get; }
    }

    public sealed class ImpersonatedUserId
    {
        public ImpersonatedUserId(ConnectingIdType idType, string id) { IdType = idType; Id = id; }
        public ConnectingIdType IdType { get; set; }
        public string Id { get; set; }
    }

    /// <summary>An error the "server" (the folder tree) answers with.</summary>
    public class ServiceResponseException : Exception
    {
        public ServiceResponseException(string message) : base(message) { }
    }

    public class ExchangeService
    {
        public ExchangeService() : this(ExchangeVersion.Exchange2013_SP1) { }
        public ExchangeService(ExchangeVersion requestedServerVersion) { RequestedServerVersion = requestedServerVersion; }

        public ExchangeVersion RequestedServerVersion { get; }
        public Uri Url { get; set; }
        public ExchangeCredentials Credentials { get; set; }
        public bool UseDefaultCredentials { get; set; }
        public bool TraceEnabled { get; set; }
        public ImpersonatedUserId ImpersonatedUserId { get; set; }

        /// <summary>Nothing answers Autodiscover here: the folder tree must already be named by Url.</summary>
        public void AutodiscoverUrl(string emailAddress, Autodiscover.AutodiscoverRedirectionUrlValidationCallback validateRedirectionUrlCallback = null)
        {
            Trace("AutodiscoverUrl", emailAddress);
            if (Url == null || !Directory.Exists(Url.LocalPath))
                throw new InvalidOperationException("Autodiscover found no service for " + emailAddress + "; set Url to the mailbox folder.");
        }

        public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
        {
            string dir = parentFolderId.Resolve(this);
            Trace("FindFolders", dir);
            // The root holds the other mailboxes (named by SMTP address) beside the own folders.
            bool atRoot = Path.GetFullPath(dir).TrimEnd('/') == Path.GetFullPath(Url.LocalPath).TrimEnd('/');
            var all = Directory.GetDirectories(dir)
                .Where(d => !(atRoot && Path.GetFileName(d).Contains("@")))
                .Select(d => Folder.Load(this, d))
                .OrderBy(f => f.DisplayName, StringComparer.OrdinalIgnoreCase).ToList();
            return new FindFoldersResults(all.Take(view.PageSize).ToList(), all.Count > view.PageSize);
        }

        /// <summary>The directory of a mailbox: the root, or its subdirectory named by the SMTP address.</summary>
        internal string MailboxPath(string mailbox)
        {
            if (Url == null)
                throw new InvalidOperationException("The service's Url must be set.");
            string root = Url.LocalPath;
            if (!Directory.Exists(root))
                throw new ServiceResponseException("The mailbox folder " + root + " cannot be reached.");
            if (string.IsNullOrEmpty(mailbox) && ImpersonatedUserId != null)
                mailbox = ImpersonatedUserId.Id;
            string own = ((Credentials as WebCredentials)?.Credentials as NetworkCredential)?.UserName;
            string dir = string.IsNullOrEmpty(mailbox) || string.Equals(mailbox.Trim(), own, StringComparison.OrdinalIgnoreCase) ? root
                : Directory.GetDirectories(root).FirstOrDefault(d => string.Equals(Path.GetFileName(d), mailbox.Trim(), StringComparison.OrdinalIgnoreCase));
            if (dir == null)
                throw new ServiceResponseException("No mailbox exists for " + mailbox + ".");
            string inbox = Path.Combine(dir, WellKnownFolderName.Inbox.ToString());
            if (!Directory.Exists(inbox))
            {
                Directory.CreateDirectory(inbox);
                Folder.WriteInfo(inbox, WellKnownFolderName.Inbox.ToString(), "IPF.Note");
            }
            return dir;
        }

        internal void Trace(string operation, string target)
        {
            if (TraceEnabled)
                Console.WriteLine("EWS " + operation + ": " + target);
        }
    }
}
