// Stand-in for the EWS Managed API's items (Item, EmailMessage, Contact, Appointment, Task and their
// property types; not served, no Exchange here). Saving an item writes one file into the folder's
// directory (see Folder.cs), named by a new GUID: an EmailMessage with MimeContent is the .eml of its
// MIME bytes (the delivery-time property, 0x0E06, becomes the file's time, as Exchange takes it for
// the received time); any other item keeps the properties the caller set as key=value lines
// (ItemText below) in a .message, .contact, .appointment or .task file. Attachments are kept in the
// same lines, their bytes in base64.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum BodyType { HTML, Text }

    public enum MapiPropertyType { Integer, SystemTime }

    public enum FileAsMapping { SurnameCommaGivenName }

    public enum EmailAddressKey { EmailAddress1, EmailAddress2, EmailAddress3 }

    public enum PhysicalAddressKey { Home, Business, Other }

    public enum PhoneNumberKey
    {
        AssistantPhone, BusinessFax, BusinessPhone, BusinessPhone2, Callback, CarPhone, CompanyMainPhone, HomeFax, HomePhone,
        HomePhone2, Isdn, MobilePhone, OtherTelephone, Pager, PrimaryPhone, RadioPhone, Telex, TtyTddPhone
    }

    public sealed class MessageBody
    {
        public MessageBody(BodyType bodyType, string text) { BodyType = bodyType; Text = text; }
        public BodyType BodyType { get; set; }
        public string Text { get; set; }
        public static implicit operator MessageBody(string textBody) => new MessageBody(BodyType.HTML, textBody);
    }

    public sealed class MimeContent
    {
        public MimeContent(string characterSet, byte[] content) { CharacterSet = characterSet; Content = content; }
        public string CharacterSet { get; set; }
        public byte[] Content { get; set; }
    }

    public sealed class ExtendedPropertyDefinition
    {
        public ExtendedPropertyDefinition(int tag, MapiPropertyType mapiType) { Tag = tag; MapiType = mapiType; }
        public int Tag { get; }
        public MapiPropertyType MapiType { get; }
    }

    public sealed class AttachmentCollection
    {
        internal readonly List<KeyValuePair<string, byte[]>> Files = new List<KeyValuePair<string, byte[]>>();
        /// <summary>
        /// Only the name and bytes are queued here, for WriteTo to write as base64 lines, and
        /// nothing is returned, unlike the EWS Managed API, whose AddFileAttachment returns the new
        /// FileAttachment.
        /// </summary>
        public void AddFileAttachment(string name, byte[] content) => Files.Add(new KeyValuePair<string, byte[]>(name, content));
    }

    public sealed class EmailAddress
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public sealed class PhysicalAddressEntry
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string CountryOrRegion { get; set; }
        public string PostalCode { get; set; }
    }

    public class ItemDictionary<TKey, TValue>
    {
        internal readonly SortedDictionary<TKey, TValue> Entries = new SortedDictionary<TKey, TValue>();
        public TValue this[TKey key]
        {
            // A key that was never set gives null here, unlike the EWS Managed API's phone number,
            // email address and physical address dictionaries, whose indexers throw for a missing
            // key.
            get { TValue v; Entries.TryGetValue(key, out v); return v; }
            set { Entries[key] = value; }
        }
    }

    public sealed class PhoneNumberDictionary : ItemDictionary<PhoneNumberKey, string> { }

    public sealed class EmailAddressDictionary : ItemDictionary<EmailAddressKey, EmailAddress> { }

    public sealed class PhysicalAddressDictionary : ItemDictionary<PhysicalAddressKey, PhysicalAddressEntry> { }

    public abstract class Item
    {
        private readonly ExchangeService service;
        private readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);
        internal readonly SortedDictionary<int, object> Extended = new SortedDictionary<int, object>();

        protected Item(ExchangeService service, string itemClass) { this.service = service; ItemClass = itemClass; }

        public string ItemClass { get => Get(); set => Set(value); }
        public string Subject { get => Get(); set => Set(value); }
        public MessageBody Body { get; set; }
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        public void SetExtendedProperty(ExtendedPropertyDefinition extendedPropertyDefinition, object value) => Extended[extendedPropertyDefinition.Tag] = value;

        /// <summary>
        /// Nothing is read back once the file is written, so the item gets no id and a second call
        /// writes a second file under a new GUID, whereas the EWS Managed API fills in the item's
        /// Id from the CreateItem response.
        /// </summary>
        public void Save(FolderId parentFolderId)
        {
            string file = Path.Combine(parentFolderId.Resolve(service), Guid.NewGuid().ToString("N") + Extension);
            service.Trace("CreateItem", file);
            WriteTo(file);
        }

        internal abstract string Extension { get; }

        internal virtual void WriteTo(string file)
        {
            var all = new SortedDictionary<string, string>(values, StringComparer.Ordinal);
            if (Body != null)
            {
                all["Body"] = Body.Text;
                all["BodyType"] = Body.BodyType.ToString();
            }
            for (int n = 0; n < Attachments.Files.Count; n++)
            {
                all["Attachment" + n + ".Name"] = Attachments.Files[n].Key;
                all["Attachment" + n + ".Content"] = Convert.ToBase64String(Attachments.Files[n].Value ?? new byte[0]);
            }
            foreach (var p in Extended)
                all["ExtendedProperty.0x" + p.Key.ToString("X4")] = p.Value is DateTime date ? date.ToString("o") : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
            AddFields(all);
            File.WriteAllLines(file, ItemText.Write(all));
        }

        internal virtual void AddFields(IDictionary<string, string> all) { }

        internal string Get([CallerMemberName] string name = null) { string v; values.TryGetValue(name, out v); return v; }

        internal void Set(string value, [CallerMemberName] string name = null)
        {
            if (value == null) values.Remove(name); else values[name] = value;
        }

        internal DateTime? GetDate([CallerMemberName] string name = null)
        {
            string v = Get(name);
            return v == null ? (DateTime?)null : DateTime.Parse(v, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        internal void SetDate(DateTime? value, [CallerMemberName] string name = null) => Set(value?.ToString("o"), name);
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service) : base(service, "IPM.Note") { }

        public MimeContent MimeContent { get; set; }

        internal override string Extension => MimeContent != null ? ".eml" : ".message";

        internal override void WriteTo(string file)
        {
            // With MimeContent set, only the MIME bytes and the 0x0E06 time are kept, and the
            // Subject, Body, attachments and other extended properties set on the object are
            // dropped. The EWS Managed API sends those properties in the CreateItem request along
            // with the MIME content.
            if (MimeContent == null)
            {
                base.WriteTo(file);
                return;
            }
            File.WriteAllBytes(file, MimeContent.Content);
            if (Extended.TryGetValue(0x0E06, out object delivered) && delivered is DateTime time && time.Year > 1601)
                File.SetLastWriteTime(file, time);
        }
    }

    public class Contact : Item
    {
        public Contact(ExchangeService service) : base(service, "IPM.Contact") { }

        public string DisplayName { get => Get(); set => Set(value); }
        public string GivenName { get => Get(); set => Set(value); }
        public string MiddleName { get => Get(); set => Set(value); }
        public string Surname { get => Get(); set => Set(value); }
        public string Initials { get => Get(); set => Set(value); }
        public string NickName { get => Get(); set => Set(value); }
        public string CompanyName { get => Get(); set => Set(value); }
        public string Department { get => Get(); set => Set(value); }
        public string Manager { get => Get(); set => Set(value); }
        public string OfficeLocation { get => Get(); set => Set(value); }
        public string Profession { get => Get(); set => Set(value); }
        public string JobTitle { get => Get(); set => Set(value); }
        public string AssistantName { get => Get(); set => Set(value); }
        public string BusinessHomePage { get => Get(); set => Set(value); }
        public string SpouseName { get => Get(); set => Set(value); }
        public FileAsMapping FileAsMapping
        {
            get => (FileAsMapping)Enum.Parse(typeof(FileAsMapping), Get() ?? default(FileAsMapping).ToString());
            set => Set(value.ToString());
        }
        public PhoneNumberDictionary PhoneNumbers { get; } = new PhoneNumberDictionary();
        public EmailAddressDictionary EmailAddresses { get; } = new EmailAddressDictionary();
        public PhysicalAddressDictionary PhysicalAddresses { get; } = new PhysicalAddressDictionary();

        internal override string Extension => ".contact";

        internal override void AddFields(IDictionary<string, string> all)
        {
            foreach (var p in PhoneNumbers.Entries)
                all["PhoneNumbers." + p.Key] = p.Value;
            foreach (var e in EmailAddresses.Entries.Where(e => e.Value != null))
            {
                all["EmailAddresses." + e.Key + ".Name"] = e.Value.Name;
                all["EmailAddresses." + e.Key + ".Address"] = e.Value.Address;
            }
            foreach (var a in PhysicalAddresses.Entries.Where(a => a.Value != null))
            {
                string key = "PhysicalAddresses." + a.Key + ".";
                all[key + "Street"] = a.Value.Street;
                all[key + "City"] = a.Value.City;
                all[key + "State"] = a.Value.State;
                all[key + "CountryOrRegion"] = a.Value.CountryOrRegion;
                all[key + "PostalCode"] = a.Value.PostalCode;
            }
        }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) : base(service, "IPM.Appointment") { }

        public DateTime Start { get => GetDate() ?? default(DateTime); set => SetDate(value); }
        public DateTime End { get => GetDate() ?? default(DateTime); set => SetDate(value); }
        public string Location { get => Get(); set => Set(value); }

        internal override string Extension => ".appointment";
    }

    public class Task : Item
    {
        public Task(ExchangeService service) : base(service, "IPM.Task") { }

        public DateTime? StartDate { get => GetDate(); set => SetDate(value); }
        public DateTime? DueDate { get => GetDate(); set => SetDate(value); }

        internal override string Extension => ".task";
    }

    /// <summary>The key=value lines of the side files: one property a line, backslash, CR and LF escaped.</summary>
    internal static class ItemText
    {
        internal static IEnumerable<string> Write(IDictionary<string, string> values) =>
            values.Where(p => p.Value != null).Select(p => p.Key + "=" + p.Value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n"));

        internal static Dictionary<string, string> Read(IEnumerable<string> lines)
        {
            var values = new Dictionary<string, string>();
            foreach (string line in lines.Where(l => l.Contains("=")))
            {
                int eq = line.IndexOf('=');
                var sb = new System.Text.StringBuilder();
                for (int i = eq + 1; i < line.Length; i++)
                {
                    char c = line[i];
                    if (c == '\\' && i + 1 < line.Length)
                    {
                        c = line[++i];
                        c = c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                    }
                    sb.Append(c);
                }
                values[line.Substring(0, eq)] = sb.ToString();
            }
            return values;
        }
    }
}
