using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Email;
using Aspose.Email.Mapi;
using Domino;
using Xunit;

namespace braroNix.Tests
{
    /// <summary>
    /// The NSF -> MAPI converter as the program calls it: NSFMessageConverter set up as the export dialog does
    /// and as the main window does, on the sample opened through File > Open.
    /// </summary>
    public class ConversionTests
    {
        /// <summary>
        /// Opened once, on first use, through File &gt; Open and shared by every test in the class.
        /// </summary>
        static readonly Lazy<sourceFileList> Sample = new Lazy<sourceFileList>(() =>
        {
            sourceFileList sl = null;
            Ui.Run(() =>
            {
                var main = MainWindowTests.OpenSample();
                sl = Ui.Get<List<sourceFileList>>(main, "sourceFilelist")[0];
                main.Close();
            });
            return sl;
        });

        /// <summary>
        /// One fresh folder per test run, so files from earlier runs are never picked up.
        /// </summary>
        static readonly string Temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "conv" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Maps Notes canonical names to SMTP addresses. A name not listed here, such as Carla Diaz
        /// below, keeps its Notes form.
        /// </summary>
        static readonly List<NSSMTPCN> CnList = new List<NSSMTPCN>
        {
            new NSSMTPCN { cn_address = "CN=Anna Berg/O=Acme", smtp_address = "anna.berg@acme.example" },
            new NSSMTPCN { cn_address = "CN=Ben Kraus/O=Acme", smtp_address = "ben.kraus@acme.example" },
        };

        /// <summary>
        /// The true lets Activator use a non-public constructor of the converter type.
        /// </summary>
        static object Converter(string typeName) => Activator.CreateInstance(typeof(braroNix).Assembly.GetType(typeName), true);

        static List<NotesViewEntry> Entries(string view)
        {
            // Notes view entry collections count from 1, so the range runs from 1 to Count.
            NotesViewEntryCollection entries = Sample.Value.notesDatabase.GetView(view).AllEntries;
            return Enumerable.Range(1, entries.Count).Select(i => entries.GetNthEntry(i)).ToList();
        }

        /// <summary>Converts every entry of a view with NSFMessageConverter, set up as the export dialog does (duplicates box unticked).</summary>
        static List<MapiMessage> Export(string view, List<NSSMTPCN> cnList = null, string temp = null)
        {
            sourceFileList sl = Sample.Value;
            object link = Converter("NsfToPstConversion.NSFMessageConverter");
            Ui.Call(link, "SetDatabase", sl.notesDatabase);
            Ui.Call(link, "SetDXLExporter", sl.exporter);
            Ui.Call(link, "SetConvertStandardEmailtoHTML", sl.extactBodyByDXL);
            Ui.Call(link, "SetTempFolder", temp ?? Temp);
            Ui.Call(link, "SetFolderPath", view);
            Ui.Call(link, "SetRemoveCN", false);
            Ui.Call(link, "UseListCNToSMTP", cnList);
            // Entries are converted in view order, and a null result stays in the list.
            return Entries(view).Select(e => (MapiMessage)Ui.Call(link, "convertMapiMessage", e)).ToList();
        }

        /// <summary>
        /// The sample's times are at UTC+1. Converting them to local time lets the expected values
        /// match on any machine's time zone: 16:40:10 +01:00 is 15:40:10 UTC.
        /// </summary>
        static DateTime Local(int month, int day, int hour, int minute, int second) => new DateTimeOffset(2024, month, day, hour, minute, second, TimeSpan.FromHours(1)).LocalDateTime;

        [Fact]
        public void MailGetsSenderRecipientsBodyDateAttachmentAndTheCnSmtpList()
        {
            MapiMessage m = Export("($Sent)", CnList).Single();
            Assert.Equal("IPM.Post", m.MessageClass);
            Assert.Equal("Meeting notes Nordlicht", m.Subject);
            Assert.Equal("anna.berg@acme.example", m.SenderEmailAddress);
            Assert.Equal("Anna Berg", m.SenderName);
            // A display name equal to the address is dropped, so a recipient known only by SMTP
            // reads as type and address alone.
            Assert.Equal(new[] { "MAPI_TO ben.kraus@acme.example Ben Kraus", "MAPI_TO Carla Diaz/Sales//Acme", "MAPI_BCC erik.olsen@partner.example" },
                m.Recipients.Select(r => (r.RecipientType + " " + r.EmailAddress + " " + (r.DisplayName == r.EmailAddress ? "" : r.DisplayName)).Trim()));
            Assert.Contains("attached", m.Body);
            Assert.Equal(Local(3, 12, 16, 40, 10), m.DeliveryTime);
            MapiAttachment a = m.Attachments.Single();
            Assert.Equal("notes.txt", a.LongFileName);
            Assert.StartsWith("Meeting notes, 12 March 2024", System.Text.Encoding.ASCII.GetString(a.BinaryData));
        }

        [Fact]
        public void BodiesKeepTheirSpacesParagraphsAndHtmlMarkup()
        {
            List<MapiMessage> inbox = Export("($Inbox)");
            string text = inbox.Single(m => m.Subject == "Quarterly report").Body;
            Assert.Contains("the figures for the first quarter are in the shared folder.", text);
            // A line break between the greeting and the text must not vanish and join the words.
            Assert.DoesNotContain("Hi Anna,the", text);
            Assert.Contains("Regards, Ben </br>ben.kraus@acme.example</br>", text);
            Assert.Contains("<p>lunch on <b>Friday</b> at 12:30", inbox.Single(m => m.Subject == "Team lunch on Friday").BodyHtml);
        }

        [Fact]
        public void EntryWithoutHeaderFileGivesNoMessage()
        {
            // In a temp folder that is missing no header file is written: callers skip a null message.
            Assert.All(Export("($Inbox)", temp: Path.Combine(Temp, "missing")), Assert.Null);
        }

        [Fact]
        public void ProgressWindowTakesCallsBeforeItLoads()
        {
            // A worker may call SetText before ShowDialog has made the window: nothing reaches the worker.
            ProgressWindow pw = null;
            Ui.Run(() => pw = new ProgressWindow());
            // Task.Run puts the call on a pool thread. Wait rethrows anything it threw, which
            // fails the test.
            System.Threading.Tasks.Task.Run(() => pw.SetText("Loading")).Wait();
            Ui.Run(() => pw.Dispose());
        }

        [Fact]
        public void ContactBecomesIpmContactWithItsFields()
        {
            MapiMessage m = Export("Internal contacts").Single();
            Assert.Equal("IPM.Contact", m.MessageClass);
            MapiContact c = Assert.IsType<MapiContact>(m.ToMapiMessageItem());
            Assert.Equal("Erik", c.NameInfo.GivenName);
            Assert.Equal("Olsen", c.NameInfo.Surname);
            Assert.Equal("Partner GmbH", c.ProfessionalInfo.CompanyName);
            Assert.Equal("Project Manager", c.ProfessionalInfo.Title);
            Assert.Equal("+49 30 1234567", c.Telephones.BusinessTelephoneNumber);
            Assert.Equal("Berlin", c.PhysicalAddresses.WorkAddress.City);
            Assert.Equal("10115", c.PhysicalAddresses.WorkAddress.PostalCode);
            Assert.Contains("erik.olsen@partner.example", c.ElectronicAddresses.Email1.EmailAddress);
            // Only the date part is compared, so the stored time of day does not matter.
            Assert.Equal(new DateTime(1980, 5, 17), c.Events.Birthday.Date);
        }

        [Fact]
        public void CalendarEntryBecomesIpmAppointmentWithItsFields()
        {
            MapiMessage m = Export("Calendar", CnList).Single();
            Assert.Equal("IPM.Appointment", m.MessageClass);
            Assert.Equal("Nordlicht review", m.Subject);
            Assert.Equal("anna.berg@acme.example", m.SenderEmailAddress);
            MapiCalendar c = Assert.IsType<MapiCalendar>(m.ToMapiMessageItem());
            Assert.Equal("Room 3, Hauptstrasse 5", c.Location);
            Assert.Equal(Local(3, 14, 11, 30, 0), c.EndDate);
            // Only the order of start and end is checked for the start.
            Assert.True(c.StartDate != default(DateTime) && c.StartDate < c.EndDate);
            Assert.Equal(new[] { "ben.kraus@acme.example", "erik.olsen@partner.example" }, c.Attendees.AppointmentRecipients.Select(r => r.EmailAddress));
            Assert.Contains("first project phase", m.Body);
        }

        [Fact]
        public void ToDoBecomesIpmTaskWithItsFields()
        {
            MapiMessage m = Export("Robot tasks", CnList).Single();
            Assert.Equal("IPM.Task", m.MessageClass);
            Assert.Equal("Send budget plan to Erik", m.Subject);
            MapiTask t = Assert.IsType<MapiTask>(m.ToMapiMessageItem());
            Assert.Equal(new DateTime(2024, 3, 8), t.StartDate.Date);
            Assert.Equal(new DateTime(2024, 3, 20), t.DueDate.Date);
            Assert.Equal("anna.berg@acme.example", t.Recipients.Single().EmailAddress);
            Assert.Contains("quarterly split", m.Body);
        }

        [Fact]
        public void MailWithNotesNamesSavesAsMsgAndEmlAndLoadsAgain()
        {
            // Without the CN list the addresses stay Notes names, such as "Anna Berg//Acme". The
            // message must still save as .msg and .eml and load back.
            MapiMessage m = Export("($Sent)").Single();
            string msg = Path.Combine(Temp, "sent.msg"), eml = Path.Combine(Temp, "sent.eml");
            m.Save(msg);
            m.Save(eml, SaveOptions.DefaultEml);

            MapiMessage back = MapiMessage.FromFile(msg);
            Assert.Equal(new[] { "IPM.Post", "Meeting notes Nordlicht", "Anna Berg//Acme", m.Body }, new[] { back.MessageClass, back.Subject, back.SenderEmailAddress, back.Body });
            Assert.Equal(m.Recipients.Select(r => r.RecipientType + r.EmailAddress + r.DisplayName), back.Recipients.Select(r => r.RecipientType + r.EmailAddress + r.DisplayName));
            Assert.Equal(m.Attachments.Single().BinaryData, back.Attachments.Single().BinaryData);
            Assert.Equal(m.ClientSubmitTime, back.ClientSubmitTime);

            MailMessage mail = MailMessage.Load(eml);
            Assert.Equal("Anna Berg//Acme", mail.From.Address);
            Assert.Equal(new[] { "Ben Kraus//Acme", "Carla Diaz/Sales//Acme" }, mail.To.Select(a => a.Address));
            Assert.Equal("notes.txt", mail.Attachments.Single().Name);
            Assert.Equal(m.DeliveryTime, mail.Date);
        }

        [Fact]
        public void HeaderRowsTakeTheItemTypeFromTheFolderWords()
        {
            sourceFileList sl = Sample.Value;
            var types = new List<string>();
            // "Projects" has no item-type word and is expected to fall back to IPM.Post.
            foreach (string view in new[] { "Internal contacts", "Calendar", "Robot tasks", "Projects" })
            {
                // A new converter for each view, since the folder path is set per converter.
                object data = Converter("NsfToPstConversion.NSFMessageConverter");
                Ui.Call(data, "SetDatabase", sl.notesDatabase);
                Ui.Call(data, "SetDXLExporter", sl.exporter);
                Ui.Call(data, "SetConvertStandardEmailtoHTML", sl.extactBodyByDXL);
                Ui.Call(data, "SetTempFolder", Temp);
                Ui.Call(data, "SetFolderPath", view);
                var header = new clsMessageHeader();
                Ui.Call(data, "convertMapiMessageFromMessageObject", Entries(view).First(), header);
                types.Add(header.szTYPE);
            }
            Assert.Equal(new[] { "IPM.Contact", "IPM.Appointment", "IPM.Task", "IPM.Post" }, types);
        }
    }
}
