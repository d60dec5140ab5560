/*
 * Builds and drives the main form's folder tree and message list for opened Notes databases.
 * AddPathToTree turns a delimited folder path into nested tree nodes keyed by their cumulative
 * path, and records the deepest node it creates and a folder type on the folder object. Selecting
 * a node walks up to its root, matches the root's text to an opened source file and the node to
 * one of that file's folders, then queues msgHeaderWorkerThread on the thread pool behind a modal
 * progress window. The worker converts each entry of the folder's Notes view and marshals list
 * rows and progress updates onto the UI thread through the shared progressCallback field. The
 * remaining helpers map names to icons, strip RTF and control characters, read JSON dates and
 * empty temporary folders.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using System.Security.Cryptography;
using System.Resources;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Security.Policy;
using System.Security;
using System.Reflection;
using System.Media;
using System.Timers;
using Domino;
using System.Data.SQLite;
using MarkupConverter;

//Aspose.Email for .NET for converting NSF(Lotus Notes) to PST(MS Outlook Mailbox format) and EML,MBOX,MSG,HTML etc.
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Outlook;

using BrightIdeasSoftware;
using MRG.Controls.UI;

using System.Management;

using SevenZip;

using Microsoft.Exchange.WebServices.Data;
namespace braroNix
{
    public partial class braroNix : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the node for the last path segment, creating any missing segments. Each
        /// segment's key is the path up to and including it plus a trailing separator, so
        /// "Mail/Work" with '/' gives the keys "Mail/" and "Mail/Work/". An existing node is reused
        /// and becomes the parent for the next segment.
        /// </summary>
        private TreeNode AddPathToTree(TreeNode tree, string path, char pathSeparator, clsFolderList folder)
        {
            // Where the node will end up.
            TreeNode node = null;
            TreeNode[] tnArray;
            int iconIndex = 0;
            string absolutePath = string.Empty;
            MethodInvoker methodInvoker = null;

            // Leading, trailing or doubled separators produce empty segments, and each empty
            // segment becomes a node with empty text. An empty path yields one node whose key is
            // just the separator.
            string[] dirs = path.Split(pathSeparator);
            foreach (string dir in dirs)
            {
                // The trailing separator keeps keys distinct for segments that share a prefix. For
                // example, "Mail" gives "Mail/" and "Mailbox" gives "Mailbox/", so neither key is
                // mistaken for the other.
                absolutePath += dir + pathSeparator;
                // Find with true searches every descendant of tree, not only its direct children.
                // Because keys hold the whole prefix, a hit is the node for exactly this prefix at
                // whatever depth it sits.
                tnArray = tree.Nodes.Find(absolutePath, true);
                if (tnArray.Length == 0)
                {

                    // The first matching name wins. The contact test runs last, so a segment such
                    // as "Inbox" gets 0 even if it also matched a later test. The index is passed
                    // to Nodes.Add as both the normal and the selected image.
                    if (dir == "Inbox")
                        iconIndex = 0;
                    else if (dir == "Drafts")
                        iconIndex = 5;
                    else if (dir == "$Conflict")
                        iconIndex = 12;
                    else if (dir == "Sent")
                        iconIndex = 3;
                    else if (dir == "$Inbox")
                        iconIndex = 8;
                    else if (dir == "Junk E-mail")
                        iconIndex = 2;
                    else if (dir == "Archive")
                        iconIndex = 10;
                    else if (dir == "Deleted Items")
                        iconIndex = 6;
                    else if (dir == "Outbox")
                        iconIndex = 4;
                    else if (dir == "Unsent")
                        iconIndex = 3;
                    else if (dir == "Mis Correos Borrados")
                        iconIndex = 0;
                    else if (dir == "Bandeja de entrada FULL")
                        iconIndex = 3;
                    else if (dir == "Conversation View")
                        iconIndex = 3;
                    else if (dir == "_DWA_Unfiled")
                        iconIndex = 0;
                    else if (dir == "Corriere Indesiderato")
                        iconIndex = 0;
                    else if (dir == "All Documents")
                        iconIndex = 0;
                    else if (dir == "Contacts" || dir.Contains("Contact") || dir.Contains("Address"))
                        iconIndex = 7;

                    else
                        iconIndex = 0;

                    // Node creation must run on the tree control's thread. Invoke is synchronous,
                    // so node set inside the delegate is visible on the next segment.
                    if (tvwTree.InvokeRequired)
                    {
                        methodInvoker = new MethodInvoker(delegate ()
                        {
                            // A null node means this is the first segment to be created, so it
                            // goes under tree. Later segments nest under the node made or found
                            // for the previous segment.
                            if (node == null)
                            {
                                node = tree.Nodes.Add(absolutePath, dir, iconIndex, iconIndex);
                                // folder ends up holding the deepest node created in this
                                // call. If every segment already existed, its TreeNode and type
                                // are left unchanged.
                                folder.TreeNode = node;
                                folder.type = findFolderType(dir);
                            }
                            else
                            {
                                node = node.Nodes.Add(absolutePath, dir, iconIndex, iconIndex);
                                folder.TreeNode = node;
                                folder.type = findFolderType(dir);
                            }
                        });
                        tvwTree.Invoke(methodInvoker);
                    }
                    else
                    {
                        // This branch repeats the delegate's logic for calls already on the tree's
                        // thread.
                        if (node == null)
                        {
                            node = tree.Nodes.Add(absolutePath, dir, iconIndex, iconIndex);
                            folder.TreeNode = node;
                            folder.type = findFolderType(dir);
                        }
                        else
                        {
                            node = node.Nodes.Add(absolutePath, dir, iconIndex, iconIndex);
                            folder.TreeNode = node;
                            folder.type = findFolderType(dir);
                        }
                    }
                }
                else
                {
                    // An existing node does not touch folder, so folder keeps whatever TreeNode
                    // and type an earlier call gave it.
                    node = tnArray[0];
                }
            }

            return node;
        }
        /// <summary>
        /// Exact names are tested first, then substrings, and the first match decides. Only the
        /// exact name "Archives" gives "Archive". "Outbox" counts as Task and "Unsent" as Calendar.
        /// Because the Task test runs before the Contact test, "Contact Tasks" becomes "Task".
        /// Anything unmatched is "Mail".
        /// </summary>
        private string findFolderType(string foldername)
        {
            string folderType = "Mail";

            if (foldername == "Drafts" || foldername == "Bandeja de entrada")
            {
                folderType = "Mail";
            }
            else if (foldername == "$Conflict" || foldername == "Conflicts")
            {
                folderType = "Mail";
            }
            else if (foldername == "Sent")
            {
                folderType = "Mail";
            }
            else if (foldername == "$Inbox")
            {
                folderType = "Mail";
            }
            else if (foldername == "Junk E-mail")
            {
                folderType = "Mail";
            }
            else if (foldername == "Archives")
            {
                folderType = "Archive";
            }
            else if (foldername == "Deleted Items")
            {
                folderType = "Mail";
            }
            else if (foldername == "Outbox" || foldername == "Tasks" || foldername.Contains("Task") || foldername.Contains("ToDo"))
            {
                folderType = "Task";
            }
            else if (foldername == "Unsent" || foldername.Contains("Calendar") || foldername.Contains("Appointment"))
            {
                folderType = "Calendar";
            }
            else if (foldername == "Conversation History" || foldername.Contains("Conversation") || foldername.Contains("Chat"))
            {
                folderType = "Conversation";
            }
            else if (foldername == "Contacts" || foldername.Contains("Contact") || foldername.Contains("Address"))
            {
                folderType = "Contact";
            }
            else
            {
                folderType = "Mail";
            }
            return folderType;

        }
        /// <summary>
        /// Passes the key through DecryptLicenseKey and then cipherHandler. It hands the resulting
        /// text to Aspose.Email as a UTF-8 memory stream, and any exception in these steps is
        /// ignored.
        /// </summary>
        private void setupLicenseFile()
        {
            try
            {
                //Setup License file
                string decryptedKey = "LICENSE_KEY_PLACEHOLDER";

                string licenseText = DecryptLicenseKey(decryptedKey);

                string strLicenseText = cipherHandler(licenseText);
                Aspose.Email.License license = new Aspose.Email.License();
                System.IO.Stream mstream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(strLicenseText));
                mstream.Seek(0, System.IO.SeekOrigin.Begin);
                license.SetLicense(mstream);
                mstream.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// TypeEmail is compared by exact name, while ms is searched by substring, and the first
        /// match wins. For example, TypeEmail "Misc" with ms "Team Calendar" gives 3. ms is only
        /// read from the Outbox test onward, so it must be non-null unless TypeEmail matches one of
        /// the first seven names.
        /// </summary>
        private int getFolderIconIndex(string TypeEmail, string ms)
        {
            int iconIndex = 0;

            if (TypeEmail == "Drafts" || TypeEmail == "Bandeja de entrada")
            {
                iconIndex = 5;
            }
            else if (TypeEmail == "$Conflict" || TypeEmail == "Conflicts")
            {
                iconIndex = 12;
            }
            else if (TypeEmail == "Sent")
            {
                iconIndex = 3;
            }
            else if (TypeEmail == "$Inbox")
            {
                iconIndex = 8;
            }
            else if (TypeEmail == "Junk E-mail")
            {
                iconIndex = 2;
            }
            else if (TypeEmail == "Archive")
            {
                iconIndex = 10;
            }
            else if (TypeEmail == "Deleted Items")
            {
                iconIndex = 6;
            }
            else if (TypeEmail == "Outbox" || ms.Contains("Task") || ms.Contains("ToDo"))
            {
                iconIndex = 4;
            }
            else if (TypeEmail == "Unsent" || ms.Contains("Calendar") || ms.Contains("Appointment"))
            {
                iconIndex = 3;
            }
            else if (TypeEmail == "Conversation History" || ms.Contains("Conversation") || ms.Contains("Chat"))
            {
                iconIndex = 9;
            }
            else if (TypeEmail == "Contacts" || ms.Contains("Contact") || ms.Contains("Address"))
            {
                iconIndex = 7;
            }
            else if (TypeEmail == "Mis Correos Borrados")
            {
                iconIndex = 0;
            }
            else if (TypeEmail == "Conversation View" || TypeEmail == "Bandeja de entrada FULL" || TypeEmail == "Enviado" || ms.Contains("Archive") || ms.Contains("Vault"))
            {
                iconIndex = 13;
            }
            else if (TypeEmail == "_DWA_Unfiled")
            {
                iconIndex = 0;
            }
            else if (TypeEmail == "Corriere Indesiderato")
            {
                iconIndex = 0;
            }
            else if (TypeEmail == "All Documents")
            {
                iconIndex = 0;
            }
            else
                iconIndex = 0;

            return iconIndex;
        }

        public string GetLastPathSegment(string path)
        {
            // Splits on both slash kinds and drops empty pieces, so "Folders\Work/" gives "Work".
            // An empty or separator-only path gives null.
            return path.Split(new[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
        }

        /// <summary>
        /// Resolves the selected node to a source file and folder, then loads that folder's
        /// headers. A node whose root text matches no source file, or that belongs to no folder,
        /// loads nothing.
        /// </summary>
        private void foldersTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selectedNode = tvwTree.SelectedNode;
            try
            {
                if (selectedNode != null)
                {
                    string parentSource = "";
                    currentViewName = "";
                    parentSource = selectedNode.FullPath;
                    selectedFolder = null;
                    // Each tree's root text is compared with a source file's FilePath, so the
                    // top-level node text must equal the file path.
                    TreeNode rootNode = selectedNode;
                    try
                    {
                        while (rootNode.Parent != null)
                        {
                            rootNode = rootNode.Parent;
                        }


                        // If no file matches, selectedSourceFile keeps the file from the previous
                        // selection.
                        foreach (sourceFileList item in sourceFilelist)
                        {
                            if (item.FilePath == rootNode.Text)
                            {
                                selectedSourceFile = item;
                                break;
                            }
                        }



                        currentViewName = "";
                        parentSource = selectedNode.FullPath;
                        if (!string.IsNullOrEmpty(parentSource))
                        {
                            // If no source file has been chosen yet, selectedSourceFile is null
                            // here. The exception is swallowed below, currentViewName stays empty,
                            // and nothing loads.
                            if (selectedSourceFile.FolderList != null)
                            {
                                foreach (clsFolderList folder in selectedSourceFile.FolderList)
                                {
                                    // Folders are matched by node reference, not by text, so two
                                    // folders with the same name in different files stay distinct.
                                    if (folder.TreeNode == selectedNode)
                                    {
                                        currentViewName = folder.FullPath;
                                        selectedFolder = folder;
                                        break;
                                    }
                                }
                            }

                        }
                    }
                    catch
                    {
                    }


                    // An empty currentViewName means the node is not a known folder, such as a root
                    // file node, so nothing is loaded.
                    if (!string.IsNullOrEmpty(currentViewName))
                    {
                        //Execute On Background ThreadPool

                        ovlMail.ClearObjects();
                        // Fresh lists are created before the worker starts, so nothing from the
                        // previously viewed folder carries over.
                        tempMessageHeaderList = new List<clsMessageHeader>();
                        mList = new List<Aspose.Email.Mapi.MapiMessage>();
                        // The window is passed as the worker's state, and the worker casts it to
                        // IProgressCallback.
                        ProgressWindow pw = new ProgressWindow();
                        pw.Text = "Opening folder - " + GetLastPathSegment(currentViewName);

                        // The work is queued before ShowDialog because ShowDialog blocks this
                        // handler. Its modal message loop still processes the worker's Invoke
                        // calls, which keeps the list and progress updates flowing.
                        System.Threading.ThreadPool.QueueUserWorkItem(
                            new System.Threading.WaitCallback(msgHeaderWorkerThread), pw);

                        pw.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #region Form Events

        /// <summary>
        /// state must be an IProgressCallback. The "as" cast yields null otherwise, and the first
        /// IsAborting check would throw. The callback is kept in a shared field for the duration of
        /// the load and cleared when the load ends.
        /// </summary>
        void msgHeaderWorkerThread(object state)
        {
            Domino.NotesView notesView;
            Domino.NotesViewEntryCollection viewCollection;
            int i;

            Domino.NotesViewEntry entryView;
            Aspose.Email.Mapi.MapiMessage msg;
            string fromSender;

            progressCallback = state as IProgressCallback;
            MethodInvoker methodInvoker = null;
            if (!progressCallback.IsAborting)
            {
                // The list is cleared on the UI thread through ClearListView before any rows are
                // added.
                if (tvwTree.InvokeRequired)
                {
                    methodInvoker = new MethodInvoker(ClearListView);
                    tvwTree.Invoke(methodInvoker);
                }
                else
                {
                    ovlMail.ClearObjects();
                }

                try
                {
                    // lstMessageHeaderList is rebuilt for each load and filled on this worker
                    // thread alongside the visible list.
                    lstMessageHeaderList = new List<clsMessageHeader>();

                }
                catch (Exception)
                {

                }

                if (!progressCallback.IsAborting)
                {
                    progressCallback.SetText("Populating Message Headers");
                }

                int loadedCount = 0;
                int entryCount = 0;
                // A failing view or entry ends the load with its message; End below still runs, so
                // the progress window closes and the rows read so far stay.
                try
                {
                    // With no source file or database, nothing is read, but End still runs.
                    if (selectedSourceFile != null && selectedSourceFile.notesDatabase != null)
                    {
                        // The converter must receive the database, exporter, HTML option, temp
                        // folder and folder path before any entry is converted. A null
                        // selectedFolder throws here and is reported by the catch.
                        nsfReader = new NsfToPstConversion.NSFMessageConverter();
                        nsfReader.SetDatabase(selectedSourceFile.notesDatabase);
                        nsfReader.SetDXLExporter(selectedSourceFile.exporter);
                        nsfReader.SetConvertStandardEmailtoHTML(selectedSourceFile.extactBodyByDXL);
                        nsfReader.SetTempFolder(tempFolder);
                        nsfReader.SetFolderPath(selectedFolder.FullPath);

                        // The view is looked up by the folder's full path, so folder paths must
                        // match the database's view names.
                        notesView = selectedSourceFile.notesDatabase.GetView(selectedFolder.FullPath);
                        if (notesView != null)
                        {

                            viewCollection = notesView.AllEntries;

                            if (viewCollection != null)
                            {
                                entryCount = viewCollection.Count;
                                progressCallback.Begin(0, entryCount);

                                // GetNthEntry is 1-based in the Domino API, so the loop runs from
                                // 1 to Count inclusive. After an abort, the remaining iterations
                                // do nothing.
                                for (i = 1; i <= entryCount; i++)
                                {
                                    if (!progressCallback.IsAborting)
                                    {
                                        methodInvoker = null;
                                        entryView = viewCollection.GetNthEntry(i);

                                        clsMessageHeader messageHeader = new clsMessageHeader();
                                        // A null message is skipped and does not advance the progress
                                        // counter, so the bar can stop short of entryCount.
                                        msg = nsfReader.convertMapiMessageFromMessageObject(entryView, messageHeader);

                                        if (msg != null)
                                        {
                                            messageHeader.isRead = false;
                                            fromSender = msg.SenderName;
                                            // A sender with an address is shown as "Name
                                            // (address)". Without an address, only the name is
                                            // shown.
                                            if (msg.SenderEmailAddress != "" && msg.SenderEmailAddress != null)
                                            {
                                                fromSender = fromSender + " (" + msg.SenderEmailAddress + ")";
                                            }
                                            messageHeader.szFrom = fromSender;


                                            messageHeader.szSubject = msg.Subject;
                                            // The date text uses the current culture's default
                                            // date and time format.
                                            messageHeader.szDate = msg.DeliveryTime.ToString();

                                            // The row goes to the list on the UI thread, as the
                                            // progress below does.
                                            if (ovlMail.InvokeRequired)
                                            {
                                                ovlMail.Invoke(new MethodInvoker(delegate () { ovlMail.AddObject(messageHeader); }));
                                            }
                                            else
                                            {
                                                ovlMail.AddObject(messageHeader);
                                            }
                                            lstMessageHeaderList.Add(messageHeader);
                                            if (!progressCallback.IsAborting)
                                            {
                                                if (tvwTree.InvokeRequired)
                                                {
                                                    // loadedCount is captured and incremented inside the
                                                    // delegate on the UI thread. Invoke is synchronous,
                                                    // so each step finishes before the next entry is
                                                    // read.
                                                    methodInvoker = new MethodInvoker(delegate ()
                                                    {
                                                        loadedCount++;
                                                        progressCallback.StepTo(loadedCount);
                                                        progressCallback.SetText("Opening - " + loadedCount.ToString() + "/" + entryCount.ToString() + " : " + messageHeader.szSubject);
                                                    });
                                                    tvwTree.Invoke(methodInvoker);
                                                }
                                                else
                                                {
                                                    loadedCount++;
                                                    progressCallback.StepTo(loadedCount);
                                                    progressCallback.SetText("Opening - " + loadedCount.ToString() + "/" + entryCount.ToString() + " : " + messageHeader.szSubject);
                                                }
                                            }
                                        }
                                    }

                                } //for loop ends
                            } //Messages exist
                        } //If notesView
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }

            // End is called even when the load aborted or failed. Clearing the field afterward
            // leaves no callback behind for a later load.
            progressCallback.End();

            progressCallback = null;
        }

        //Convert RTF To HTML
        private string ConvertRtfToHtml(string body)
        {
            // Converts RTF to HTML on the window's UI thread. Invoke is synchronous, so the result
            // is set before the method returns. On failure it shows the error and returns an empty
            // string.
            MethodInvoker methodInvoker = null;
            string convertIntoHTML = "";
            try
            {
                // The converter is created on the calling thread, but when Invoke is needed it is
                // used on the window's thread.
                MarkupConverter1 convert = new MarkupConverter1();
                methodInvoker = new MethodInvoker(delegate ()
                {
                    convertIntoHTML = convert.ConvertRtfToHtml(body);
                });

                if (this.InvokeRequired)
                {
                    this.Invoke(methodInvoker);
                }
                else
                {
                    convertIntoHTML = convert.ConvertRtfToHtml(body);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, eVmNdWSgnk.pd_title);
            }

            return convertIntoHTML;
        }

        //find jenis icon berdasarkan email type
        private string getIcon(string TypeEmail)
        {
            string icons = "0.png";
            if (TypeEmail.Contains("Calendar") || TypeEmail.Contains("Appointment"))
            {
                icons = "1.png";
            }
            else if (TypeEmail.Contains("Contact") || TypeEmail.Contains("Address"))
            {
                icons = "2.png";
            }
            else if (TypeEmail.Contains("Task") || TypeEmail.Contains("ToDo"))
            {
                icons = "3.png";
            }
            else if (TypeEmail.Contains("Journal") || TypeEmail.Contains("Notes"))
            {
                icons = "4.png";
            }
            else if (TypeEmail.Contains("Archive") || TypeEmail.Contains("Vault") || TypeEmail.Contains("Retention") || TypeEmail.Contains("Backup"))
            {
                icons = "5.png";
            }
            else if (TypeEmail.Contains("Conversation") || TypeEmail.Contains("Chat"))
            {
                icons = "6.png";
            }
            else
                icons = "0.png";

            return icons;
        }

        /// <summary>
        /// Cleans a string in place in three steps. First, listed control characters and '/', '('
        /// and ')' become spaces. Next, each list value other than techSpecVal and "0.0" is
        /// replaced with separator. Finally, the result is trimmed. Null or empty input is left
        /// unchanged.
        /// </summary>
        private static void ReturnValuesHelperClass(ref string stringToBeStripped, List<string> tech_valList, string separator, string techSpecVal
                                                    )
        {
            try
            {
                if (!string.IsNullOrEmpty(stringToBeStripped))
                {

                    // This step runs first, so a list value containing '/', '(' or ')' no longer
                    // matches in the next step. For example, "a(b)" becomes "a b ", and the final
                    // trim makes it "a b".
                    stringToBeStripped = stringToBeStripped.Replace('\b', ' ').Replace('\0', ' ').Replace('\t', ' ').Replace('\r', ' ').Replace('\a', ' ').Replace('\v', ' ')
                    .Replace('\x02', ' ')
                    .Replace('/', ' ')
                    .Replace('\x03', ' ')
                    .Replace('(', ' ')
                    .Replace(')', ' ')
                    .Replace('\x14', ' ').Replace('\x1B', ' ').Replace('\x10', ' ').Replace('\x12', ' ').Replace('\x15', ' ').Replace('\x19', ' ').Replace('\x04', ' ').Replace('\x11', ' ').Replace('\x16', ' ').Replace('\x0f', ' ').Replace('\x19', ' ').Replace('\x0E', ' ').Replace('\x12', ' ').Replace('\x13', ' ');

                    if (tech_valList.Count > 0)
                    {

                        for (int index = 0; index < tech_valList.Count; index++)
                        {
                            try
                            {
                                // An empty or null list value makes Replace throw. The inner catch
                                // skips just that value and carries on with the rest of the list.
                                if (tech_valList[index] != techSpecVal && (tech_valList[index] != "0.0"))
                                {
                                    stringToBeStripped = stringToBeStripped.Replace(tech_valList[index], separator);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    stringToBeStripped = stringToBeStripped.Trim();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Detects RTF by a case-insensitive "{\rtf1" or "{rtf1" marker and strips it. Other text
        /// is returned unchanged. A null body throws on ToLower and the method returns an empty
        /// string.
        /// </summary>
        private static string StripRichTextCodesFromMessageBody(string msgBody)
        {
            try
            {
                if (msgBody.ToLower().Contains("{\\rtf1") || msgBody.ToLower().Contains("{rtf1"))
                {
                    return RichTextStripper.StripRichTextFormat(msgBody);
                }
                else
                {
                    return msgBody;
                }
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Reads the first "/Date(n)/" with exactly 13 digits as milliseconds since the Unix epoch
        /// in UTC, then converts it to local time. Other forms, such as a timezone offset or a
        /// different digit count, fall back to the current time. A caller therefore cannot tell a
        /// parse failure from a real current date.
        /// </summary>
        System.DateTime GetDateFromJson(string jsonString)
        {
            string regex = @"\/Date\([0-9]{13}\)\/";
            Match match = Regex.Match(jsonString, regex, RegexOptions.IgnoreCase);
            if (match.Success)
            {
                string matchValue = match.Value.ToString();
                long milliseconds;
                // "/Date(" is six characters long, so the 13 digits start at index 6.
                if (long.TryParse(matchValue.Substring(6, 13), out milliseconds))
                {
                    return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds).ToLocalTime();
                }
                else
                {
                    return System.DateTime.Now;
                }
            }
            else
            {
                return System.DateTime.Now;
            }
        }
        /// <summary>
        /// Empties path recursively. Files go first, then each subfolder is emptied and then
        /// deleted, and the folder at path itself is kept. The first exception stops the remaining
        /// work at that level with no report.
        /// </summary>
        private void DeleteTempFiles(string path)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    DeleteTempFiles(dir.FullName);
                    dir.Delete();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
