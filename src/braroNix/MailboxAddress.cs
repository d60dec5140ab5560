// LumiSoft-style address list and mailbox: a display name and an e-mail address, written and read
// by Mime.cs through MimeKit.
using System.Collections.Generic;

namespace braroNix
{
    public class AddressList : List<MailboxAddress>
    {
    }

    public class MailboxAddress
    {
        public string DisplayName;
        public string EmailAddress;

        public MailboxAddress(string emailAddress) : this("", emailAddress)
        {
        }

        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName ?? "";
            EmailAddress = emailAddress ?? "";
        }
    }
}
