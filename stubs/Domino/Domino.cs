// Stand-in for the Lotus Notes / Domino COM API (namespace Domino; the Notes client is a host
// program, not a package): only the types and members braroNix calls.
// A "database file" (.nsf) here begins with "NSF" + 0x1A (the mark the program's folder scan looks
// for) and then holds a DXL export read with System.Xml.Linq:
//   <database title='...'> with <document form='Memo'> children, each with
//   <noteinfo noteid='8fa' unid='...'> and <item name='...'> values: <text>, <textlist>, <number>,
//   <numberlist>, <datetime>, <datetimelist> (DXL form 20240312T091500,00+01), <richtext> (<par>
//   paragraphs, <attachmentref name='...'/>), and $FILE items holding
//   <object><file name='...'><filedata>base64</filedata></file></object>.
// Views and folders: a <folder name='...'> element lists the documents it holds as
//   <noteref noteid='...'/> children (a Notes folder is a list of note ids); a <view name='...'>
//   shows every document whose Form is named in its forms='Person;...' attribute, or all documents
//   when it has none. Nested folders are named with a backslash ("Projects\2024"), as in Notes.
//   Entries come in file order.
// MIME bodies: an item whose value is <mime>raw RFC 822 entity text</mime> (usually in CDATA) is a
//   MIME item, parsed with MimeKit; GetMIMEEntity returns it only while session.ConvertMime is false
//   (as Notes, which otherwise shows MIME as rich text). ContentAsText is the decoded text.
// Item names match without regard to case, as in Notes.
// Changes (CreateDocument, CopyItem, Save, Remove) live in memory; the file is never written.
// GetDatabase with a server name opens the same path; a missing file gives null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Domino
{
    public enum RT_ELEM { RTELEM_TYPE_FILEATTACHMENT }

    public enum MIME_ENCODING { ENC_NONE, ENC_QUOTED_PRINTABLE, ENC_BASE64, ENC_IDENTITY_7BIT, ENC_IDENTITY_8BIT, ENC_IDENTITY_BINARY }

    public interface ISession
    {
        void Initialize(string password);
        bool ConvertMime { get; set; }
        NotesDXLExporter CreateDXLExporter();
    }

    public interface IDXLExporter
    {
        bool ConvertNotesbitmapsToGIF { get; set; }
    }

    public class NotesSession : ISession
    {
        public bool ConvertMime { get; set; } = true;

        // No Notes ID to unlock here: the password is not needed.
        public void Initialize(string password)
        {
        }

        public NotesDXLExporter CreateDXLExporter()
        {
            return new NotesDXLExporter();
        }

        public NotesDatabase GetDatabase(string server, string dbfile, bool createOnFail)
        {
            if (!File.Exists(dbfile))
            {
                return null;
            }
            string text = File.ReadAllText(dbfile);
            return new NotesDatabase(this, XDocument.Parse(text.Substring(text.IndexOf('<'))).Root);
        }
    }

    public class NotesSessionClass : NotesSession
    {
    }

    public class NotesDatabase
    {
        internal readonly NotesSession Session;
        internal readonly XNamespace Ns;
        internal readonly List<NotesDocument> Documents = new List<NotesDocument>();
        private readonly List<NotesView> views = new List<NotesView>();
        private int nextNoteId = 0x10000;

        internal NotesDatabase(NotesSession session, XElement root)
        {
            Session = session;
            Ns = root.Name.Namespace;
            foreach (XElement e in root.Elements())
            {
                if (e.Name.LocalName == "document")
                    Documents.Add(new NotesDocument(this, e));
                else if (e.Name.LocalName == "view" || e.Name.LocalName == "folder")
                    views.Add(new NotesView(this, e));
            }
        }

        public bool FolderReferencesEnabled { get; set; }

        // An array of NotesView, as the COM API hands it.
        public object Views
        {
            get { return views.ToArray<object>(); }
        }

        public NotesView GetView(string name)
        {
            return views.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public NotesDocument CreateDocument()
        {
            XElement e = new XElement(Ns + "document",
                new XElement(Ns + "noteinfo", new XAttribute("noteid", (nextNoteId += 4).ToString("x")), new XAttribute("unid", Guid.NewGuid().ToString("N").ToUpperInvariant())));
            return new NotesDocument(this, e);
        }
    }

    public class NotesView
    {
        private readonly NotesDatabase db;
        private readonly XElement xml;

        internal NotesView(NotesDatabase db, XElement xml)
        {
            this.db = db;
            this.xml = xml;
        }

        public string Name
        {
            get { return (string)xml.Attribute("name") ?? ""; }
        }

        public bool IsFolder
        {
            get { return xml.Name.LocalName == "folder"; }
        }

        public int EntryCount
        {
            get { return Members().Count; }
        }

        public NotesViewEntryCollection AllEntries
        {
            get { return new NotesViewEntryCollection(Members()); }
        }

        private List<NotesDocument> Members()
        {
            if (IsFolder)
            {
                return xml.Elements().Where(e => e.Name.LocalName == "noteref")
                    .Select(e => db.Documents.FirstOrDefault(d => string.Equals(d.NoteID, (string)e.Attribute("noteid"), StringComparison.OrdinalIgnoreCase)))
                    .Where(d => d != null).ToList();
            }
            string forms = (string)xml.Attribute("forms");
            if (string.IsNullOrEmpty(forms))
                return db.Documents.ToList();
            string[] names = forms.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
            return db.Documents.Where(d => names.Contains(d.Form, StringComparer.OrdinalIgnoreCase)).ToList();
        }
    }

    public class NotesViewEntryCollection
    {
        private readonly List<NotesDocument> docs;

        internal NotesViewEntryCollection(List<NotesDocument> docs)
        {
            this.docs = docs;
        }

        public int Count
        {
            get { return docs.Count; }
        }

        // Counts from 1, as Notes; outside the range gives null.
        public NotesViewEntry GetNthEntry(int n)
        {
            return n >= 1 && n <= docs.Count ? new NotesViewEntry(docs[n - 1]) : null;
        }
    }

    public class NotesViewEntry
    {
        internal NotesViewEntry(NotesDocument doc)
        {
            Document = doc;
        }

        public NotesDocument Document { get; }
    }

    public class NotesDocument
    {
        internal readonly NotesDatabase Db;
        internal readonly XElement Xml;
        private readonly List<NotesItem> items = new List<NotesItem>();

        internal NotesDocument(NotesDatabase db, XElement xml)
        {
            Db = db;
            Xml = xml;
            foreach (XElement e in xml.Elements().Where(e => e.Name.LocalName == "item"))
                items.Add(NotesItem.Create(this, e));
        }

        internal string NoteID
        {
            get { return (string)Xml.Elements().FirstOrDefault(e => e.Name.LocalName == "noteinfo")?.Attribute("noteid") ?? ""; }
        }

        internal string Form
        {
            get { return (string)Xml.Attribute("form") ?? (GetFirstItem("Form")?.Text ?? ""); }
        }

        // An array of NotesItem, as the COM API hands it.
        public object[] Items
        {
            get { return items.ToArray<object>(); }
        }

        public bool HasEmbedded
        {
            get { return items.Any(i => i.FileElement != null); }
        }

        public NotesItem GetFirstItem(string name)
        {
            return items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        // An array of the item's values; a missing item gives one empty string, as Notes.
        public object GetItemValue(string name)
        {
            NotesItem item = GetFirstItem(name);
            return item == null ? new object[] { "" } : item.ValueList.ToArray();
        }

        // The values of every Received item.
        public object GetReceivedItemText()
        {
            return items.Where(i => string.Equals(i.Name, "Received", StringComparison.OrdinalIgnoreCase)).SelectMany(i => i.ValueList).ToArray();
        }

        public NotesMIMEEntity GetMIMEEntity(string itemName)
        {
            return GetFirstItem(itemName)?.GetMIMEEntity();
        }

        public NotesEmbeddedObject GetAttachment(string fileName)
        {
            NotesItem item = items.FirstOrDefault(i => i.FileElement != null && string.Equals((string)i.FileElement.Attribute("name"), fileName, StringComparison.OrdinalIgnoreCase));
            return item == null ? null : new NotesEmbeddedObject(item.FileElement);
        }

        public NotesItem CopyItem(NotesItem item, string newName)
        {
            XElement e = new XElement(item.Xml);
            e.SetAttributeValue("name", string.IsNullOrEmpty(newName) ? item.Name : newName);
            Xml.Add(e);
            NotesItem copy = NotesItem.Create(this, e);
            items.Add(copy);
            return copy;
        }

        public void CopyAllItems(NotesDocument target, bool replace)
        {
            foreach (NotesItem item in items)
            {
                if (replace)
                {
                    foreach (NotesItem old in target.items.Where(i => string.Equals(i.Name, item.Name, StringComparison.OrdinalIgnoreCase)).ToList())
                    {
                        old.Xml.Remove();
                        target.items.Remove(old);
                    }
                }
                target.CopyItem(item, item.Name);
            }
        }

        // No form designs are held here, so there is nothing to compute and nothing fails.
        public bool ComputeWithForm(bool doDataTypes, bool raiseError)
        {
            return true;
        }

        public bool Save(bool force, bool createResponse, bool markRead)
        {
            if (!Db.Documents.Contains(this))
                Db.Documents.Add(this);
            return true;
        }

        public bool Remove(bool force)
        {
            Db.Documents.Remove(this);
            return true;
        }
    }

    public class NotesItem
    {
        internal readonly NotesDocument Doc;
        internal readonly XElement Xml;

        internal NotesItem(NotesDocument doc, XElement xml)
        {
            Doc = doc;
            Xml = xml;
        }

        internal static NotesItem Create(NotesDocument doc, XElement xml)
        {
            return xml.Elements().Any(e => e.Name.LocalName == "richtext") ? new NotesRichTextItem(doc, xml) : new NotesItem(doc, xml);
        }

        public string Name
        {
            get { return (string)Xml.Attribute("name") ?? ""; }
        }

        internal XElement FileElement
        {
            get { return Xml.Descendants().FirstOrDefault(e => e.Name.LocalName == "file"); }
        }

        private XElement ValueElement
        {
            get { return Xml.Elements().FirstOrDefault(); }
        }

        internal List<object> ValueList
        {
            get
            {
                XElement v = ValueElement;
                if (FileElement != null)
                    return new List<object> { (string)FileElement.Attribute("name") ?? "" };
                if (v == null)
                    return new List<object> { "" };
                switch (v.Name.LocalName)
                {
                    case "textlist":
                    case "numberlist":
                    case "datetimelist":
                        return v.Elements().Select(ParseValue).ToList();
                    case "richtext":
                        return new List<object> { RichText(v) };
                    case "mime":
                        return new List<object> { MimeRoot(v).PlainText() };
                    default:
                        return new List<object> { ParseValue(v) };
                }
            }
        }

        // Several values are joined with ";", as Notes shows them.
        public string Text
        {
            get { return string.Join(";", ValueList.Select(o => Convert.ToString(o))); }
        }

        // An array of values; for rich text the plain text as one string.
        public dynamic Values
        {
            get { return this is NotesRichTextItem ? (object)RichText(ValueElement) : ValueList.ToArray(); }
        }

        public NotesMIMEEntity GetMIMEEntity()
        {
            XElement v = ValueElement;
            return v == null || v.Name.LocalName != "mime" || Doc.Db.Session.ConvertMime ? null : MimeRoot(v);
        }

        private static NotesMIMEEntity MimeRoot(XElement mime)
        {
            return new NotesMIMEEntity(MimeKit.MimeEntity.Load(new MemoryStream(Encoding.UTF8.GetBytes(mime.Value.TrimStart()))), null);
        }

        internal static string RichText(XElement rt)
        {
            List<XElement> pars = rt.Descendants().Where(e => e.Name.LocalName == "par").ToList();
            return pars.Count == 0 ? rt.Value : string.Join("\r\n", pars.Select(p => p.Value));
        }

        private static object ParseValue(XElement e)
        {
            switch (e.Name.LocalName)
            {
                case "number":
                    return double.Parse(e.Value.Trim(), CultureInfo.InvariantCulture);
                case "datetime":
                    return ParseDateTime(e.Value.Trim());
                default:
                    return e.Value;
            }
        }

        // DXL date-times: 20240312T091500,00+01 (date, time and zone each optional), given in local time.
        private static object ParseDateTime(string s)
        {
            Match m = Regex.Match(s, @"^(\d{8})?(?:T(\d{6})(?:,(\d{1,2}))?)?(Z|[+-]\d{2}(?::?\d{2})?)?$");
            if (!m.Success)
                return s;
            DateTime date = m.Groups[1].Success ? DateTime.ParseExact(m.Groups[1].Value, "yyyyMMdd", CultureInfo.InvariantCulture) : DateTime.MinValue;
            if (m.Groups[2].Success)
                date = date.Add(TimeSpan.ParseExact(m.Groups[2].Value, "hhmmss", CultureInfo.InvariantCulture));
            if (m.Groups[3].Success)
                date = date.AddMilliseconds(int.Parse(m.Groups[3].Value.PadRight(2, '0')) * 10);
            if (!m.Groups[4].Success || !m.Groups[1].Success || !m.Groups[2].Success)
                return date;
            string z = m.Groups[4].Value.Replace(":", "");
            TimeSpan offset = z == "Z" ? TimeSpan.Zero : new TimeSpan(int.Parse(z.Substring(1, 2)), z.Length > 3 ? int.Parse(z.Substring(3, 2)) : 0, 0);
            return new DateTimeOffset(date, z.StartsWith("-") ? -offset : offset).LocalDateTime;
        }
    }

    public class NotesRichTextItem : NotesItem
    {
        internal NotesRichTextItem(NotesDocument doc, XElement xml) : base(doc, xml)
        {
        }

        public NotesRichTextNavigator CreateNavigator()
        {
            return new NotesRichTextNavigator(this);
        }
    }

    public class NotesRichTextNavigator
    {
        private readonly NotesRichTextItem item;

        internal NotesRichTextNavigator(NotesRichTextItem item)
        {
            this.item = item;
        }

        // A file attachment in rich text is an <attachmentref> element.
        public bool FindFirstElement(RT_ELEM type)
        {
            return item.Xml.Descendants().Any(e => e.Name.LocalName == "attachmentref");
        }
    }

    public class NotesEmbeddedObject
    {
        private readonly XElement file;

        internal NotesEmbeddedObject(XElement file)
        {
            this.file = file;
        }

        public void ExtractFile(string path)
        {
            XElement data = file.Elements().FirstOrDefault(e => e.Name.LocalName == "filedata");
            File.WriteAllBytes(path, Convert.FromBase64String(Regex.Replace(data?.Value ?? "", @"\s", "")));
        }
    }

    public class NotesMIMEEntity
    {
        private readonly MimeKit.MimeEntity entity;
        private readonly NotesMIMEEntity parent;

        internal NotesMIMEEntity(MimeKit.MimeEntity entity, NotesMIMEEntity parent)
        {
            this.entity = entity;
            this.parent = parent;
        }

        public string ContentType
        {
            get { return entity.ContentType.MediaType; }
        }

        public string ContentSubType
        {
            get { return entity.ContentType.MediaSubtype; }
        }

        public MIME_ENCODING Encoding
        {
            get
            {
                switch ((entity as MimeKit.MimePart)?.ContentTransferEncoding ?? MimeKit.ContentEncoding.Default)
                {
                    case MimeKit.ContentEncoding.QuotedPrintable: return MIME_ENCODING.ENC_QUOTED_PRINTABLE;
                    case MimeKit.ContentEncoding.Base64: return MIME_ENCODING.ENC_BASE64;
                    case MimeKit.ContentEncoding.SevenBit: return MIME_ENCODING.ENC_IDENTITY_7BIT;
                    case MimeKit.ContentEncoding.EightBit: return MIME_ENCODING.ENC_IDENTITY_8BIT;
                    case MimeKit.ContentEncoding.Binary: return MIME_ENCODING.ENC_IDENTITY_BINARY;
                    default: return MIME_ENCODING.ENC_NONE;
                }
            }
        }

        // The decoded content: a text part's text, other parts' bytes read as UTF-8, a multipart's preamble.
        public string ContentAsText
        {
            get
            {
                if (entity is MimeKit.TextPart text)
                    return text.Text;
                if (entity is MimeKit.MimePart part && part.Content != null)
                {
                    MemoryStream ms = new MemoryStream();
                    part.Content.DecodeTo(ms);
                    return System.Text.Encoding.UTF8.GetString(ms.ToArray());
                }
                return (entity as MimeKit.Multipart)?.Preamble ?? "";
            }
        }

        public NotesMIMEEntity GetFirstChildEntity()
        {
            MimeKit.Multipart multi = entity as MimeKit.Multipart;
            return multi != null && multi.Count > 0 ? new NotesMIMEEntity(multi[0], this) : null;
        }

        public NotesMIMEEntity GetNextSibling()
        {
            MimeKit.Multipart multi = parent?.entity as MimeKit.Multipart;
            int i = multi == null ? -1 : multi.IndexOf(entity);
            return i >= 0 && i + 1 < multi.Count ? new NotesMIMEEntity(multi[i + 1], parent) : null;
        }

        public NotesMIMEEntity GetParentEntity()
        {
            return parent;
        }

        // The text Notes shows for a MIME item: its first text/plain part, else its first text part.
        internal string PlainText()
        {
            List<MimeKit.TextPart> parts = Flatten(entity).OfType<MimeKit.TextPart>().ToList();
            MimeKit.TextPart plain = parts.FirstOrDefault(p => p.IsPlain) ?? parts.FirstOrDefault();
            return plain?.Text ?? "";
        }

        private static IEnumerable<MimeKit.MimeEntity> Flatten(MimeKit.MimeEntity e)
        {
            return e is MimeKit.Multipart m ? m.SelectMany(Flatten) : new[] { e };
        }
    }

    public class NotesDXLExporter : IDXLExporter
    {
        // Kept as set: the notes here hold no Notes bitmaps to convert.
        public bool ConvertNotesbitmapsToGIF { get; set; }

        // The note as a DXL document: declaration, DOCTYPE, then <document> with its noteinfo and
        // items, each child on its own line.
        public string Export(NotesDocument doc)
        {
            XElement root = new XElement(doc.Xml);
            if (root.Attribute("form") == null && doc.Form != "")
                root.SetAttributeValue("form", doc.Form);
            root.SetAttributeValue("version", "9.0");
            foreach (XElement child in root.Elements().ToList())
                child.AddBeforeSelf(new XText("\n"));
            root.Add(new XText("\n"));
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version='1.0' encoding='utf-8'?>\n<!DOCTYPE document SYSTEM 'xmlschemas/domino_9_0_1.dtd'>\n");
            sb.Append(root.ToString(SaveOptions.DisableFormatting)).Append("\n");
            return sb.ToString();
        }
    }
}
