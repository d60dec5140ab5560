/*
 * Drives the main window end to end on the shared UI thread. Start opens it and dismisses its
 * startup dialog, OpenSample adds a database load through File > Open, and Browse selects a tree
 * node and waits for its rows. Each helper arms a dialog watcher before the click that opens the
 * dialog, then pumps messages with Ui.Until until the progress windows are gone, so the next step
 * sees finished state. Node and All search the folder tree depth-first, and SampleWith writes
 * variant databases to temp files for a test to load.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace braroNix.Tests
{
    public class MainWindowTests
    {
        /// <summary>Starts the window and closes the evaluation dialog.</summary>
        internal static braroNix Start()
        {
            var main = new braroNix();
            bool evaluationShown = false;
            // The watcher is armed before Show because the dialog appears while the window is
            // shown; it polls on a WinForms timer, which still ticks inside a modal dialog's loop.
            Ui.WhenShown<EvaluationsDlg>(d => { evaluationShown = true; d.Close(); });
            main.Show();
            // Pumps messages so the watcher's timer can tick; fails after 60 seconds if the dialog
            // never appears.
            Ui.Until(() => evaluationShown);
            return main;
        }

        /// <summary>Starts the window and opens the sample database through File > Open.</summary>
        internal static braroNix OpenSample(bool defaultFolders = true, string server = null, string db = null)
        {
            var main = Start();
            // With db null the plain sample is loaded; a non-null server checks the server box and
            // fills in its text, while null leaves it unchecked and empty.
            Ui.WhenShown<BrowseLoadDialog>(d =>
            {
                d.sourceFileListData.Add(new sourceFileList { FilePath = db ?? Ui.SampleDb, FileName = "sample" });
                Ui.Get<CheckBox>(d, "chkCreateDefaultFolders").Checked = defaultFolders;
                Ui.Get<CheckBox>(d, "chkDominoServer").Checked = server != null;
                Ui.Get<TextBox>(d, "txtDominoServer").Text = server ?? "";
                Ui.Get<Button>(d, "btnOK").PerformClick();
            });
            Ui.Click(main, "mnuFileOpen");
            // Returns once no progress window is open, which is when the load has finished.
            Ui.Until(() => !Application.OpenForms.OfType<ProgressWindow>().Any());
            return main;
        }

        /// <summary>A copy of the sample database with more views or folders (DXL elements).</summary>
        internal static string SampleWith(string elements)
        {
            // A random file name gives each call its own copy, so variants are never shared or
            // overwritten.
            string path = Path.Combine(Path.GetTempPath(), "sample-" + Path.GetRandomFileName() + ".nsf");
            // The database is handled as text, with elements inserted right after the ($All) view
            // element: "<folder name='Receipts'/>" yields "<view name='($All)'/><folder
            // name='Receipts'/>". If that element is absent, Replace changes nothing and the copy
            // equals the sample.
            File.WriteAllText(path, File.ReadAllText(Ui.SampleDb).Replace("<view name='($All)'/>", "<view name='($All)'/>" + elements));
            return path;
        }

        internal static TreeNode Node(braroNix main, string pathEnd)
        {
            // Matches on the end of FullPath, whose parts are joined by the tree's path separator,
            // so "Projects\2024" finds that child at any depth. The first pre-order match wins,
            // and First throws if nothing matches.
            return All(Ui.Get<TreeView>(main, "tvwTree").Nodes).First(n => n.FullPath.EndsWith(pathEnd));
        }

        /// <summary>
        /// Lazily yields every node depth-first, each parent before its children; the tree must not
        /// change while this is being enumerated.
        /// </summary>
        internal static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>Selects a folder in the tree, as a click does, and waits for its rows.</summary>
        internal static FastObjectListView Browse(braroNix main, string folder)
        {
            // Setting SelectedNode raises the same selection events a click does, and that starts
            // loading the folder's rows.
            Ui.Get<TreeView>(main, "tvwTree").SelectedNode = Node(main, folder);
            Ui.Until(() => !Application.OpenForms.OfType<ProgressWindow>().Any());
            return Ui.Get<FastObjectListView>(main, "ovlMail");
        }

        [Fact]
        public void StartsInEvaluationModeAndShowsTheEvaluationDialog()
        {
            Ui.Run(() =>
            {
                var main = Start();
                Assert.Equal("#550", Ui.Get(main, "ih8NiC383X"));
                // Start must leave SSL 3 out of the process-wide protocol flags; the mask keeps
                // only that bit, so other protocols may be on or off.
                Assert.Equal((SecurityProtocolType)0, ServicePointManager.SecurityProtocol & SecurityProtocolType.Ssl3);
                Assert.True(Ui.Get<ToolStripItem>(main, "zrANvS8gn6").Enabled);
                Assert.True(Ui.Get<ToolStripItem>(main, "mMtNGRX6ns").Enabled);
                main.Close();
            });
        }

        [Fact]
        public void OpenShowsTheFoldersAndTakesTheDialogsChoices()
        {
            Ui.Run(() =>
            {
                var main = OpenSample(db: SampleWith("<view name='By Server' forms='None'/><folder name='Receipts'/>"));
                // One opened database gives exactly one root node.
                Assert.Single(Ui.Get<TreeView>(main, "tvwTree").Nodes);
                Assert.NotNull(Node(main, "Projects\\2024"));
                // With the default-folders box checked, this user view is hidden; the second open
                // below unchecks the box and finds it.
                Assert.DoesNotContain(All(Ui.Get<TreeView>(main, "tvwTree").Nodes), n => n.Text == "Internal contacts");
                // Standard views stand at the database's root, other folders under __System.
                Assert.Equal(new[] { "By Server", "Calendar", "Inbox" }, Ui.Get<TreeView>(main, "tvwTree").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).Where(t => !t.StartsWith("__")).OrderBy(t => t));
                Assert.NotNull(Node(main, "__System\\Receipts"));
                main.Close();

                // A second window, opened with a server name that the window must then hold in
                // DominoServer.
                main = OpenSample(defaultFolders: false, server: "domino01");
                Assert.Equal("domino01", main.DominoServer);
                Assert.NotNull(Node(main, "Internal contacts"));
                Assert.EndsWith("galnoRo\\", Ui.Get<string>(main, "tempFolder"));
                main.Close();
            });
        }

        [Fact]
        public void CancelInTheOpenDialogLoadsNothing()
        {
            Ui.Run(() =>
            {
                var main = Start();
                Ui.WhenShown<BrowseLoadDialog>(d =>
                {
                    d.sourceFileListData.Add(new sourceFileList { FilePath = Ui.SampleDb, FileName = "sample" });
                    Ui.Get<Button>(d, "btnCancel").PerformClick();
                });
                Ui.Click(main, "mnuFileOpen");
                // Nothing waits after the click, so the dialog must already be cancelled when it
                // returns; the tree then has no node at all.
                Assert.Empty(Ui.Get<TreeView>(main, "tvwTree").Nodes);
                main.Close();
            });
        }

        [Fact]
        public void ScanFindsNotesDatabasesInFolders()
        {
            Ui.Run(() =>
            {
                // A fresh random root holding a mail folder with an empty archive subfolder, a
                // database copy and a text file.
                string root = Path.Combine(Path.GetTempPath(), "scan-" + Path.GetRandomFileName());
                Directory.CreateDirectory(Path.Combine(root, "mail", "archive"));
                File.Copy(Ui.SampleDb, Path.Combine(root, "mail", "anna.nsf"));
                File.WriteAllText(Path.Combine(root, "mail", "readme.txt"), "NSF is not this");
                var main = Start();
                TreeNode top = Ui.Get<TreeView>(main, "tvwTree").Nodes.Add(root);
                // ScanFolderForDatabases is private and is called here through reflection on the
                // UI thread.
                Ui.Call(main, "ScanFolderForDatabases", root, top);
                TreeNode mail = top.Nodes.Cast<TreeNode>().Single();
                Assert.EndsWith("mail", mail.Text);
                // The mail folder has three entries but only two nodes, so one entry is left out;
                // the copied database shows with image index 14.
                Assert.Equal(2, mail.Nodes.Count);
                Assert.Equal(14, mail.Nodes.Cast<TreeNode>().First(n => n.Text == "anna.nsf").ImageIndex);

                // From a worker thread the nodes come through Invoke, and the database is recorded too.
                TreeNode again = Ui.Get<TreeView>(main, "tvwTree").Nodes.Add(root);
                // Runs the scan on a pool thread, where its tree updates go through Invoke, and
                // Invoke needs the UI thread to process messages.
                Task scan = Task.Run(() => Ui.Call(main, "ScanFolderForDatabases", root, again));
                // Ui.Until pumps messages here; a blocking wait on the task would stall the UI
                // thread, and Invoke would never return.
                Ui.Until(() => scan.IsCompleted);
                TreeNode found = again.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "anna.nsf");
                Assert.Contains(Ui.Get<List<clsFolderList>>(main, "folderList"), f => f.TreeNode == found && f.type == "NotesMail");
                main.Close();
            });
        }

        [Fact]
        public void BrowsingAFolderListsItsMessagesAndPreviewShowsOne()
        {
            Ui.Run(() =>
            {
                var main = OpenSample();
                var list = Browse(main, "Sent");
                Assert.Equal(1, list.GetItemCount());
                var header = (clsMessageHeader)((OLVListItem)list.Items[0]).RowObject;
                Assert.Equal("Meeting notes Nordlicht", header.szSubject);
                // Selecting the row starts the preview, and the attachment list filling up marks
                // the preview as done.
                list.Items[0].Selected = true;
                Ui.Until(() => Ui.Get<ListView>(main, "lvwAttachment").Items.Count == 1);
                Assert.Equal("Meeting notes Nordlicht", Ui.Get<TextBox>(main, "txtSubject").Text);
                Assert.Contains("Anna Berg", Ui.Get<TextBox>(main, "txtFrom").Text);
                Assert.Equal("notes.txt", Ui.Get<ListView>(main, "lvwAttachment").Items[0].Text);
                // TrimEnd drops the trailing backslash before Path.Combine, which matters where
                // backslash is not the directory separator.
                Assert.True(File.Exists(Path.Combine(Ui.Get<string>(main, "tempFolder").TrimEnd('\\'), "notes.txt")));
                main.Close();
            });
        }

        [Fact]
        public void PreviewShowsContactsCalendarEntriesAndToDosAsASummary()
        {
            Ui.Run(() =>
            {
                var main = OpenSample(defaultFolders: false);
                string summary = Path.Combine(Ui.Get<string>(main, "tempFolder").TrimEnd('\\'), "INFO_010101.txt");
                string page = Path.Combine(Ui.Get<string>(main, "tempFolder").TrimEnd('\\'), "CONTACT_SAVE.html");
                // Each pair is a view name and a line that the view's preview summary must
                // contain.
                foreach (var view in new[] { ("Internal contacts", "Company: Partner GmbH"), ("Calendar", "Location: Room 3"), ("Robot tasks", "Due Date: ") })
                {
                    // Deleting the summary first makes the wait below see the file written for
                    // this view, not the one left by the previous view.
                    File.Delete(summary);
                    Browse(main, view.Item1).Items[0].Selected = true;
                    Ui.Until(() => File.Exists(summary) && File.ReadAllText(summary).Contains(view.Item2));
                    // The page shows the summary and the body; it loads nothing as a script.
                    Assert.Contains(view.Item2, File.ReadAllText(page));
                    Assert.DoesNotContain("<script", File.ReadAllText(page));
                }
                main.Close();
            });
        }

        [Fact]
        public void CheckingAFolderChecksItsWholeSubtree()
        {
            Ui.Run(() =>
            {
                var main = OpenSample();
                TreeNode projects = Node(main, "Projects");
                // Setting Checked in code raises the same check events as a click, and these carry
                // the state down to Projects\2024.
                projects.Checked = false;
                Assert.False(Node(main, "Projects\\2024").Checked);
                projects.Checked = true;
                Assert.True(Node(main, "Projects\\2024").Checked);
                main.Close();
            });
        }

        [Fact]
        public void StartListsTheSelectedViewAndExtractsItsAttachments()
        {
            Ui.Run(() =>
            {
                var main = OpenSample();
                var list = Browse(main, "Sent");
                // CheckForIllegalCrossThreadCalls is process-wide and the UI thread is shared
                // between tests, so the old value is restored before any assert can fail.
                bool checks = Control.CheckForIllegalCrossThreadCalls;
                Control.CheckForIllegalCrossThreadCalls = true;
                Ui.Click(main, "tbStart");
                // The progress window leaves the cross-thread checks as they were.
                bool kept = Control.CheckForIllegalCrossThreadCalls;
                Control.CheckForIllegalCrossThreadCalls = checks;
                Assert.True(kept);
                Assert.NotNull(Ui.Get<AlertForm>(main, "objFrm"));
                Ui.Until(() => !Application.OpenForms.OfType<AlertForm>().Any());
                // After Start, rows are MailLinkList objects rather than clsMessageHeader; the
                // single message carries status ATT and its attachment file exists on disk.
                var row = (MailLinkList)((OLVListItem)list.Items.Cast<ListViewItem>().Single()).RowObject;
                Assert.Equal("ATT", row.szATTSTAT);
                Assert.True(File.Exists(row.List_Attachment.Single().filepath));
                list.Items[0].Selected = true;
                main.Close();
            });
        }

        /// <summary>The view's own routine for each kind of view: its rows hold the items' values.</summary>
        [Fact]
        public void StartListsEachKindOfViewWithItsValues()
        {
            Ui.Run(() =>
            {
                // The extra view takes both appointment and task forms, so its rows mix the two
                // kinds.
                var main = OpenSample(defaultFolders: false, db: SampleWith("<view name='시간/날짜' forms='Appointment;Task'/>"));
                // Collects every message box opened from here on; the final Assert.Empty requires
                // that none appeared during the runs.
                var messages = Ui.CatchMessages();
                // Selects the view, runs Start and returns the view's rows once every alert form
                // has closed.
                List<MailLinkList> Rows(string view)
                {
                    var list = Browse(main, view);
                    Ui.Click(main, "tbStart");
                    Ui.Until(() => !Application.OpenForms.OfType<AlertForm>().Any());
                    return list.Items.Cast<OLVListItem>().Select(i => (MailLinkList)i.RowObject).ToList();
                }
                var inbox = Rows("Inbox");
                Assert.Equal(new[] { "Quarterly report", "Team lunch on Friday" }, inbox.Select(r => r.szSubject));
                Assert.Equal("CN=Ben Kraus/O=Acme", inbox[0].szFrom);
                // A multipart/alternative body gives both its HTML and its plain part.
                var lunch = Rows("All").Single(r => r.szSubject == "Team lunch on Friday");
                Assert.Contains("<b>Friday</b>", lunch.body);
                Assert.Contains("lunch on Friday", lunch.plainbody);
                // A to-do after an appointment has no start date of its own.
                var dated = Rows("시간/날짜");
                // The first row has a start date; the to-do after it has an empty one.
                Assert.NotEqual("", dated[0].startdate);
                Assert.Equal("", dated[1].startdate);
                Assert.Empty(messages);
                main.Close();
            });
        }

        [Fact]
        public void LicenceDialogsRefuseAKeyAndShowTheEvaluationEdition()
        {
            Ui.Run(() =>
            {
                var main = Start();
                var messages = Ui.CatchMessages();
                Ui.WhenShown<ActivateSoftware>(d =>
                {
                    Ui.Get<TextBox>(d, "txtKey").Text = "ABCD-EFGH-IJKL-MNOP";
                    Ui.Get<Button>(d, "btnActivate").PerformClick();
                    // Pumping inside the watcher lets the message-box timer record and close the
                    // box before the dialog closes.
                    Ui.Until(() => messages.Count > 0);
                    d.Close();
                });
                Ui.Click(main, "mnuServiceUserLizenz");
                // Exactly one message box opened, and the value checked at start is unchanged.
                Assert.Single(messages);
                Assert.Equal("#550", Ui.Get(main, "ih8NiC383X"));
                string edition = null;
                Ui.WhenShown<ReviewForm>(d => { edition = d.SoftwareAs; d.Close(); });
                Ui.Click(main, "mnuServiceCheck");
                Assert.Equal("#550", edition);
                main.Close();
            });
        }

        [Fact]
        public void AboutBoxAndExit()
        {
            Ui.Run(() =>
            {
                var main = Start();
                bool aboutShown = false;
                // The form is looked up by its type name, since the tests cannot name the type.
                Ui.WhenShown("AboutForm", d => { aboutShown = true; d.Close(); });
                Ui.Click(main, "mnuAboutLogging");
                Assert.True(aboutShown);
                Ui.Click(main, "mnuFileExit");
                // The UI thread restarts the message loop that Exit ends, so later tests still get
                // one.
                Ui.Until(() => !main.Visible);
            });
        }
    }
}
