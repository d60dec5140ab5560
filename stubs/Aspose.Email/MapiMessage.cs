// Stand-in for Aspose.Email's MapiMessage with its recipients, attachments and conversions (paid
// library, not served). A .msg is written by MsgKit (as an e-mail, or as a contact, appointment or
// task when the message holds one) and read by MsgReader; EML/EMLX/HTML/MHTML go through MailMessage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MsgKit;
using MsgStorage = MsgReader.Outlook.Storage;

namespace Aspose.Email.Mapi
{
    public enum MapiRecipientType { MAPI_TO = 1, MAPI_CC = 2, MAPI_BCC = 3 }
    public enum BodyContentType { PlainText, Html, Rtf }
    [Flags] public enum MapiMessageFlags { MSGFLAG_READ = 1 }

    public interface IMapiMessageItem { }

    public class MailConversionOptions { }

    public class MapiRecipient
    {
        public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        public MapiRecipientType RecipientType { get; set; }
    }

    public class MapiRecipientCollection : List<MapiRecipient>
    {
        public void Add(string address, string displayName, MapiRecipientType recipientType)
        {
            Add(new MapiRecipient { EmailAddress = address, DisplayName = displayName, RecipientType = recipientType });
        }
    }

    public class MapiAttachment
    {
        public string LongFileName { get; set; }
        public string FileName => LongFileName;
        public string DisplayName => LongFileName;
        public string Extension => Path.GetExtension(LongFileName ?? "");
        public byte[] BinaryData { get; set; }
        public void Save(string fileName) => File.WriteAllBytes(fileName, BinaryData ?? new byte[0]);
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
        public void Add(string name, byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            Add(new MapiAttachment { LongFileName = name, BinaryData = data });
        }
    }

    public class MapiMessage : IMapiMessageItem
    {
        BodyContentType? bodyType;
        internal MapiMessageItemBase Item;   // the contact, appointment, task or note this message holds

        public string Subject { get; set; }
        public string Body { get; set; }
        public string BodyHtml { get; set; }
        public string BodyRtf { get; set; }
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        string smtp, repName, repAddress;
        public string SenderSmtpAddress { get => smtp ?? SenderEmailAddress; set => smtp = value; }
        public string SentRepresentingName { get => repName ?? SenderName; set => repName = value; }
        public string SentRepresentingEmailAddress { get => repAddress ?? SenderEmailAddress; set => repAddress = value; }
        public string InternetMessageId { get; set; }
        public string MessageClass { get; set; } = "IPM.Note";
        public DateTime DeliveryTime { get; set; }
        public DateTime ClientSubmitTime { get; set; }
        public MapiMessageFlags Flags { get; private set; }
        public MapiRecipientCollection Recipients { get; internal set; } = new MapiRecipientCollection();
        public MapiAttachmentCollection Attachments { get; internal set; } = new MapiAttachmentCollection();

        public BodyContentType BodyType =>
            bodyType ?? (!string.IsNullOrEmpty(BodyHtml) ? BodyContentType.Html
                : string.IsNullOrEmpty(Body) && !string.IsNullOrEmpty(BodyRtf) ? BodyContentType.Rtf : BodyContentType.PlainText);

        public void SetMessageFlags(MapiMessageFlags flags) => Flags = flags;

        public void SetBodyContent(string content, BodyContentType type)
        {
            bodyType = type;
            if (type == BodyContentType.Html) { BodyHtml = content; Body = HtmlToText(content); }
            else if (type == BodyContentType.Rtf) BodyRtf = content;
            else Body = content;
        }

        internal static string HtmlToText(string html)
        {
            if (html == null) return null;
            string t = Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            t = Regex.Replace(t, "<br\\s*/?>|</p>|</div>|</tr>", "\r\n", RegexOptions.IgnoreCase);
            return System.Net.WebUtility.HtmlDecode(Regex.Replace(t, "<[^>]+>", "")).Trim();
        }

        public IMapiMessageItem ToMapiMessageItem()
        {
            string cls = (MessageClass ?? "").ToLowerInvariant();
            if (Item == null)
            {
                if (cls.Contains("contact")) Item = new MapiContact();
                else if (cls.Contains("appointment") || cls.Contains("schedule.meeting")) Item = new MapiCalendar();
                else if (cls.Contains("task")) Item = new MapiTask();
                else if (cls.Contains("stickynote")) Item = new MapiNote();
                else return this;
            }
            Item.Subject = Subject; Item.Body = Body; Item.Attachments = Attachments;
            if (Item is MapiTask t) t.Recipients = Recipients;
            if (Item is MapiCalendar c && c.Attendees.AppointmentRecipients.Count == 0) c.Attendees.AppointmentRecipients.AddRange(Recipients);
            return Item;
        }

        public static MapiMessage FromMailMessage(MailMessage mail)
        {
            var m = new MapiMessage { Subject = mail.Subject, Body = mail.Body, BodyHtml = mail.HtmlBody, DeliveryTime = mail.Date, ClientSubmitTime = mail.Date };
            if (string.IsNullOrEmpty(m.Body) && !string.IsNullOrEmpty(m.BodyHtml)) m.Body = HtmlToText(m.BodyHtml);
            if (mail.From != null) { m.SenderName = mail.From.DisplayName; m.SenderEmailAddress = mail.From.Address; }
            foreach (var a in mail.To) m.Recipients.Add(a.Address, a.DisplayName, MapiRecipientType.MAPI_TO);
            foreach (var a in mail.CC) m.Recipients.Add(a.Address, a.DisplayName, MapiRecipientType.MAPI_CC);
            foreach (var a in mail.Bcc) m.Recipients.Add(a.Address, a.DisplayName, MapiRecipientType.MAPI_BCC);
            foreach (var a in mail.Attachments) m.Attachments.Add(a.Name, a.Data);
            return m;
        }

        /// <summary>
        /// The options argument is ignored in this stub, unlike Aspose, where MailConversionOptions
        /// settings steer the conversion.
        /// </summary>
        public MailMessage ToMailMessage(MailConversionOptions options)
        {
            var mail = new MailMessage { Subject = Subject, Body = Body, HtmlBody = BodyHtml };
            if (BodyType == BodyContentType.Rtf && string.IsNullOrEmpty(Body)) mail.Body = RtfToText(BodyRtf);
            mail.Date = ClientSubmitTime != default(DateTime) ? ClientSubmitTime : DeliveryTime;
            if (!string.IsNullOrEmpty(SenderEmailAddress) || !string.IsNullOrEmpty(SenderName)) mail.From = new MailAddress(SenderEmailAddress, SenderName);
            foreach (var r in Recipients)
            {
                var a = new MailAddress(r.EmailAddress, r.DisplayName);
                if (r.RecipientType == MapiRecipientType.MAPI_CC) mail.CC.Add(a);
                else if (r.RecipientType == MapiRecipientType.MAPI_BCC) mail.Bcc.Add(a);
                else mail.To.Add(a);
            }
            foreach (var a in Attachments) mail.Attachments.Add(new Attachment(a.LongFileName, a.BinaryData));
            return mail;
        }

        // Plain text of an RTF body: control words and groups such as \fonttbl are dropped.
        static string RtfToText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf)) return rtf;
            string t = Regex.Replace(rtf, @"\{\\\*[^{}]*\}|\{\\(fonttbl|colortbl|stylesheet|info)([^{}]|\{[^{}]*\})*\}", "");
            t = Regex.Replace(t, @"\\par[d]?\b ?|\\line\b ?", "\n");
            t = Regex.Replace(t, @"\\'([0-9a-fA-F]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
            t = Regex.Replace(t, @"\\[a-zA-Z]+-?\d* ?|[{}]", "");
            return t.Trim();
        }

        public void Save(string fileName, SaveOptions options)
        {
            if (options.SaveType == MailMessageSaveType.OutlookMessageFormat) Save(fileName);
            else ToMailMessage(new MailConversionOptions()).Save(fileName, options);
        }

        public void Save(string fileName)
        {
            using (var fs = File.Create(fileName)) Save(fs);
        }

        public void Save(Stream stream)
        {
            if (Item != null) { Item.Subject = Subject; Item.Body = Body; }
            var sender = new Sender(string.IsNullOrEmpty(SenderEmailAddress) ? SenderSmtpAddress ?? "" : SenderEmailAddress, SenderName ?? "");
            MsgKit.Email e = Item is MapiContact ct ? ct.ToMsg(sender, Subject)
                : Item is MapiCalendar cal ? cal.ToMsg(sender, Subject)
                : Item is MapiTask tk ? tk.ToMsg(sender, Subject)
                : new MsgKit.Email(sender, Subject ?? "");
            using (e)
            {
                e.BodyText = Body;
                if (!string.IsNullOrEmpty(BodyHtml)) e.BodyHtml = BodyHtml;
                if (!string.IsNullOrEmpty(BodyRtf)) e.BodyRtf = BodyRtf;
                if (!(Item is MapiCalendar))
                    foreach (var r in Recipients) AddRecipient(e.Recipients, r);
                foreach (var a in Attachments) e.Attachments.Add(new MemoryStream(a.BinaryData ?? new byte[0]), a.LongFileName ?? "attachment");
                if (ClientSubmitTime != default(DateTime)) e.SentOn = ClientSubmitTime.ToUniversalTime();
                if (DeliveryTime != default(DateTime)) e.ReceivedOn = DeliveryTime.ToUniversalTime();
                if (!string.IsNullOrEmpty(InternetMessageId)) e.InternetMessageId = InternetMessageId;
                var ms = new MemoryStream();
                if (e is Contact ce) ce.Save(ms); else if (e is Appointment ae) ae.Save(ms); else if (e is MsgKit.Task te) te.Save(ms); else e.Save(ms);
                if (Flags != 0) SetFlags(ms, (int)Flags);
                if (Item == null && !string.IsNullOrEmpty(MessageClass) && MessageClass != "IPM.Note") SetClass(ms, MessageClass);
                ms.WriteTo(stream);
            }
        }

        // MsgKit writes PR_MESSAGE_FLAGS (0E07, PT_LONG) itself without the read bit, so the bits are
        // or-ed into its entry of the top-level property stream afterwards (16-byte entries after a
        // 32-byte header: tag, attribute flags, value).
        static void SetFlags(MemoryStream ms, int flags)
        {
            using (var root = OpenMcdf.RootStorage.Open(ms, OpenMcdf.StorageModeFlags.LeaveOpen))
            using (var ps = root.OpenStream("__properties_version1.0"))
            {
                var buf = new byte[ps.Length];
                ps.Read(buf, 0, buf.Length);
                for (int i = 32; i + 16 <= buf.Length; i += 16)
                    if (BitConverter.ToUInt32(buf, i) == 0x0E070003)
                    {
                        ps.Position = i + 8;
                        ps.Write(BitConverter.GetBytes(BitConverter.ToInt32(buf, i + 8) | flags), 0, 4);
                    }
            }
        }

        // MsgKit's e-mail is always IPM.Note: the class (PR_MESSAGE_CLASS_W, 001A001F) is written into its
        // string stream and its size (bytes + 2 for the terminator) into the property entry.
        static void SetClass(MemoryStream ms, string cls)
        {
            var text = System.Text.Encoding.Unicode.GetBytes(cls);
            using (var root = OpenMcdf.RootStorage.Open(ms, OpenMcdf.StorageModeFlags.LeaveOpen))
            {
                using (var cs = root.OpenStream("__substg1.0_001A001F")) { cs.SetLength(0); cs.Write(text, 0, text.Length); }
                using (var ps = root.OpenStream("__properties_version1.0"))
                {
                    var buf = new byte[ps.Length];
                    ps.Read(buf, 0, buf.Length);
                    for (int i = 32; i + 16 <= buf.Length; i += 16)
                        if (BitConverter.ToUInt32(buf, i) == 0x001A001F) { ps.Position = i + 8; ps.Write(BitConverter.GetBytes(text.Length + 2), 0, 4); }
                }
            }
        }

        internal static void AddRecipient(Recipients list, MapiRecipient r)
        {
            if (r.RecipientType == MapiRecipientType.MAPI_CC) list.AddCc(r.EmailAddress ?? "", r.DisplayName ?? "");
            else if (r.RecipientType == MapiRecipientType.MAPI_BCC) list.AddBcc(r.EmailAddress ?? "", r.DisplayName ?? "");
            else list.AddTo(r.EmailAddress ?? "", r.DisplayName ?? "");
        }

        public static MapiMessage FromFile(string fileName)
        {
            using (var s = new MsgStorage.Message(fileName, FileAccess.Read)) return Read(s);
        }

        static MapiMessage Read(MsgStorage.Message s)
        {
            var m = new MapiMessage
            {
                Subject = s.Subject, Body = s.BodyText?.TrimEnd('\r', '\n'), BodyHtml = s.BodyHtml, BodyRtf = s.BodyRtf,
                SenderName = s.Sender?.DisplayName, SenderEmailAddress = string.IsNullOrEmpty(s.Sender?.Email) ? s.GetMapiProperty("0C1F") as string : s.Sender.Email,
                MessageClass = s.GetMapiProperty("001A") as string ?? "IPM.Note",
                InternetMessageId = s.GetMapiProperty("1035") as string,
                DeliveryTime = s.ReceivedOn?.LocalDateTime ?? default(DateTime),
                ClientSubmitTime = s.SentOn?.LocalDateTime ?? default(DateTime),
            };
            // Only the read bit of PR_MESSAGE_FLAGS is kept in this stub, whereas Aspose's
            // MapiMessage exposes the whole flags value with its other bits.
            if (s.GetMapiProperty("0E07") is int flags) m.Flags = (MapiMessageFlags)flags & MapiMessageFlags.MSGFLAG_READ;
            foreach (var r in s.Recipients)
            {
                var type = r.Type == MsgReader.Outlook.RecipientType.Cc ? MapiRecipientType.MAPI_CC
                    : r.Type == MsgReader.Outlook.RecipientType.Bcc ? MapiRecipientType.MAPI_BCC : MapiRecipientType.MAPI_TO;
                m.Recipients.Add(r.Email, r.GetMapiProperty("3001") as string ?? r.DisplayName, type);
            }
            foreach (var o in s.Attachments)
                if (o is MsgStorage.Attachment a && a.Data != null) m.Attachments.Add(a.FileName, a.Data);
            string cls = m.MessageClass.ToLowerInvariant();
            if (s.Contact != null && cls.Contains("contact")) m.Item = MapiContact.Read(s);
            else if (cls.Contains("appointment")) m.Item = MapiCalendar.Read(s, m.Recipients);
            else if (s.Task != null && cls.Contains("task")) m.Item = MapiTask.Read(s.Task);
            m.ToMapiMessageItem();
            return m;
        }
    }
}
