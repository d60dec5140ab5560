using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using Xunit;

namespace braroNix.Tests
{
    /// <summary>File > Export on the main window: each output format from the sample database.</summary>
    public class ExportTests
    {
        /// <summary>The message boxes answered (with OK) since the last Open.</summary>
        static List<string> shown;

        /// <summary>Opens the database with its user views shown and checks all its folders.</summary>
        static braroNix Open(string db)
        {
            shown = Ui.CatchMessages();
            var main = MainWindowTests.Start();
            Ui.WhenShown<BrowseLoadDialog>(d =>
            {
                d.sourceFileListData.Add(new sourceFileList { FilePath = db, FileName = Path.GetFileNameWithoutExtension(db) });
                Ui.Get<CheckBox>(d, "chkCreateDefaultFolders").Checked = false;
                Ui.Get<Button>(d, "btnOK").PerformClick();
            });
            Ui.Click(main, "mnuFileOpen");
            Ui.Until(() => !Application.OpenForms.OfType<ProgressWindow>().Any());
            Ui.Get<TreeView>(main, "tvwTree").Nodes[0].Checked = true;
            return main;
        }

        static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>File > Export, the format chosen, the output folder set as the browse button's handler sets it, Start; waits for the end.</summary>
        static string Export(braroNix main, string format, Action<ExportData> setup = null)
        {
            string output = NewFolder();
            Ui.WhenShown<ExportData>(d =>
            {
                Ui.Get<GroupBox>(d, "grpExportFormat").Controls.OfType<RadioButton>().Single(r => (string)r.Tag == format).PerformClick();
                setup?.Invoke(d);
                Ui.Set(d, "exportLocationPath", output);
                Ui.Get<Button>(d, "btn_export").PerformClick();
                Ui.Until(() => Ui.Get<Label>(d, "lbl_Read_Mail").Text == "Finished..");
                d.Close();
            });
            Ui.Click(main, "mnuFileExport");
            return output;
        }

        static string Sample(string output, string folder, string file) => Path.Combine(output, "sample", folder, file);

        [Fact]
        public void PstStoreOpensAgainWithEachFolderAndItsItems()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                string output = Export(main, "pst");
                main.Close();
                Assert.Contains(shown, m => m.Contains("#85406"));
                string store = output + "#400sample#85644";
                var folders = new List<string>();
                using (var pst = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(store, false))
                {
                    void Walk(Aspose.Email.Storage.Pst.FolderInfo f) { foreach (var c in f.EnumerateFolders()) { folders.Add(c.RetrieveFullPath()); Walk(c); } }
                    Walk(pst.RootFolder);
                }
                Assert.Subset(new HashSet<string>(folders), new HashSet<string> { @"\($Inbox)", @"\Projects\2024", @"\Calendar", @"\Internal contacts", @"\Robot tasks" });
                System.IO.Compression.ZipFile.ExtractToDirectory(store, output);
                Assert.Equal(new[] { "Nordlicht: budget 2024", "Meeting notes Nordlicht" }.OrderBy(s => s),
                    Directory.GetFiles(Path.Combine(output, "Projects", "2024"), "*.msg").Select(f => { using (var m = new MsgReader.Outlook.Storage.Message(f)) return m.Subject; }).OrderBy(s => s));
                Assert.Equal(8, Directory.GetFiles(Path.Combine(output, "($All)"), "*.msg").Length);
            });
        }

        [Fact]
        public void MsgFilesOpenInMsgReader()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                string output = Export(main, "msg");
                main.Close();
                using (var mail = new MsgReader.Outlook.Storage.Message(Sample(output, "($Inbox)", "1.msg")))
                {
                    Assert.Equal("Quarterly report", mail.Subject);
                    Assert.Contains("figures", mail.BodyText);
                }
                using (var contact = new MsgReader.Outlook.Storage.Message(Sample(output, "Internal contacts", "1.msg")))
                {
                    Assert.Equal(MsgReader.Outlook.MessageType.Contact, contact.Type);
                }
                Assert.Equal(2, Directory.GetFiles(Path.Combine(output, "sample", "Projects", "2024"), "*.msg").Length);
            });
        }

        [Fact]
        public void EmlAndEmlxParseWithMimeKit()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                string eml = Export(main, "eml"), emlx = Export(main, "emlx");
                main.Close();
                Assert.Equal("Team lunch on Friday", MimeMessage.Load(Sample(eml, "($Inbox)", "2.eml")).Subject);
                byte[] bytes = File.ReadAllBytes(Sample(emlx, "($Inbox)", "2.emlx"));
                int newline = Array.IndexOf(bytes, (byte)'\n');
                int length = int.Parse(Encoding.ASCII.GetString(bytes, 0, newline));
                var message = MimeMessage.Load(new MemoryStream(bytes, newline + 1, length));
                Assert.Equal("Team lunch on Friday", message.Subject);
                Assert.StartsWith("<?xml", Encoding.UTF8.GetString(bytes, newline + 1 + length, bytes.Length - newline - 1 - length));
            });
        }

        [Fact]
        public void HtmlAndMhtmlHoldTheBody()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                string html = Export(main, "html"), mhtml = Export(main, "mhtml");
                main.Close();
                string page = File.ReadAllText(Sample(html, "($Inbox)", "1.html"));
                Assert.Contains("Quarterly report", page);
                Assert.Contains("figures", page);
                var related = (MultipartRelated)MimeMessage.Load(Sample(mhtml, "($Sent)", "1.mhtml")).Body;
                Assert.Contains("attached", ((TextPart)related.Root).Text);
                Assert.Contains(related.OfType<MimePart>(), p => p.ContentLocation?.ToString() == "notes.txt");
            });
        }

        [Fact]
        public void PdfHoldsTheSubjectFromAnyWorkingFolder()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                // Started from another working folder; the log counts the PDFs made.
                string cwd = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(NewFolder());
                var rows = new List<savingLogProgress>();
                string output = Export(main, "pdf", d => d.FormClosing += (s, e) => rows.AddRange(Ui.Get<BrightIdeasSoftware.FastObjectListView>(d, "olv_export_response").Objects.Cast<savingLogProgress>()));
                Directory.SetCurrentDirectory(cwd);
                main.Close();
                Assert.Equal(Directory.GetFiles(output, "*.pdf", SearchOption.AllDirectories).Length, rows.Sum(r => r.saved_message_count));
                var text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + Sample(output, "($Inbox)", "1.pdf") + "\" -")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                }).StandardOutput.ReadToEnd();
                Assert.Contains("Subject: Quarterly report", text);
            });
        }

        [Fact]
        public void VCardAndICalHoldContactsAndAppointments()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                string vcard = Export(main, "vcard"), ical = Export(main, "ical");
                main.Close();
                string card = File.ReadAllText(Sample(vcard, "Internal contacts", "1.vcard"));
                Assert.StartsWith("BEGIN:VCARD\r\nVERSION:3.0\r\n", card);
                Assert.Contains("\r\nFN:Erik Olsen\r\n", card);
                Assert.EndsWith("\r\nEND:VCARD\r\n", card);
                string calendar = File.ReadAllText(Sample(ical, "Calendar", "1.ical"));
                Assert.StartsWith("BEGIN:VCALENDAR\r\nVERSION:2.0\r\n", calendar);
                Assert.Contains("\r\nSUMMARY:Nordlicht review\r\n", calendar);
                Assert.Contains("\r\nDTSTART:20240", calendar);
                Assert.EndsWith("\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n", calendar);
                // Mail, tasks and the other kind are not written in these formats.
                Assert.Single(Directory.GetFiles(vcard, "*", SearchOption.AllDirectories));
                Assert.Single(Directory.GetFiles(ical, "*", SearchOption.AllDirectories));
            });
        }

        [Fact]
        public void MboxHoldsOneMessagePerItem()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                string output = Export(main, "mbox");
                main.Close();
                var subjects = new List<string>();
                using (var stream = File.OpenRead(Sample(output, "($Inbox)", "($Inbox).mbox")))
                {
                    var parser = new MimeParser(stream, MimeFormat.Mbox);
                    while (!parser.IsEndOfStream)
                    {
                        subjects.Add(parser.ParseMessage().Subject);
                    }
                }
                Assert.Equal(new[] { "Quarterly report", "Team lunch on Friday" }, subjects);
                Assert.Equal(8, File.ReadAllLines(Sample(output, "($All)", "($All).mbox")).Count(l => l.StartsWith("From ")));
            });
        }

        [Fact]
        public void CnToSmtpMappingShowsInOutputAddresses()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                string output = Export(main, "eml", d =>
                {
                    Ui.Get<CheckBox>(d, "chkUploadSMTP").Checked = true;
                    Ui.WhenShown<SMTPConfigration>(c =>
                    {
                        Ui.Get<BrightIdeasSoftware.FastObjectListView>(c, "lvwNames").SelectedIndex = c.nscnList.FindIndex(n => n.cn_address == "CN=Ben Kraus/O=Acme");
                        Ui.WhenShown<SMTPCNMapping>(m =>
                        {
                            // An empty address is refused and the dialog stays.
                            Ui.Get<Button>(m, "btnOk").PerformClick();
                            Assert.True(m.Visible && shown.Count == 1);
                            Ui.Get<TextBox>(m, "txtSmtpAddress").Text = "ben.kraus@acme.example";
                            Ui.Get<Button>(m, "btnOk").PerformClick();
                        });
                        Ui.Get<Button>(c, "btnEdit").PerformClick();
                        Ui.Get<Button>(c, "btnClose").PerformClick();
                    });
                    LinkLabel link = Ui.Get<LinkLabel>(d, "lnkSMTPMapping");
                    Assert.True(link.Enabled);
                    Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                });
                main.Close();
                Assert.Equal("ben.kraus@acme.example", MimeMessage.Load(Sample(output, "($Inbox)", "1.eml")).From.Mailboxes.First().Address);
            });
        }

        [Fact]
        public void StartWithoutOutputFolderShowsTheMessage()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                Ui.WhenShown<ExportData>(d =>
                {
                    Ui.Get<Button>(d, "btn_export").PerformClick();
                    Ui.Until(() => shown.Count > 0);
                    Assert.Equal(0, Ui.Get<BrightIdeasSoftware.FastObjectListView>(d, "olv_export_response").GetItemCount());
                    d.Close();
                });
                Ui.Click(main, "mnuFileExport");
                main.Close();
                Assert.Contains("#85280", shown.Single());
            });
        }

        [Fact]
        public void StopEndsTheRunAndClosesTheDialog()
        {
            Ui.Run(() =>
            {
                var main = Open(Ui.SampleDb);
                string output = NewFolder();
                ExportData dialog = null;
                Ui.WhenShown<ExportData>(d =>
                {
                    dialog = d;
                    // Stop is clicked while the first item is being saved.
                    Label progress = Ui.Get<Label>(d, "lbl_Read_Mail");
                    progress.TextChanged += (s, e) => { if (progress.Text.StartsWith("Saving 1 ")) Ui.Get<Button>(d, "btnStop").PerformClick(); };
                    Ui.Get<GroupBox>(d, "grpExportFormat").Controls.OfType<RadioButton>().Single(r => (string)r.Tag == "eml").PerformClick();
                    Ui.Set(d, "exportLocationPath", output);
                    Ui.Get<Button>(d, "btn_export").PerformClick();
                });
                Ui.Click(main, "mnuFileExport");
                main.Close();
                Assert.False(dialog.Visible);
                Assert.Single(Directory.GetFiles(output, "*.eml", SearchOption.AllDirectories));
            });
        }

        [Fact]
        public void EvaluationCapsEachFolder()
        {
            // A database with one folder of 31 mails.
            string db = Path.Combine(NewFolder(), "bulk.nsf");
            var dxl = new StringBuilder("NSF\x1A<database xmlns='http://www.lotus.com/dxl' version='9.0' title='Bulk'><folder name='Bulk'>");
            for (int i = 1; i <= 31; i++) dxl.Append("<noteref noteid='" + (0x900 + i).ToString("x") + "'/>");
            dxl.Append("</folder>");
            for (int i = 1; i <= 31; i++)
            {
                dxl.Append("<document form='Memo'><noteinfo noteid='" + (0x900 + i).ToString("x") + "' unid='" + i.ToString("D32") + "' sequence='1'/>"
                    + "<item name='Form'><text>Memo</text></item><item name='From'><text>a@example.org</text></item><item name='SendTo'><text>b@example.org</text></item>"
                    + "<item name='Subject'><text>Mail " + i + "</text></item><item name='PostedDate'><datetime>20240115T090000,00+01</datetime></item>"
                    + "<item name='Body'><richtext><pardef id='1'/><par def='1'>Text " + i + "</par></richtext></item></document>");
            }
            File.WriteAllText(db, dxl.Append("</database>").ToString());
            Ui.Run(() =>
            {
                var main = Open(db);
                string eml = Export(main, "eml"), pst = Export(main, "pst");
                main.Close();
                Assert.Equal(30, Directory.GetFiles(Path.Combine(eml, "bulk", "Bulk"), "*.eml").Length);
                System.IO.Compression.ZipFile.ExtractToDirectory(pst + "#400bulk#85644", pst);
                Assert.Equal(29, Directory.GetFiles(Path.Combine(pst, "Bulk"), "*.msg").Length);
            });
        }
    }
}
