// Stand-in for Aspose.Email's MAPI items MapiContact, MapiCalendar, MapiTask and MapiNote (paid
// library, not served). As .msg they are written by MsgKit's Contact, Appointment and Task and read
// back by MsgReader (through MapiMessage.FromFile); a contact saves as vCard 3.0 text, an appointment
// as iCalendar (RFC 5545) text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MsgKit;
using MsgStorage = MsgReader.Outlook.Storage;

namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat { Msg, Ics }
}

namespace Aspose.Email.Mapi
{
    using Aspose.Email.Calendar;

    public enum ContactSaveFormat { Msg, VCard }
    public enum TaskSaveFormat { Msg }

    public abstract class MapiMessageItemBase : IMapiMessageItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public MapiAttachmentCollection Attachments { get; internal set; } = new MapiAttachmentCollection();

        internal void SaveMsg(string fileName, MapiRecipientCollection recipients)
        {
            var m = new MapiMessage { Subject = Subject, Body = Body, Attachments = Attachments, Item = this };
            if (recipients != null) m.Recipients = recipients;
            m.Save(fileName);
        }
    }

    // ---- contact ----
    public class MapiContactNamePropertySet
    {
        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string Initials { get; set; }
        public string Nickname { get; set; }
    }

    public class MapiContactProfessionalPropertySet
    {
        public string CompanyName { get; set; }
        public string Title { get; set; }
        public string DepartmentName { get; set; }
        public string ManagerName { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string Assistant { get; set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public string PersonalHomePage { get; set; }
        public string BusinessHomePage { get; set; }
        public string SpouseName { get; set; }
        public string[] Children { get; set; }
    }

    public class MapiContactTelephonePropertySet
    {
        public string AssistantTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string IsdnNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string PagerTelephoneNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string RadioTelephoneNumber { get; set; }
        public string TelexNumber { get; set; }
        public string TtyTddPhoneNumber { get; set; }
    }

    public class MapiContactElectronicAddress
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public string FaxNumber { get; set; }
    }

    public class MapiContactElectronicAddressPropertySet
    {
        public MapiContactElectronicAddress Email1 { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email2 { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email3 { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress BusinessFax { get; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress HomeFax { get; } = new MapiContactElectronicAddress();
    }

    public class MapiContactPhysicalAddress
    {
        public string Address { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string PostOfficeBox { get; set; }
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress HomeAddress { get; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress WorkAddress { get; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress OtherAddress { get; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactEventPropertySet
    {
        public DateTime Birthday { get; set; }
        public DateTime WeddingAnniversary { get; set; }
    }

    public class MapiContact : MapiMessageItemBase
    {
        public MapiContactNamePropertySet NameInfo { get; } = new MapiContactNamePropertySet();
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; } = new MapiContactProfessionalPropertySet();
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; } = new MapiContactPersonalInfoPropertySet();
        public MapiContactTelephonePropertySet Telephones { get; } = new MapiContactTelephonePropertySet();
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; } = new MapiContactElectronicAddressPropertySet();
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; } = new MapiContactPhysicalAddressPropertySet();
        public MapiContactEventPropertySet Events { get; } = new MapiContactEventPropertySet();

        string FullName()
        {
            var n = NameInfo;
            if (!string.IsNullOrEmpty(n.DisplayName)) return n.DisplayName;
            string s = string.Join(" ", new[] { n.GivenName, n.MiddleName, n.Surname }.Where(x => !string.IsNullOrEmpty(x)));
            return s != "" ? s : Subject ?? ElectronicAddresses.Email1.DisplayName ?? "";
        }

        public void Save(string fileName, ContactSaveFormat format)
        {
            if (format == ContactSaveFormat.Msg) SaveMsg(fileName, null);
            else File.WriteAllText(fileName, ToVCard(), new UTF8Encoding(false));
        }

        internal Contact ToMsg(Sender sender, string subject)
        {
            var c = new Contact(sender, subject ?? FullName())
            {
                CompanyMain = new ContactCompanyMain(), Assistant = new ContactAssistant(), Business = new ContactBusiness(),
                Home = new ContactHome(), Work = new ContactWork(), Other = new ContactOther()
            };
            var n = NameInfo; var p = ProfessionalInfo; var t = Telephones; var e = ElectronicAddresses; var a = PhysicalAddresses;
            c.GivenName = n.GivenName; c.MiddleName = n.MiddleName; c.SurName = n.Surname; c.Initials = n.Initials; c.NickName = n.Nickname;
            c.CompanyMain.Name = p.CompanyName; c.Title = p.Title; c.DepartmentName = p.DepartmentName; c.ManagerName = p.ManagerName;
            c.OfficeLocation = p.OfficeLocation; c.Profession = p.Profession; c.Assistant.Name = p.Assistant;
            c.PersonalHomePage = PersonalInfo.PersonalHomePage; c.Business.HomePage = PersonalInfo.BusinessHomePage;
            c.SpouseName = PersonalInfo.SpouseName;
            if (PersonalInfo.Children != null) c.ChildrensNames = PersonalInfo.Children.ToList();
            c.Assistant.TelephoneNumber = t.AssistantTelephoneNumber; c.Business.TelephoneNumber = t.BusinessTelephoneNumber;
            c.OfficeTelephoneNumber = t.Business2TelephoneNumber;
            c.CallBackTelePhoneNumber = t.CallbackTelephoneNumber; c.CarTelePhoneNumber = t.CarTelephoneNumber;
            c.CompanyMain.TelephoneNumber = t.CompanyMainTelephoneNumber; c.Home.TelephoneNumber = t.HomeTelephoneNumber;
            c.Home.TelephoneNumber2 = t.Home2TelephoneNumber; c.ISDNNumber = t.IsdnNumber; c.MobileTelephoneNumber = t.MobileTelephoneNumber;
            c.Other.TelephoneNumber = t.OtherTelephoneNumber; c.PagerTelephoneNumber = t.PagerTelephoneNumber;
            c.PrimaryTelephoneNumber = t.PrimaryTelephoneNumber; c.RadioTelephoneNumber = t.RadioTelephoneNumber;
            c.TelexNumber = t.TelexNumber; c.TTYTDDPhoneNumber = t.TtyTddPhoneNumber;
            if (!string.IsNullOrEmpty(e.Email1.EmailAddress)) c.Email1 = new Address(e.Email1.EmailAddress, e.Email1.DisplayName ?? "");
            if (!string.IsNullOrEmpty(e.Email2.EmailAddress)) c.Email2 = new Address(e.Email2.EmailAddress, e.Email2.DisplayName ?? "");
            if (!string.IsNullOrEmpty(e.Email3.EmailAddress)) c.Email3 = new Address(e.Email3.EmailAddress, e.Email3.DisplayName ?? "");
            c.Business.FaxNumber = e.BusinessFax.FaxNumber; c.Home.FaxNumber = e.HomeFax.FaxNumber;
            c.Home.Address = a.HomeAddress.Address; c.Home.Street = a.HomeAddress.Street; c.Home.City = a.HomeAddress.City;
            c.Home.State = a.HomeAddress.StateOrProvince; c.Home.PostalCode = a.HomeAddress.PostalCode; c.Home.Country = a.HomeAddress.Country;
            c.Work.Address = a.WorkAddress.Address; c.Work.PostOfficeBox = a.WorkAddress.PostOfficeBox; c.Work.CountryCode = a.WorkAddress.CountryCode;
            c.Business.Street = a.WorkAddress.Street; c.Business.City = a.WorkAddress.City; c.Business.State = a.WorkAddress.StateOrProvince;
            c.Business.PostalCode = a.WorkAddress.PostalCode; c.Business.Country = a.WorkAddress.Country;
            c.Other.Address = a.OtherAddress.Address; c.Other.Street = a.OtherAddress.Street; c.Other.City = a.OtherAddress.City;
            c.Other.State = a.OtherAddress.StateOrProvince; c.Other.PostalCode = a.OtherAddress.PostalCode; c.Other.Country = a.OtherAddress.Country;
            if (Events.Birthday != default(DateTime)) c.BirthDay = Events.Birthday;
            if (Events.WeddingAnniversary != default(DateTime)) c.WeddingAnniversary = Events.WeddingAnniversary;
            return c;
        }

        internal static MapiContact Read(MsgStorage.Message s)
        {
            var k = s.Contact; var c = new MapiContact();
            string TextProperty(string id) => s.GetMapiProperty(id) as string;
            var n = c.NameInfo; var p = c.ProfessionalInfo; var t = c.Telephones; var e = c.ElectronicAddresses; var a = c.PhysicalAddresses;
            n.DisplayName = k.DisplayName; n.GivenName = k.GivenName; n.MiddleName = k.MiddleName; n.Surname = k.SurName;
            n.Initials = k.Initials; n.Nickname = TextProperty("3A4F");
            p.CompanyName = k.Company; p.Title = k.Function; p.DepartmentName = k.Department; p.ManagerName = TextProperty("3A4E");
            p.OfficeLocation = TextProperty("3A19"); p.Profession = k.Profession; p.Assistant = k.AssistantName;
            c.PersonalInfo.PersonalHomePage = TextProperty("3A50"); c.PersonalInfo.BusinessHomePage = k.BusinessHomePage;
            c.PersonalInfo.SpouseName = k.SpouseName;
            if (s.GetMapiProperty("3A58") is IEnumerable<string> kids) c.PersonalInfo.Children = kids.ToArray();
            t.AssistantTelephoneNumber = k.AssistantTelephoneNumber; t.BusinessTelephoneNumber = k.BusinessTelephoneNumber;
            t.Business2TelephoneNumber = k.BusinessTelephoneNumber2; t.CallbackTelephoneNumber = k.CallbackTelephoneNumber;
            t.CarTelephoneNumber = k.CarTelephoneNumber; t.CompanyMainTelephoneNumber = k.CompanyMainTelephoneNumber;
            t.HomeTelephoneNumber = k.HomeTelephoneNumber; t.Home2TelephoneNumber = k.HomeTelephoneNumber2; t.IsdnNumber = k.ISDNNumber;
            t.MobileTelephoneNumber = k.CellularTelephoneNumber; t.OtherTelephoneNumber = k.OtherTelephoneNumber;
            t.PagerTelephoneNumber = k.BeeperTelephoneNumber; t.PrimaryTelephoneNumber = k.PrimaryTelephoneNumber;
            t.RadioTelephoneNumber = k.RadioTelephoneNumber; t.TelexNumber = k.TelexNumber; t.TtyTddPhoneNumber = k.TextTelephone;
            e.Email1.EmailAddress = k.Email1EmailAddress; e.Email1.DisplayName = k.Email1DisplayName;
            e.Email2.EmailAddress = k.Email2EmailAddress; e.Email2.DisplayName = k.Email2DisplayName;
            e.Email3.EmailAddress = k.Email3EmailAddress; e.Email3.DisplayName = k.Email3DisplayName;
            e.BusinessFax.FaxNumber = k.BusinessFaxNumber; e.HomeFax.FaxNumber = k.HomeFaxNumber;
            Addr(a.HomeAddress, k.HomeAddress, k.HomeAddressStreet, k.HomeAddressCity, k.HomeAddressState, k.HomeAddressPostalCode, k.HomeAddressCountry);
            Addr(a.WorkAddress, k.WorkAddress, k.BusinessAddressStreet, k.BusinessAddressCity, k.BusinessAddressState, k.BusinessAddressPostalCode, k.BusinessAddressCountry);
            Addr(a.OtherAddress, k.OtherAddress, k.OtherAddressStreet, k.OtherAddressCity, k.OtherAddressState, k.OtherAddressPostalCode, k.OtherAddressCountry);
            a.WorkAddress.PostOfficeBox = TextProperty("3A2B");
            if (k.Birthday.HasValue) c.Events.Birthday = k.Birthday.Value.DateTime;
            if (k.WeddingAnniversary.HasValue) c.Events.WeddingAnniversary = k.WeddingAnniversary.Value.DateTime;
            return c;
        }

        static void Addr(MapiContactPhysicalAddress a, string full, string street, string city, string state, string code, string country)
        {
            a.Address = full; a.Street = street; a.City = city; a.StateOrProvince = state; a.PostalCode = code; a.Country = country;
        }

        // vCard 3.0 (RFC 2426).
        internal string ToVCard()
        {
            var sb = new StringBuilder();
            void Property(string name, params string[] v) { if (v.Any(x => !string.IsNullOrEmpty(x))) sb.Append(Ical.Fold(name + ":" + string.Join(";", v.Select(Ical.Esc)))); }
            var n = NameInfo; var t = Telephones; var a = PhysicalAddresses; var e = ElectronicAddresses;
            sb.Append("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            sb.Append(Ical.Fold("N:" + string.Join(";", new[] { n.Surname, n.GivenName, n.MiddleName, "", "" }.Select(Ical.Esc))));
            sb.Append(Ical.Fold("FN:" + Ical.Esc(FullName())));
            Property("NICKNAME", n.Nickname);
            Property("ORG", ProfessionalInfo.CompanyName, ProfessionalInfo.DepartmentName);
            Property("TITLE", ProfessionalInfo.Title); Property("ROLE", ProfessionalInfo.Profession);
            foreach (var m in new[] { e.Email1, e.Email2, e.Email3 }) Property("EMAIL;TYPE=INTERNET", m.EmailAddress);
            Property("TEL;TYPE=WORK,VOICE", t.BusinessTelephoneNumber); Property("TEL;TYPE=WORK,VOICE", t.Business2TelephoneNumber);
            Property("TEL;TYPE=HOME,VOICE", t.HomeTelephoneNumber); Property("TEL;TYPE=HOME,VOICE", t.Home2TelephoneNumber);
            Property("TEL;TYPE=CELL", t.MobileTelephoneNumber); Property("TEL;TYPE=CAR", t.CarTelephoneNumber); Property("TEL;TYPE=PAGER", t.PagerTelephoneNumber);
            Property("TEL;TYPE=ISDN", t.IsdnNumber); Property("TEL;TYPE=PREF", t.PrimaryTelephoneNumber); Property("TEL;TYPE=VOICE", t.OtherTelephoneNumber);
            Property("TEL;TYPE=VOICE", t.CompanyMainTelephoneNumber); Property("TEL;TYPE=VOICE", t.AssistantTelephoneNumber); Property("TEL;TYPE=VOICE", t.CallbackTelephoneNumber);
            Property("TEL;TYPE=VOICE", t.RadioTelephoneNumber); Property("TEL;TYPE=VOICE", t.TtyTddPhoneNumber); Property("TEL;TYPE=VOICE", t.TelexNumber);
            Property("TEL;TYPE=WORK,FAX", e.BusinessFax.FaxNumber); Property("TEL;TYPE=HOME,FAX", e.HomeFax.FaxNumber);
            foreach (var (type, ad) in new[] { ("HOME", a.HomeAddress), ("WORK", a.WorkAddress), ("POSTAL", a.OtherAddress) })
            {
                Property("ADR;TYPE=" + type, ad.PostOfficeBox, "", ad.Street, ad.City, ad.StateOrProvince, ad.PostalCode, ad.Country);
                Property("LABEL;TYPE=" + type, ad.Address);
            }
            Property("URL", PersonalInfo.PersonalHomePage); Property("URL;TYPE=WORK", PersonalInfo.BusinessHomePage);
            if (Events.Birthday != default(DateTime)) Property("BDAY", Events.Birthday.ToString("yyyy-MM-dd"));
            if (Events.WeddingAnniversary != default(DateTime)) Property("X-ANNIVERSARY", Events.WeddingAnniversary.ToString("yyyy-MM-dd"));
            Property("X-SPOUSE", PersonalInfo.SpouseName); Property("X-MANAGER", ProfessionalInfo.ManagerName); Property("X-ASSISTANT", ProfessionalInfo.Assistant);
            Property("NOTE", Body);
            return sb.Append("END:VCARD\r\n").ToString();
        }
    }

    // ---- appointment ----
    public class MapiCalendarAttendees
    {
        public MapiRecipientCollection AppointmentRecipients { get; set; } = new MapiRecipientCollection();
    }

    public class MapiCalendar : MapiMessageItemBase
    {
        static readonly DateTime None = new DateTime(4501, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Location { get; set; }
        public MapiCalendarAttendees Attendees { get; set; } = new MapiCalendarAttendees();

        public void Save(string fileName, AppointmentSaveFormat format)
        {
            if (format == AppointmentSaveFormat.Msg) SaveMsg(fileName, null);
            else File.WriteAllText(fileName, ToIcs(), new UTF8Encoding(false));
        }

        internal Appointment ToMsg(Sender sender, string subject)
        {
            // An unset end is the start (and the other way round); with neither, Outlook's "none" date.
            DateTime start = StartDate != default(DateTime) ? StartDate : EndDate != default(DateTime) ? EndDate : None;
            var ap = new Appointment(sender, subject ?? "") { Location = Location, MeetingStart = start.ToUniversalTime(), MeetingEnd = (EndDate != default(DateTime) ? EndDate : start).ToUniversalTime() };
            foreach (var r in Attendees.AppointmentRecipients) MapiMessage.AddRecipient(ap.Recipients, r);
            return ap;
        }

        internal static MapiCalendar Read(MsgStorage.Message s, MapiRecipientCollection recipients)
        {
            var c = new MapiCalendar();
            var ap = s.Appointment;
            if (ap != null)
            {
                c.Location = ap.Location;
                if (ap.Start.HasValue && ap.Start.Value.Year < None.Year) c.StartDate = ap.Start.Value.LocalDateTime;
                if (ap.End.HasValue && ap.End.Value.Year < None.Year) c.EndDate = ap.End.Value.LocalDateTime;
            }
            c.Attendees.AppointmentRecipients.AddRange(recipients);
            return c;
        }

        // iCalendar (RFC 5545) with one VEVENT.
        internal string ToIcs()
        {
            var sb = new StringBuilder("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//Aspose.Email stand-in//EN\r\nMETHOD:PUBLISH\r\nBEGIN:VEVENT\r\n");
            sb.Append("UID:" + Guid.NewGuid() + "\r\nDTSTAMP:" + Ical.Utc(DateTime.Now) + "\r\n");
            if (StartDate != default(DateTime)) sb.Append("DTSTART:" + Ical.Utc(StartDate) + "\r\n");
            if (EndDate != default(DateTime)) sb.Append("DTEND:" + Ical.Utc(EndDate) + "\r\n");
            if (!string.IsNullOrEmpty(Subject)) sb.Append(Ical.Fold("SUMMARY:" + Ical.Esc(Subject)));
            if (!string.IsNullOrEmpty(Location)) sb.Append(Ical.Fold("LOCATION:" + Ical.Esc(Location)));
            if (!string.IsNullOrEmpty(Body)) sb.Append(Ical.Fold("DESCRIPTION:" + Ical.Esc(Body)));
            foreach (var r in Attendees.AppointmentRecipients)
            {
                string role = r.RecipientType == MapiRecipientType.MAPI_TO ? "REQ-PARTICIPANT" : "OPT-PARTICIPANT";
                string cn = string.IsNullOrEmpty(r.DisplayName) ? "" : ";CN=\"" + r.DisplayName.Replace("\"", "'") + "\"";
                sb.Append(Ical.Fold("ATTENDEE;ROLE=" + role + cn + ":mailto:" + r.EmailAddress));
            }
            return sb.Append("END:VEVENT\r\nEND:VCALENDAR\r\n").ToString();
        }
    }

    // ---- task and note ----
    public class MapiTask : MapiMessageItemBase
    {
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public MapiRecipientCollection Recipients { get; internal set; } = new MapiRecipientCollection();

        public void Save(string fileName, TaskSaveFormat format) => SaveMsg(fileName, Recipients);

        internal Task ToMsg(Sender sender, string subject)
        {
            var t = new Task(sender, subject ?? "");
            if (StartDate != default(DateTime)) t.StartDate = StartDate.ToUniversalTime();
            if (DueDate != default(DateTime)) t.DueDate = DueDate.ToUniversalTime();
            return t;
        }

        internal static MapiTask Read(MsgStorage.Task k)
        {
            var t = new MapiTask();
            if (k.StartDate.HasValue) t.StartDate = k.StartDate.Value.LocalDateTime;
            if (k.DueDate.HasValue) t.DueDate = k.DueDate.Value.LocalDateTime;
            return t;
        }
    }

    public class MapiNote : MapiMessageItemBase { }

    static class Ical
    {
        internal static string Esc(string s) => (s ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
        internal static string Utc(DateTime d) => d.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'");

        // Lines longer than 75 octets are folded with CRLF and a space (RFC 5545 3.1 / RFC 2425 5.8.1).
        internal static string Fold(string line)
        {
            var sb = new StringBuilder();
            int octets = 0;
            foreach (char ch in line)
            {
                int len = Encoding.UTF8.GetByteCount(ch.ToString());
                if (octets + len > 75 && !char.IsLowSurrogate(ch)) { sb.Append("\r\n "); octets = 1; }
                sb.Append(ch); octets += len;
            }
            return sb.Append("\r\n").ToString();
        }
    }
}
