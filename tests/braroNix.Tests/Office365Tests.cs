/*
 * Drives the migration flow against a mailbox that is a local temp folder given as a file URI.
 * Migrate opens the sample with user views shown, checks the root node, starts a fresh message
 * catcher and arms the login and migration-window watchers before the single menu click that opens
 * them. The drive callback works the migration window, usually by starting a run and waiting for
 * cmdProcess to read Completed. The migration window is closed before the tests assert, and the
 * checks then count the .eml and .task files written under the box folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace braroNix.Tests
{
    /// <summary>File > Office 365 / Exchange: the login dialog, then the migration window (the mailbox is a folder tree here).</summary>
    public class Office365Tests
    {
        /// <summary>
        /// If the dialog is still visible after the login click, the login was refused, and the
        /// watcher closes the dialog so the flow goes on.
        /// </summary>
        private static void LogIn(string url, string user, string password)
        {
            Ui.WhenShown<EWS_Office365Login>(d =>
            {
                Ui.Get<TextBox>(d, "txtUrl").Text = url;
                Ui.Get<TextBox>(d, "txtUser").Text = user;
                Ui.Get<TextBox>(d, "txtPassword").Text = password;
                Ui.Get<Button>(d, "btnLogin").PerformClick();
                if (d.Visible)
                {
                    d.Close();
                }
            });
        }

        /// <summary>
        /// Each CatchMessages call replaces this list, so a test sees only the message boxes opened
        /// after its own call.
        /// </summary>
        private static System.Collections.Generic.List<string> messages;

        private static System.Collections.Generic.List<string> CatchMessages() => messages = Ui.CatchMessages();

        /// <summary>
        /// Opens the sample with its user views shown (default-folders box unchecked), checks the whole
        /// database, signs in as jdoe@example.com on the folder tree box, and drives the migration window.
        /// </summary>
        private static void Migrate(string box, Action<MigrateToOffice365> drive, string db = null)
        {
            var main = MainWindowTests.Start();
            Ui.WhenShown<BrowseLoadDialog>(d =>
            {
                d.sourceFileListData.Add(new sourceFileList { FilePath = db ?? Ui.SampleDb, FileName = "sample" });
                Ui.Get<CheckBox>(d, "chkCreateDefaultFolders").Checked = false;
                Ui.Get<Button>(d, "btnOK").PerformClick();
            });
            Ui.Click(main, "mnuFileOpen");
            Ui.Until(() => !Application.OpenForms.OfType<ProgressWindow>().Any());
            // Checking the root node checks the whole database.
            Ui.Get<TreeView>(main, "tvwTree").Nodes[0].Checked = true;
            CatchMessages();
            LogIn(new Uri(box).AbsoluteUri, "jdoe@example.com", "secret");
            bool driven = false;
            Ui.WhenShown<MigrateToOffice365>(m => { drive(m); driven = true; m.Close(); });
            // The login dialog appears first, then the migration window; the check below requires
            // both to have been handled by the time the click returns.
            Ui.Click(main, "loadOffice365ToCloudToolStripMenuItem");
            Assert.True(driven);
            main.Close();
        }

        private static string NewBox()
        {
            // Format N gives 32 hex digits with no hyphens, so each call makes a new, empty
            // folder.
            string box = Path.Combine(Path.GetTempPath(), "o365-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(box);
            return box;
        }

        /// <summary>
        /// Single throws unless the window lists exactly one source row.
        /// </summary>
        private static sourceFileList Row(MigrateToOffice365 m) => Ui.Get<System.Collections.Generic.List<sourceFileList>>(m, "sourceFileListData").Single();

        private static savingLogProgress[] Log(MigrateToOffice365 m) => Ui.Get<BrightIdeasSoftware.FastObjectListView>(m, "savingLogList").Objects.Cast<savingLogProgress>().ToArray();

        private static void Start(MigrateToOffice365 m) => Ui.Get<Button>(m, "cmdProcess").PerformClick();

        private static void OpenMapping(MigrateToOffice365 m, Action<EWS_Mapping> drive)
        {
            Ui.WhenShown<EWS_Mapping>(drive);
            // OnClick is protected; invoking it through reflection raises the list's Click event
            // as a user click does, and that opens the mapping dialog.
            Ui.Call(Ui.Get<BrightIdeasSoftware.FastObjectListView>(m, "PSTFilelist"), "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void LoginRefusesAnEmptyField()
        {
            Ui.Run(() =>
            {
                var main = MainWindowTests.Start();
                CatchMessages();
                bool stayedOpen = false;
                Ui.WhenShown<EWS_Office365Login>(d =>
                {
                    // The password box is left empty, so the login must be refused.
                    Ui.Get<TextBox>(d, "txtUrl").Text = new Uri(Path.GetTempPath()).AbsoluteUri;
                    Ui.Get<TextBox>(d, "txtUser").Text = "jdoe@example.com";
                    Ui.Get<Button>(d, "btnLogin").PerformClick();
                    Ui.Until(() => messages.Count > 0);
                    stayedOpen = d.Visible;
                    d.Close();
                });
                Ui.Click(main, "loadOffice365ToCloudToolStripMenuItem");
                Assert.True(stayedOpen);
                Assert.Contains(messages, t => t.Contains("Please enter"));
                // A refused login leaves no service or connection on the main window and never
                // opens the migration window.
                Assert.Null(main.exservices);
                Assert.False(main.isConnected);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is MigrateToOffice365);
                main.Close();
            });
        }

        [Fact]
        public void MigrationSavesCheckedFoldersIntoTheMappedMailbox()
        {
            string box = NewBox();
            // A second mailbox folder inside the box, which the manual mapping below sends the
            // output to.
            string anna = Directory.CreateDirectory(Path.Combine(box, "anna@example.com")).FullName;
            savingLogProgress[] log = null;
            Ui.Run(() => Migrate(box, m =>
            {
                // No mailbox bears the database's name: the row goes to the signed-in user, then is mapped to anna.
                Assert.Equal("jdoe@example.com", Row(m).Mailbox);
                OpenMapping(m, d =>
                {
                    Ui.Get<CheckBox>(d, "checkManualMapping").Checked = true;
                    Ui.Get<TextBox>(d, "txtManualMailbox").Text = "anna@example.com";
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                });
                Assert.Equal("anna@example.com", Row(m).Mailbox);
                // A second click before the run has begun starts no second run.
                Start(m);
                // Clicked again straight after the first click, while the run has not yet begun.
                Start(m);
                Ui.Until(() => Ui.Get<Button>(m, "cmdProcess").Text == "Completed");
                Assert.Equal("Completed", Row(m).Status);
                log = Log(m);
            }));
            int Files(string folder, string pattern) => Directory.GetFiles(Path.Combine(anna, folder), pattern).Length;
            // Per-folder counts are Inbox 2, Sent 1, Projects/2024 2, ($All) 8 and Calendar 1; one
            // .task file lies somewhere below, and nothing lands in a sample folder at the box's
            // root.
            Assert.Equal(2, Files("sample/($Inbox)", "*.eml"));
            Assert.Equal(1, Files("sample/($Sent)", "*.eml"));
            Assert.Equal(2, Files("sample/Projects/2024", "*.eml"));
            Assert.Equal(8, Files("sample/($All)", "*.eml"));
            Assert.Equal(1, Files("sample/Calendar", "*.eml"));
            Assert.Single(Directory.GetFiles(anna, "*.task", SearchOption.AllDirectories));
            Assert.False(Directory.Exists(Path.Combine(box, "sample")));
            Assert.Equal(8, log.Length);
            var inbox = log.Single(r => r.folder_path == "($Inbox)");
            // The log has eight rows; the inbox row loaded 2 messages and saved 2.
            Assert.Equal(new[] { 2, 2 }, new[] { inbox.loaded_message_count, inbox.saved_message_count });
            Assert.Equal(8, log.Single(r => r.folder_path == "($All)").saved_message_count);
        }

        /// <summary>Folders whose names begin with Mail or Task keep their names in the mailbox.</summary>
        [Fact]
        public void FolderNamesKeepTheirMailAndTaskWords()
        {
            string box = NewBox();
            // The copy is named sample.nsf in its own new folder, so the output folder is still
            // named sample.
            string db = Path.Combine(NewBox(), "sample.nsf");
            // "'Projects'" with both quotes does not occur inside "'Projects\2024'", so each
            // replacement changes a different element.
            File.WriteAllText(db, File.ReadAllText(Ui.SampleDb).Replace("'Projects'", "'Mailings'").Replace(@"'Projects\2024'", @"'Mailings\Tasks'"));
            Ui.Run(() => Migrate(box, m =>
            {
                Start(m);
                Ui.Until(() => Ui.Get<Button>(m, "cmdProcess").Text == "Completed");
            }, db));
            Assert.Single(Directory.GetFiles(Path.Combine(box, "sample/Mailings"), "*.eml"));
            // Mailings/Tasks holds the 2 messages that Projects/2024 holds in the run above, under
            // the unchanged name.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(box, "sample/Mailings/Tasks"), "*.eml").Length);
        }

        [Fact]
        public void StopEndsARun()
        {
            string box = NewBox();
            int rows = 0;
            Ui.Run(() => Migrate(box, m =>
            {
                // While a run is active, btnBrowse reads Stop and ends the run; afterwards its
                // text goes back to Browse.
                Button stop = Ui.Get<Button>(m, "btnBrowse");
                Start(m);
                // Waits for the first log row, so the stop comes after the run has begun.
                Ui.Until(() => Log(m).Length > 0);
                Assert.Equal("Stop", stop.Text);
                stop.PerformClick();
                Ui.Until(() => stop.Text == "Browse");
                Assert.Equal("Stop", Row(m).Status);
                rows = Log(m).Length;
            }));
            // A stopped run logs between one row and seven, fewer than the eight of a full run;
            // without a mapping, output goes to a sample folder at the box's root.
            Assert.InRange(rows, 1, 7);
            Assert.True(Directory.Exists(Path.Combine(box, "sample")));
        }

        [Fact]
        public void MappingOkWithNoMailboxAsksForOne()
        {
            string box = NewBox();
            bool stayedOpen = false;
            Ui.Run(() => Migrate(box, m => OpenMapping(m, d =>
            {
                // Choosing the first entry and pressing OK must be refused with a message and keep
                // the dialog open; Cancel then closes it.
                Ui.Get<ComboBox>(d, "cboOutlookMailbox").SelectedIndex = 0;
                Ui.Get<Button>(d, "btnOk").PerformClick();
                Ui.Until(() => messages.Count > 0);
                stayedOpen = d.Visible;
                Ui.Get<Button>(d, "btnCancel").PerformClick();
            })));
            Assert.True(stayedOpen);
            Assert.Contains(messages, t => t.Contains("Please select a mapping"));
        }

        /// <summary>MailBoxOnly reaches the converter's Notes-name rule: a name given an address through the CN->SMTP link is written with it.</summary>
        [Fact]
        public void MailBoxOnlyWritesTheSmtpAddressOfANotesName()
        {
            string box = NewBox();
            Ui.Run(() => Migrate(box, m =>
            {
                // This watcher selects the row for the given name, arms the edit dialog's watcher,
                // then clicks Edit and Close.
                Ui.WhenShown<SMTPConfigration>(c =>
                {
                    var names = Ui.Get<BrightIdeasSoftware.FastObjectListView>(c, "lvwNames");
                    names.Items.Cast<BrightIdeasSoftware.OLVListItem>().Single(i => ((NSSMTPCN)i.RowObject).cn_address == "CN=Anna Berg/O=Acme").Selected = true;
                    Ui.WhenShown<SMTPCNMapping>(e =>
                    {
                        Ui.Get<TextBox>(e, "txtSmtpAddress").Text = "anna.berg@acme.example";
                        Ui.Get<Button>(e, "btnOk").PerformClick();
                    });
                    Ui.Get<Button>(c, "btnEdit").PerformClick();
                    Ui.Get<Button>(c, "btnClose").PerformClick();
                });
                LinkLabel link = Ui.Get<LinkLabel>(m, "lnkSmtpMapping");
                // Raises the link click through reflection with the link's first Link, as a click
                // on the label would.
                Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                Ui.Get<CheckBox>(m, "migrationWork_mail_only").Checked = true;
                Start(m);
                Ui.Until(() => Ui.Get<Button>(m, "cmdProcess").Text == "Completed");
            }));
            string sent = File.ReadAllText(Directory.GetFiles(Path.Combine(box, "sample/($Sent)"), "*.eml").Single());
            // The sent message's From header pairs the display name with the address typed in the
            // edit dialog.
            Assert.Contains("From: Anna Berg <anna.berg@acme.example>", sent);
        }
    }
}
