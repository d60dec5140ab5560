/*
 * Builds the folder tree for one Domino database inside the main form. A single method opens the
 * database through the shared session and turns each of its views into a clsFolderList entry. It
 * sorts the entries into three classes by their cleaned name, then hangs them under a given tree
 * node in up to three passes, one per class, leaving node creation to AddPathToTree. It works
 * through form-level state rather than return values: session, DominoServer, notesDatabase,
 * folderList, currentViewName and progressCallback are all fields of the partial class. There must
 * be a session before the call; folderList is replaced on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Domino;

namespace braroNix
{

    public partial class braroNix : Form
    {
        /// <summary>
        /// Reads every view of the Domino database named by sourceFile.FilePath, classifies each as
        /// standard ("__Folder0"), system ("__FolderS") or user ("__FolderU"), and adds tree nodes
        /// under rootNode. On success sourceFile.FolderList receives the list; on an exception it is set to null
        /// and the message is logged. If the database cannot be opened, rootNode is removed and FolderList
        /// is left as it was.
        /// </summary>
        void GetDominoFolder(sourceFileList sourceFile, TreeNode rootNode)
        {
            // The field gets a fresh list on every call, even when there is no session, so entries
            // from an earlier database never carry over. sourceFile.FolderList later receives this
            // same list object, not a copy.
            folderList = new List<clsFolderList>();
            // Without a session nothing happens: no node is removed and sourceFile.FolderList keeps its
            // previous value.
            if (session != null)
            {
                // Everything from opening the database to building the tree sits in one try. A
                // failure part way through stops all remaining passes and lands in the catch at
                // the end.
                try
                {

                    // A non-empty DominoServer opens the path on that server; otherwise the path
                    // is opened with an empty server name. Both branches handle a null result in
                    // the same way.
                    if (!string.IsNullOrEmpty(DominoServer))
                    {
                        // The third argument is passed as false, asking the API not to create a
                        // database when none exists at the path.
                        notesDatabase = session.GetDatabase(DominoServer, sourceFile.FilePath, false);
                        // A null database ends the method after the message. The tree node for
                        // this source is removed, and sourceFile.FolderList keeps whatever it held
                        // before.
                        if (notesDatabase == null)
                        {
                            // MessageBox.Show blocks until the user closes the dialog, so the node
                            // removal below runs only after that.
                            MessageBox.Show("No Mail Database found, possible causes: Domino server is not a mail server, or you do not have access to this server.", PdName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // When this runs off the UI thread, the removal goes through Invoke,
                            // because WinForms controls may only be changed on the thread that
                            // created them. Invoke waits until the removal has run, so the return
                            // below follows it.
                            if (tvwTree.InvokeRequired)
                                tvwTree.Invoke((MethodInvoker)delegate { rootNode.Remove(); });
                            else
                                rootNode.Remove();
                            // Returning here skips the assignment to sourceFile.notesDatabase, so
                            // this call stores no database on a source that could not be opened.
                            return;
                        }
                    }
                    else
                    {
                        // An empty server name is passed instead of DominoServer; the null
                        // handling that follows mirrors the server branch exactly.
                        notesDatabase = session.GetDatabase("", sourceFile.FilePath, false);
                        if (notesDatabase == null)
                        {
                            MessageBox.Show("No Mail Database found, possible causes: Domino server is not a mail server, or you do not have access to this server.", PdName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (tvwTree.InvokeRequired)
                                tvwTree.Invoke((MethodInvoker)delegate { rootNode.Remove(); });
                            else
                                rootNode.Remove();
                            return;
                        }

                    }
                    // From here on, notesDatabase holds the database just opened for sourceFile,
                    // and the same object is shared through the form field.
                    if (notesDatabase != null)
                    {
                        // The open database is kept on sourceFile so later steps can read documents
                        // without reopening it.
                        sourceFile.notesDatabase = notesDatabase;
                        // Turning on folder references may fail; any exception from it is
                        // swallowed so that loading the views goes ahead either way.
                        try
                        {
                            notesDatabase.FolderReferencesEnabled = true;
                        }
                        catch { }
                        // Views comes back through COM interop as an object. The views are only
                        // read when it is non-null and casts to object[]. If either test fails, no
                        // nodes are added and sourceFile.FolderList still receives the empty list.
                        if (notesDatabase.Views != null)
                        {
                            // The as-cast gives null instead of throwing when the value is some
                            // other type.
                            var views = notesDatabase.Views as object[];
                            if (views != null)
                            {
                                // cnt counts every element of the array, including any that are
                                // not NotesView, so the progress range can be larger than the
                                // number of steps actually reported.
                                int cnt = views.Count();
                                // First progress cycle: one step for each view that becomes an
                                // entry.
                                progressCallback.Begin(0, cnt);
                                // i counts only the views turned into entries, so it is the index
                                // reported to the progress callback, not the position in views.
                                int i = 0;
                                // This loop only records and classifies views and builds no tree
                                // nodes. All nodes are added in the passes after it, once every
                                // entry has its class.
                                foreach (var viewObject in views)
                                {

                                    // Elements that are not NotesView are skipped, with no entry
                                    // and no progress step.
                                    NotesView objDBView = viewObject as NotesView;
                                    if (objDBView != null)
                                    {
                                        // Each view gets exactly one entry whatever its class; the
                                        // class only decides which tree pass picks it up later.
                                        clsFolderList f = new clsFolderList();
                                        f.folderInfo = objDBView;
                                        // FullPath is never cleaned in this method, so it matches
                                        // the name Domino reports for the view, "$" and
                                        // parentheses included.
                                        f.FullPath = objDBView.Name;
                                        // The name is assigned both to the folder entry and to the
                                        // working field currentViewName. Only the working copy is
                                        // cleaned below; FolderName keeps the raw name.
                                        f.FolderName = currentViewName = objDBView.Name;
                                        // EntryCount is read once here, so MessageCount is a count
                                        // taken when the entries are built.
                                        f.MessageCount = objDBView.EntryCount;
                                        // The replacements run in this order: the GUID prefix
                                        // first, then the "($...)" wrapping, then every other
                                        // "$", so "($Inbox)" becomes "Inbox".
                                        currentViewName = currentViewName.Replace("({ff75c600-bb1a-101b-a255-00aa003f1072}", "");
                                        // The wrapper is stripped only when both ends match. A
                                        // name like "($Inbox" with no closing parenthesis keeps
                                        // its "(" and only loses the "$" on the next line,
                                        // becoming "(Inbox".
                                        if (currentViewName.StartsWith("($") && currentViewName.EndsWith(")"))
                                            currentViewName = currentViewName.Substring(2, currentViewName.Length - 3);
                                        // Every "$" is dropped, not just a leading one, so
                                        // "My$Folder" becomes "MyFolder".
                                        currentViewName = currentViewName.Replace("$", "");
                                        // The comparison is exact, after lowercasing.
                                        if (currentViewName.ToLower() == "calendar" || currentViewName.ToLower() == "mail" || currentViewName.ToLower() == "bookmarks" || currentViewName.ToLower() == "by category" || currentViewName.ToLower() == "by location" || currentViewName.ToLower() == "by author" || currentViewName.ToLower() == "by date created" || currentViewName.ToLower() == "by date modified" || currentViewName.ToLower() == "by server" || currentViewName.ToLower() == "by subject" || currentViewName.ToLower() == "inbox")
                                        {
                                            // Standard names take priority over the IsFolder flag:
                                            // a view named "($Inbox)" is cleaned to "Inbox" and
                                            // placed here whether or not Domino reports it as a
                                            // folder.
                                            f.isFolder = "__Folder0";
                                        }
                                        else if (objDBView.IsFolder)
                                        {
                                            // Views that Domino reports as folders land here, but
                                            // the keyword checks below can still move them to user
                                            // folders.
                                            f.isFolder = "__FolderS";
                                        }
                                        else
                                        {
                                            // A view that is neither a standard name nor a Domino
                                            // folder starts as a user folder. The checks below
                                            // only ever assign "__FolderU", so it never leaves
                                            // this class.
                                            f.isFolder = "__FolderU";
                                        }

                                        // This check runs after the classification above and can
                                        // override it. Each hit forces "__FolderU"; names that
                                        // just matched the standard list keep their class.
                                        if (currentViewName.ToLower() == "section 12 webu" || currentViewName.ToLower() == "calendaring & scheduling (all docs by view date)")
                                        {
                                            // For example, a folder view named "Section 12 WebU"
                                            // would otherwise be "__FolderS"; the exact match sets
                                            // it here, and the keyword chain is skipped.
                                            f.isFolder = "__FolderU";
                                        }
                                        else if (f.isFolder != "__Folder0")
                                        {
                                            // These are substring tests; the short keys "fe", "pt",
                                            // "mac" and "sip" match only as whole words, so
                                            // "conference" or "receipts" stay where they are. All
                                            // views that match become user folders.
                                            if (currentViewName.ToLower().Contains("correspondence"))
                                            {
                                                // Only the first matching test runs, but every
                                                // branch assigns the same value, so the order of the
                                                // tests does not change the result, and a new key
                                                // has the same effect wherever it is added in the
                                                // chain.
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("section"))
                                            {
                                                // Worked case: a Domino folder named "Network
                                                // Section" is first classed "__FolderS" above. Its
                                                // lowercased name contains "section", so it becomes
                                                // "__FolderU" here, before the later "network" test
                                                // is reached.
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("web"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("imprivata"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("configservices"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("ndsqldemo"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("ndsqlproduction"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("analytics"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("mfadatabase"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("configuration"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("lmu [view]"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("citrix"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("dell_system_info"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("symantec"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("microsoft"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("ibm"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (System.Text.RegularExpressions.Regex.IsMatch(currentViewName.ToLower(), @"\bmac\b"))
                                            {
                                                // The regex matches "mac" only between word
                                                // boundaries. In "mac notes" the word is bounded by
                                                // the start of the string and a space; in "machine"
                                                // the letter after it blocks the match.
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("support"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("admincp"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("2010preapp"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("live status"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("startup"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("channels"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("voicelink"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("sharepoint"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (System.Text.RegularExpressions.Regex.IsMatch(currentViewName.ToLower(), @"\bsip\b"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("getusd"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("estreamer"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("summit"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("server"))
                                            {
                                                // This is a plain substring test, so any name
                                                // containing "server", such as "Server Logs" or
                                                // "Observer", becomes a user folder.
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("exchange"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("sharepoint"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("sccm"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("release"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("mailboxes"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("agile"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("voice"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("site"))
                                            {
                                                // "site" also matches inside longer words such as
                                                // "opposite" or "website"; "website" would already
                                                // have matched "web" earlier in the chain.
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("site-preavctive"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("ti-"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("fd"))
                                            {
                                                // The two-letter key "fd" is tested as a plain
                                                // substring, unlike the whole-word regex tests, so
                                                // it matches anywhere in a name.
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("announcements"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("new domain"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("share"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("imaging"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("history"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("checklist"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("mss"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("network"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("track"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("perimeter"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("dlp"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (System.Text.RegularExpressions.Regex.IsMatch(currentViewName.ToLower(), @"\bfe\b"))
                                            {
                                                // Because "\b" also treats "-" and "_" as
                                                // boundaries, names like "fe-team" or "my_fe"
                                                // differ: the first matches, the second does not,
                                                // since "_" counts as a word character.
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("webex"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (System.Text.RegularExpressions.Regex.IsMatch(currentViewName.ToLower(), @"\bpt\b"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("start-safelist"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("backup"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("templates"))
                                            {
                                                f.isFolder = "__FolderU";
                                            }
                                            else if (currentViewName.ToLower().Contains("database"))
                                            {
                                                // A name that matches none of the keys keeps the
                                                // class set before this chain: a Domino folder stays
                                                // "__FolderS" and anything else stays "__FolderU".
                                                f.isFolder = "__FolderU";
                                            }
                                        }

                                        // Entries are appended in the order the views came from
                                        // Domino, and each tree pass below walks them in that same
                                        // order within its class.
                                        folderList.Add(f);
                                        // StepTo is called before i is incremented, so the last
                                        // step reported is one less than the number of entries.
                                        progressCallback.StepTo(i);
                                        // The progress text shows the raw view name, not the
                                        // cleaned one.
                                        progressCallback.SetText("Adding folder info: " + objDBView.Name);
                                        i++;
                                    }
                                }

                                // Second progress cycle, sized by the number of entries. The
                                // system and user passes reuse this range and only reset i, so the
                                // bar runs from 0 again in each pass.
                                progressCallback.Begin(0, folderList.Count);
                                i = 0;
                                foreach (var folder in folderList)
                                {
                                    // The cleanup from the classification loop is repeated on the
                                    // raw FolderName, because the cleaned text was kept only in
                                    // currentViewName. If one copy of these steps changes and the
                                    // others do not, the tree label differs from the name that was
                                    // classified.
                                    string st = currentViewName = folder.FolderName;
                                    st = st.Replace("({ff75c600-bb1a-101b-a255-00aa003f1072}", "");
                                    if (st.StartsWith("($") && st.EndsWith(")"))
                                        st = st.Substring(2, st.Length - 3);
                                    // Example: "($Sent)" is cut to "Sent" by the wrapper strip,
                                    // and "Drafts$" becomes "Drafts" here.
                                    st = st.Replace("$", "");
                                    // Standard folders go at the root of rootNode. A '\\' in the name
                                    // makes AddPathToTree nest it one level per segment; for example
                                    // "Projects\\2019" becomes node Projects with child 2019.
                                    if (folder.isFolder == "__Folder0")
                                        folder.TreeNode = AddPathToTree(rootNode, st, '\\', folder);
                                    // Every entry advances the progress bar, including the ones
                                    // this pass does not add to the tree.
                                    progressCallback.StepTo(i);
                                    progressCallback.SetText("Adding folder info: " + st);
                                    i++;
                                }
                                // Standard folders are added before system folders, so they appear
                                // first among rootNode's children.
                                i = 0;
                                // System pass: each "__FolderS" entry goes under a "__System"
                                // branch of rootNode, with its own cleaned path after that first
                                // segment.
                                foreach (var folder in folderList)
                                {
                                    // Like the standard pass, this pass overwrites currentViewName
                                    // with each raw name it reads.
                                    string st = currentViewName = folder.FolderName;
                                    st = st.Replace("({ff75c600-bb1a-101b-a255-00aa003f1072}", "");
                                    if (st.StartsWith("($") && st.EndsWith(")"))
                                        st = st.Substring(2, st.Length - 3);
                                    st = st.Replace("$", "");
                                    // For example, a cleaned name "Archive\\2020" is passed on as
                                    // "__System\\Archive\\2020". Entries of other classes keep the
                                    // TreeNode they had.
                                    if (folder.isFolder == "__FolderS")
                                        folder.TreeNode = AddPathToTree(rootNode, "__System\\" + st, '\\', folder);
                                    progressCallback.StepTo(i);
                                    progressCallback.SetText("Adding folder info: " + st);
                                    i++;
                                }

                                // User folders are added only when showpredefineFolder is false.
                                // When it is true, the "__FolderU" entries are still in
                                // sourceFile.FolderList but get no tree node from this method.
                                if (!showpredefineFolder)
                                {
                                    i = 0;
                                    // User pass: the same cleanup as before, with each "__FolderU"
                                    // entry placed under a "__User Folder" branch.
                                    foreach (var folder in folderList)
                                    {
                                        // Unlike the two passes before it, this pass does not
                                        // update currentViewName, so that field keeps the last name
                                        // from the system pass.
                                        string st = folder.FolderName;
                                        st = st.Replace("({ff75c600-bb1a-101b-a255-00aa003f1072}", "");
                                        if (st.StartsWith("($") && st.EndsWith(")"))
                                            st = st.Substring(2, st.Length - 3);
                                        st = st.Replace("$", "");
                                        // A user view named "Team\\Notes" is passed on as "__User
                                        // Folder\\Team\\Notes", so the user branch sits beside the
                                        // "__System" branch under rootNode.
                                        if (folder.isFolder == "__FolderU")
                                            folder.TreeNode = AddPathToTree(rootNode, "__User Folder\\" + st, '\\', folder);
                                        progressCallback.StepTo(i);
                                        progressCallback.SetText("Adding folder info: " + st);
                                        i++;
                                    }
                                }
                            }
                        }
                        // This runs whether or not any views were read, so FolderList is an empty
                        // list rather than null when the database has no readable views. Only the
                        // catch below sets it to null.
                        sourceFile.FolderList = folderList;

                    }
                    else
                    {
                        // This branch clears FolderList and logs the same text the message box
                        // shows above, without showing a dialog.
                        sourceFile.FolderList = null;
                        LogInformation("No Mail Database found, possible causes: Domino server is not a mail server, or you do not have access to this server.");
                    }
                }
                catch (Exception eq)
                {
                    // Any COM or interop failure while opening the database or reading views ends
                    // up here. Nodes already added to rootNode are left in place, while FolderList is
                    // cleared.
                    sourceFile.FolderList = null;
                    // Only the exception's message is logged and nothing is rethrown, so the
                    // caller sees the failure only as FolderList being null.
                    LogInformation(eq.Message);

                }
            }
        }

       
    }
}
