// LumiSoft-style MIME message (Mime) and its parts (MimeEntity): the main entity holds the message
// headers and its body; ToFile writes and Parse reads a real RFC 822 file through MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using MimeKit.Utils;

namespace braroNix
{
    public class Mime
    {
        private MimeEntity m_MainEntity = new MimeEntity();

        public MimeEntity MainEntity
        {
            get { return m_MainEntity; }
        }

        /// <summary>
        /// Every entity of the message, the main entity first, then its parts depth first.
        /// </summary>
        public MimeEntity[] MimeEntities
        {
            get
            {
                List<MimeEntity> list = new List<MimeEntity>();
                m_MainEntity.AddTo(list);
                return list.ToArray();
            }
        }

        /// <summary>
        /// Parts marked as attachment, or that carry a name in their content type.
        /// </summary>
        public MimeEntity[] Attachments
        {
            get { return MimeEntities.Where(e => e.IsAttachment).ToArray(); }
        }

        public string BodyText
        {
            get { return GetBody("text/plain"); }
        }

        public string BodyHtml
        {
            get { return GetBody("text/html"); }
        }

        private string GetBody(string szType)
        {
            foreach (MimeEntity entity in MimeEntities)
            {
                if (!entity.IsAttachment && string.Equals(entity.ContentTypeString, szType, StringComparison.OrdinalIgnoreCase))
                {
                    return entity.DataText;
                }
            }
            return null;
        }

        public static Mime Parse(string fileName)
        {
            MimeMessage message = MimeMessage.Load(fileName);
            Mime mime = new Mime();
            MimeEntity main = mime.m_MainEntity;
            main.From = ReadList(message, HeaderId.From, message.From);
            main.To = ReadList(message, HeaderId.To, message.To);
            main.Cc = ReadList(message, HeaderId.Cc, message.Cc);
            main.Bcc = ReadList(message, HeaderId.Bcc, message.Bcc);
            main.Subject = message.Subject;
            if (message.Headers.Contains(HeaderId.Date))
            {
                main.Date = message.Date.LocalDateTime;
            }
            if (message.Body != null)
            {
                main.ReadBody(message.Body);
            }
            return mime;
        }

        private static AddressList ReadList(MimeMessage message, HeaderId id, InternetAddressList list)
        {
            if (!message.Headers.Contains(id))
            {
                return null;
            }
            AddressList result = new AddressList();
            foreach (MimeKit.MailboxAddress address in list.Mailboxes)
            {
                result.Add(new MailboxAddress(address.Name, address.Address));
            }
            return result;
        }

        public void ToFile(string fileName)
        {
            MimeMessage message = new MimeMessage();
            WriteList(message.From, m_MainEntity.From);
            WriteList(message.To, m_MainEntity.To);
            WriteList(message.Cc, m_MainEntity.Cc);
            WriteList(message.Bcc, m_MainEntity.Bcc);
            if (m_MainEntity.Subject != null)
            {
                message.Subject = m_MainEntity.Subject;
            }
            if (m_MainEntity.Date != DateTime.MinValue)
            {
                message.Date = new DateTimeOffset(m_MainEntity.Date);
            }
            else
            {
                message.Headers.Remove(HeaderId.Date);
            }
            foreach (Header header in m_MainEntity.Header)
            {
                message.Headers.Add(header.Field, header.Value);
            }
            message.Body = m_MainEntity.ToMimeKit();
            message.WriteTo(fileName);
        }

        /// <summary>
        /// A mailbox whose address MimeKit cannot read (a Notes name such as "John Doe/Acme") is
        /// kept with its address as a quoted local part.
        /// </summary>
        private static void WriteList(InternetAddressList target, AddressList list)
        {
            if (list == null)
            {
                return;
            }
            foreach (MailboxAddress address in list)
            {
                try
                {
                    target.Add(new MimeKit.MailboxAddress(address.DisplayName, address.EmailAddress));
                }
                catch (ParseException)
                {
                    target.Add(new MimeKit.MailboxAddress(address.DisplayName, MimeUtils.Quote(address.EmailAddress)));
                }
            }
        }
    }

    public class MimeEntityCollection : List<MimeEntity>
    {
        public MimeEntity Add()
        {
            MimeEntity entity = new MimeEntity();
            Add(entity);
            return entity;
        }
    }

    public class MimeEntity
    {
        private MediaType_enum m_ContentType;
        private ContentTransferEncoding_enum? m_Encoding;
        private byte[] m_DataEncoded;
        private string m_Charset;

        public AddressList From { get; set; }
        public AddressList To { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }
        public string Subject { get; set; }
        public DateTime Date { get; set; } = DateTime.MinValue;
        public HeaderList Header { get; } = new HeaderList();
        public MimeEntityCollection ChildEntities { get; } = new MimeEntityCollection();
        public ContentDisposition_enum ContentDisposition { get; set; } = ContentDisposition_enum.NotSpecified;
        public string ContentDisposition_FileName { get; set; }
        public string ContentType_Name { get; set; }
        /// <summary>
        /// "type/sub-type", null when no content type was given.
        /// </summary>
        public string ContentTypeString { get; set; }
        /// <summary>
        /// The decoded content.
        /// </summary>
        public byte[] Data { get; set; }

        public MediaType_enum ContentType
        {
            get { return m_ContentType; }
            set
            {
                m_ContentType = value;
                string[] parts = value.ToString().ToLower().Split('_');
                ContentTypeString = parts[0] + "/" + string.Join("-", parts.Skip(1));
            }
        }

        public ContentTransferEncoding_enum ContentTransferEncoding
        {
            get { return m_Encoding ?? ContentTransferEncoding_enum.QuotedPrintable; }
            set { m_Encoding = value; }
        }

        public string DataText
        {
            get
            {
                if (Data == null)
                {
                    return null;
                }
                Encoding encoding = Encoding.UTF8;
                try
                {
                    if (!string.IsNullOrEmpty(m_Charset))
                    {
                        encoding = Encoding.GetEncoding(m_Charset);
                    }
                }
                catch (ArgumentException)
                {
                }
                return encoding.GetString(Data);
            }
            set
            {
                m_Charset = "utf-8";
                Data = value == null ? null : Encoding.UTF8.GetBytes(value);
            }
        }

        /// <summary>
        /// The content as it stands in the file: read from it, or encoded with the transfer encoding.
        /// </summary>
        public byte[] DataEncoded
        {
            get
            {
                if (m_DataEncoded != null || Data == null)
                {
                    return m_DataEncoded;
                }
                IMimeEncoder encoder = ContentTransferEncoding == ContentTransferEncoding_enum.Base64 ? (IMimeEncoder)new Base64Encoder() : new QuotedPrintableEncoder();
                byte[] output = new byte[encoder.EstimateOutputLength(Data.Length)];
                int length = encoder.Flush(Data, 0, Data.Length, output);
                return output.Take(length).ToArray();
            }
        }

        public void DataFromFile(string fileName)
        {
            Data = File.ReadAllBytes(fileName);
        }

        internal bool IsAttachment
        {
            get { return ChildEntities.Count == 0 && (ContentDisposition == ContentDisposition_enum.Attachment || !string.IsNullOrEmpty(ContentType_Name)); }
        }

        internal void AddTo(List<MimeEntity> list)
        {
            list.Add(this);
            foreach (MimeEntity child in ChildEntities)
            {
                child.AddTo(list);
            }
        }

        internal MimeKit.MimeEntity ToMimeKit()
        {
            string type = ContentTypeString;
            if (type == null && ChildEntities.Count == 0 && Data == null)
            {
                return null;
            }
            if (ChildEntities.Count > 0 || (type != null && type.StartsWith("multipart/")))
            {
                Multipart multipart = new Multipart(type == null ? "mixed" : type.Substring(10));
                foreach (MimeEntity child in ChildEntities)
                {
                    MimeKit.MimeEntity childPart = child.ToMimeKit();
                    if (childPart != null)
                    {
                        multipart.Add(childPart);
                    }
                }
                return multipart;
            }
            MimePart part = new MimePart(MimeKit.ContentType.Parse(type ?? "text/plain"));
            if (m_Charset != null && part.ContentType.MediaType == "text")
            {
                part.ContentType.Charset = m_Charset;
            }
            if (ContentType_Name != null)
            {
                part.ContentType.Name = ContentType_Name;
            }
            if (ContentDisposition == ContentDisposition_enum.Attachment || ContentDisposition == ContentDisposition_enum.Inline)
            {
                part.ContentDisposition = new MimeKit.ContentDisposition(ContentDisposition == ContentDisposition_enum.Attachment ? MimeKit.ContentDisposition.Attachment : MimeKit.ContentDisposition.Inline);
                part.ContentDisposition.FileName = ContentDisposition_FileName;
            }
            foreach (Header header in Header)
            {
                part.Headers.Add(header.Field, header.Value);
            }
            part.Content = new MimeContent(new MemoryStream(Data ?? new byte[0]));
            if (m_Encoding != null)
            {
                part.ContentTransferEncoding = m_Encoding == ContentTransferEncoding_enum.Base64 ? ContentEncoding.Base64 : ContentEncoding.QuotedPrintable;
            }
            else
            {
                part.Prepare(EncodingConstraint.SevenBit);
            }
            return part;
        }

        internal void ReadBody(MimeKit.MimeEntity body)
        {
            ContentTypeString = body.ContentType.MimeType.ToLower();
            ContentType_Name = body.ContentType.Name;
            m_Charset = body.ContentType.Charset;
            if (body.ContentDisposition != null)
            {
                ContentDisposition = body.ContentDisposition.IsAttachment ? ContentDisposition_enum.Attachment : ContentDisposition_enum.Inline;
                ContentDisposition_FileName = body.ContentDisposition.FileName;
            }
            if (body is Multipart)
            {
                foreach (MimeKit.MimeEntity child in (Multipart)body)
                {
                    ChildEntities.Add().ReadBody(child);
                }
            }
            else if (body is MimePart)
            {
                MimePart part = (MimePart)body;
                if (part.Content != null)
                {
                    using (MemoryStream decoded = new MemoryStream())
                    using (MemoryStream encoded = new MemoryStream())
                    {
                        part.Content.DecodeTo(decoded);
                        Data = decoded.ToArray();
                        part.Content.WriteTo(encoded);
                        m_DataEncoded = encoded.ToArray();
                    }
                }
            }
            else if (body is MessagePart && ((MessagePart)body).Message != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    ((MessagePart)body).Message.WriteTo(stream);
                    Data = stream.ToArray();
                }
            }
        }
    }
}
