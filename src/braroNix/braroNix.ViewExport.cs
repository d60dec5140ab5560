/*
 * Lists the documents of one Notes view in the ovlMail grid and extracts their file attachments to
 * disk. MoveMailBoxList is the background worker entry point. It resets _FilterMailLinkList, then
 * hands currentViewName to one of four routines. The two export routines shown here walk the view
 * entries in order and build one MailLinkList row per document. Each row is appended to
 * _FilterMailLinkList and to ovlMail, and both progress displays are advanced. Both routines read
 * the shared notesDatabase, tempFolder, isStopped and objFrm fields, and they do nothing when
 * notesDatabase is null. GetAttachmentExtractPath screens every attachment name before anything is
 * extracted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using MRG.Controls.UI;
using Domino;
using Microsoft.Exchange.WebServices.Data;
using MarkupConverter;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Data.SQLite;
using SevenZip;
using ExchangeServiceBinding = Microsoft.Exchange.WebServices.Data.ExchangeService;
using Item = Domino.NotesItem;
using BrightIdeasSoftware;
namespace braroNix
{
    public partial class braroNix : Form
    {
        /// <summary>
        /// Background worker body: locks the start control and shows a block progress bar, picks an
        /// export routine from the view name in currentViewName, then restores the controls. Each UI
        /// step is marshalled with Invoke when called off the UI thread.
        /// </summary>
        private void MoveMailBoxList(object sender, DoWorkEventArgs e)
        {
            // Controls belong to the UI thread, so when this runs on the worker thread the changes
            // go through tvwTree.Invoke. Invoke blocks until they are applied, which means the
            // grid is already empty before any export adds rows.
            if (this.tvwTree.InvokeRequired)
            {
                this.tvwTree.Invoke((MethodInvoker)(delegate
                {
                    this.tvwTree.Enabled = false;
                    this.pbbAction.Visible = true;
                    this.pbbAction.Style = ProgressBarStyle.Blocks;
                    this.ovlMail.ClearObjects();
                    this.lblStatus.Text = "zenvarel NSF TO PST 실행중입니다..";
                }));
            }
            else
            {
                this.tvwTree.Enabled = false;
                this.pbbAction.Visible = true;
                this.pbbAction.Style = ProgressBarStyle.Blocks;
                this.ovlMail.ClearObjects();
                this.lblStatus.Text = "zenvarel NSF TO PST 실행중입니다..";
            }

            try
            {
                // A fresh list is made on every run so rows from the previously exported view are
                // dropped; the routines below only append to it.
                _FilterMailLinkList = new List<MailLinkList>();
            }
            catch (Exception)
            {
            }

            // Branch order matters: the tests are substring matches, so a name that contains both
            // "RO." and "RFC822LETTER" goes to UpdateFolderTable. Only "($Inbox)" is compared
            // exactly.
            if (currentViewName.IndexOf("RO.") != -1) {
                UpdateFolderTable(currentViewName);
            } else if (currentViewName.IndexOf("RFC822LETTER") != -1) {
                ExportToRFC822(currentViewName);
            }else if(currentViewName == "($Inbox)") {
                ExportToRFC822(currentViewName);
            } else if (currentViewName.IndexOf("시간/날짜") != -1) {
                ExportToRFC822HomeView(currentViewName);
            }else if (currentViewName.IndexOf("RFC822북마크") != -1) {
                ExportToRFC822HomeView(currentViewName);
            } else {
                LoadFolderMails(currentViewName);
            }

            // This runs once the chosen routine returns, whether it finished, stopped on
            // isStopped, or caught its own exception.
            if (this.tvwTree.InvokeRequired)
            {
                this.tvwTree.Invoke((MethodInvoker)(delegate
                {
                    this.tvwTree.Enabled = true;
                    // The style goes back to Marquee before the bar is hidden, undoing the Blocks
                    // style set at the start of the run.
                    this.pbbAction.Style = ProgressBarStyle.Marquee;
                    this.pbbAction.Visible = false;
                    this.lblStatus.Text = "";
                }));
            }
            else
            {
                this.tvwTree.Enabled = true;
                this.pbbAction.Style = ProgressBarStyle.Marquee;
                this.pbbAction.Visible = false;
                this.lblStatus.Text = "";
            }
        }

        /// <summary>
        /// Exports calendar-style views by scanning every item of each document and matching on its
        /// name. Rows are tagged "TABLE2", and their body is always left empty. Name matching is
        /// exact and case-sensitive, and if a name occurs more than once the last one wins.
        /// </summary>
        private void ExportToRFC822HomeView(String viewName)
        {
            try
            {
                // The caller has already made a new list, so this only matters when the method
                // runs with rows left over from an earlier export.
                if (_FilterMailLinkList.Count > 0)
                {
                    _FilterMailLinkList = new List<MailLinkList>();
                }
                // With no open database the method returns without touching the grid or the
                // progress bar.
                if (notesDatabase != null)
                {
                    NotesView view = notesDatabase.GetView(viewName);
                    NotesViewEntryCollection entries = view.AllEntries;

                    String body = "";
                    String startdate = "";
                    String enddate = "";
                    String JNAME = "";
                    String From = "";
                    String Date = "";
                    String Subject = "";
                    String locations = "";
                    String STARTDATE_TIMEZONE_IDENTITY = "";
                    String ENDDATE_TIMEZONE_IDENTITY = "";
                    int count = 0;

                    List<AttachmentList> attachs = new List<AttachmentList>();
                    // The maximum is raised only for views with more than 100 entries; smaller
                    // views keep the current maximum. pbbAction.Value must stay between Minimum
                    // and Maximum, so progress values 1 to Count are expected to fit within it.
                    if (tvwTree.InvokeRequired)
                    {
                        this.tvwTree.Invoke((MethodInvoker)(delegate ()
                        {
                            if (entries.Count > 100)
                            {
                                this.pbbAction.Maximum = entries.Count;
                                objFrm.ProgressMaximumValue = entries.Count;
                            }
                        }));
                    }
                    else if (entries.Count > 100)
                    {
                        this.pbbAction.Maximum = entries.Count;
                        objFrm.ProgressMaximumValue = entries.Count;
                    }
                    // GetNthEntry is 1-based, so i runs from 1 to Count inclusive and also serves
                    // as the progress value and the attachment folder suffix.
                    for (int i = 1; i <= entries.Count; i++)
                    {
                        // isStopped is checked once per document, so a stop request takes effect
                        // only after the current document finishes.
                        if (isStopped)
                            break;

                        // The fields are cleared per document, so a document lacking an item
                        // leaves it empty rather than keeping the previous document's value.
                        JNAME = "";
                        From = Date = Subject = locations = startdate = enddate = "";
                        STARTDATE_TIMEZONE_IDENTITY = ENDDATE_TIMEZONE_IDENTITY = "";
                        NotesViewEntry entry = entries.GetNthEntry(i);
                        NotesDocument doc = entry.Document;
                        // Items arrives as an untyped object holding an array of NotesItem, hence
                        // the casts before indexing.
                        Object items = doc.Items;
                        Array arrItem = (Array)items;

                        for (int idx = 0; idx < arrItem.Length; idx++)
                        {
                            Item tr = (Item)arrItem.GetValue(idx);
                            if (tr.Name == "From")
                            {
                                From = tr.Text;
                            }
                            if (tr.Name == "$Location")
                            {
                                locations = tr.Text;
                            }
                            if (tr.Name == "Subject")
                            {
                                Subject = tr.Text;
                            }
                            if (tr.Name == "StartDateTime")
                            {
                                // StartDateTime fills both Date and startdate, so szDate and
                                // startdate carry the same text for these rows.
                                Date = tr.Text;
                                startdate = Date;
                            }
                            if (tr.Name == "$TIMEZONE")
                            {
                                STARTDATE_TIMEZONE_IDENTITY = tr.Text;
                            }
                            if (tr.Name == "$TIMEZONE2")
                            {
                                ENDDATE_TIMEZONE_IDENTITY = tr.Text;
                            }
                            if (tr.Name == "EndDateTime")
                            {
                                enddate = tr.Text;
                            }
                            // The attachment list is rebuilt inside the item loop, so the list
                            // kept for the row is the one built during the pass over the last
                            // item.
                            attachs = new List<AttachmentList>();
                            if (doc.HasEmbedded)
                            {
                                Object[] items2 = (Object[])doc.Items;
                                foreach (NotesItem k in items2)
                                {
                                    // Only items named exactly "$FILE" count as attachments, and
                                    // the first value is the attachment name. JNAME collects these
                                    // names separated by spaces, but it is never copied into the
                                    // row.
                                    if (k.Name.Equals("$FILE"))
                                    {
                                        Object[] values = (Object[])k.Values;
                                        JNAME = JNAME + values[0].ToString() + " ";
                                        var fileName = values[0].ToString();
                                        // Each document gets a subfolder named after its position,
                                        // for example tempFolder + "7", so equal file names from
                                        // different documents do not collide.
                                        var attachmentFolder = tempFolder + i.ToString();
                                        Directory.CreateDirectory(attachmentFolder);
                                        var fullfilePath = GetAttachmentExtractPath(attachmentFolder, fileName);
                                        // A rejected name is skipped: it is neither listed nor
                                        // extracted, and the remaining $FILE items are still
                                        // processed.
                                        if (fullfilePath == null)
                                            continue;
                                        AttachmentList list_attach = new AttachmentList();
                                        list_attach.fileName = fileName;
                                        list_attach.filepath = fullfilePath;
                                        attachs.Add(list_attach);
                                        // Extraction writes to the checked path returned above,
                                        // never to the raw attachment name.
                                        NotesEmbeddedObject ob = doc.GetAttachment(values[0].ToString());
                                        ob.ExtractFile(fullfilePath);

                                    }
                                }
                            }
                        }

                        // count rises once for each document reached, with no skips, so szNo
                        // equals i; for example, the fifth entry gets szNo 5.
                        count++;
                        FilterMailLinkList = new MailLinkList();
                        FilterMailLinkList.szNo = count;
                        FilterMailLinkList.szFrom = From;
                        FilterMailLinkList.locations = locations;
                        FilterMailLinkList.szSubject = Subject;
                        FilterMailLinkList.body = body;
                        FilterMailLinkList.szDate = Date;
                        FilterMailLinkList.startdate = startdate;
                        FilterMailLinkList.enddate = enddate;
                        FilterMailLinkList.szTYPE = "TABLE2";
                        // szATTSTAT is "OK" only when at least one attachment passed the name
                        // check; otherwise List_Attachment is left unset on the row.
                        if (attachs.Count > 0)
                        {
                            FilterMailLinkList.szATTSTAT = "OK";
                            FilterMailLinkList.List_Attachment = attachs;
                        }
                        else
                        {
                            FilterMailLinkList.szATTSTAT = "NO";
                        }
                        FilterMailLinkList.startdate_timezone = STARTDATE_TIMEZONE_IDENTITY;
                        FilterMailLinkList.enddate_timezone = ENDDATE_TIMEZONE_IDENTITY;
                        _FilterMailLinkList.Add(FilterMailLinkList);
                        // The row object is captured by the delegate; Invoke is synchronous, so it
                        // is added before the next iteration replaces FilterMailLinkList.
                        if (ovlMail.InvokeRequired)
                        {
                            this.ovlMail.Invoke((MethodInvoker)(delegate ()
                            {
                                this.ovlMail.AddObject(FilterMailLinkList);
                                // Because Invoke is synchronous, the progress value and status
                                // text match the row just added before the next document is read.
                                this.pbbAction.Value = i;
                                objFrm.prStatus = Subject;
                                objFrm.ProgressValue = i;
                            }));
                        }
                        else
                        {
                            this.ovlMail.AddObject(FilterMailLinkList);
                            this.pbbAction.Value = i;
                            objFrm.prStatus = Subject;
                            objFrm.ProgressValue = i;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               // Any exception ends the whole export. Rows already added stay in the grid and the
               // list, and MoveMailBoxList then restores the controls.
               MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Exports mail-style views by reading named items directly; rows are tagged "NOTE".
        /// Each field takes the first value of its item.
        /// </summary>
        private void ExportToRFC822(String viewName)
        {
            try
            {
                // Unlike the home-view export, this method does not clear _FilterMailLinkList
                // itself; it relies on the fresh list made by MoveMailBoxList.
                if (notesDatabase != null)
                {
                    NotesView view = notesDatabase.GetView(viewName);
                    NotesViewEntryCollection entries = view.AllEntries;

                    String body = "";
                    String startdate = "";
                    String enddate = "";
                    String JNAME = "";
                    String From = "";
                    String Date = "";
                    String Subject = "";
                    String locations = "";
                    String STARTDATE_TIMEZONE_IDENTITY = "";
                    String ENDDATE_TIMEZONE_IDENTITY = "";
                    int count = 0;

                    List<AttachmentList> attachs = new List<AttachmentList>();
                    if (tvwTree.InvokeRequired)
                    {
                        this.tvwTree.Invoke((MethodInvoker)(delegate ()
                        {
                            if (entries.Count > 100)
                            {
                                this.pbbAction.Maximum = entries.Count;
                                objFrm.ProgressMaximumValue = entries.Count;
                            }
                        }));
                    }
                    else if (entries.Count > 100)
                    {
                        this.pbbAction.Maximum = entries.Count;
                        objFrm.ProgressMaximumValue = entries.Count;
                    }
                    // Same loop shape as the home-view export: 1-based entries, a stop check per
                    // document, and i as the progress value.
                    for (int i = 1; i <= entries.Count; i++)
                    {
                        if (isStopped)
                            break;

                        JNAME = "";
                        NotesViewEntry entry = entries.GetNthEntry(i);
                        NotesDocument doc = entry.Document;
                        // GetItemValue returns a value for every document, so a field here does
                        // not carry over from the previous document.
                        From = GetFirstStringItem(doc.GetItemValue("From"));
                        locations = GetFirstStringItem(doc.GetItemValue("$Location"));
                        Subject = GetFirstStringItem(doc.GetItemValue("Subject"));
                        startdate = GetFirstStringItem(doc.GetItemValue("StartDateTime"));
                        enddate = GetFirstStringItem(doc.GetItemValue("EndDateTime"));
                        STARTDATE_TIMEZONE_IDENTITY = GetFirstStringItem(doc.GetItemValue("$TIMEZONE"));
                        ENDDATE_TIMEZONE_IDENTITY = GetFirstStringItem(doc.GetItemValue("$TIMEZONE2"));
                        // Body is read here but not in the home-view export, so only NOTE rows
                        // carry text in body.
                        body = GetFirstStringItem(doc.GetItemValue("Body"));

                        // Here the attachment list is built once per document, after all fields
                        // have been read.
                        attachs = new List<AttachmentList>();
                        if (doc.HasEmbedded)
                        {
                            Object[] items2 = (Object[])doc.Items;
                            foreach (NotesItem k in items2)
                            {
                                if (k.Name.Equals("$FILE"))
                                {
                                    Object[] values = (Object[])k.Values;
                                    JNAME = JNAME + values[0].ToString() + " ";
                                    var fileName = values[0].ToString();
                                    // Same per-document folder scheme as the home-view export:
                                    // tempFolder followed by the 1-based entry position.
                                    var attachmentFolder = tempFolder + i.ToString();
                                    Directory.CreateDirectory(attachmentFolder);
                                    var fullfilePath = GetAttachmentExtractPath(attachmentFolder, fileName);
                                    // A name refused by GetAttachmentExtractPath is skipped
                                    // without extraction, while later $FILE items of the same
                                    // document continue.
                                    if (fullfilePath == null)
                                        continue;
                                    AttachmentList list_attach = new AttachmentList();
                                    list_attach.fileName = fileName;
                                    list_attach.filepath = fullfilePath;
                                    attachs.Add(list_attach);
                                    NotesEmbeddedObject ob = doc.GetAttachment(values[0].ToString());
                                    ob.ExtractFile(fullfilePath);

                                }
                            }
                        }

                        // Date is never assigned in this method, so szDate stays empty and the
                        // start time travels only in startdate.
                        count++;
                        FilterMailLinkList = new MailLinkList();
                        FilterMailLinkList.szNo = count;
                        FilterMailLinkList.szFrom = From;
                        FilterMailLinkList.locations = locations;
                        FilterMailLinkList.szSubject = Subject;
                        FilterMailLinkList.body = body;
                        FilterMailLinkList.szDate = Date;
                        FilterMailLinkList.startdate = startdate;
                        FilterMailLinkList.enddate = enddate;
                        FilterMailLinkList.szTYPE = "NOTE";
                        if (attachs.Count > 0)
                        {
                            FilterMailLinkList.szATTSTAT = "OK";
                            FilterMailLinkList.List_Attachment = attachs;
                        }
                        else
                        {
                            FilterMailLinkList.szATTSTAT = "NO";
                        }
                        FilterMailLinkList.startdate_timezone = STARTDATE_TIMEZONE_IDENTITY;
                        FilterMailLinkList.enddate_timezone = ENDDATE_TIMEZONE_IDENTITY;
                        // Rows are added to the backing list before the grid, in the same order,
                        // so list position and szNo agree.
                        _FilterMailLinkList.Add(FilterMailLinkList);
                        if (ovlMail.InvokeRequired)
                        {
                            this.ovlMail.Invoke((MethodInvoker)(delegate ()
                            {
                                this.ovlMail.AddObject(FilterMailLinkList);
                                this.pbbAction.Value = i;
                                objFrm.prStatus = Subject;
                                objFrm.ProgressValue = i;
                            }));
                        }
                        else
                        {
                            this.ovlMail.AddObject(FilterMailLinkList);
                            this.pbbAction.Value = i;
                            objFrm.prStatus = Subject;
                            objFrm.ProgressValue = i;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the home-view export, an exception stops the loop and leaves earlier rows
                // in place.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns a path inside folder for an attachment name, or null when the name cannot be
        /// placed there. Path.GetFileName drops any directory part, so "..\\..\\a.txt" becomes
        /// "a.txt". An empty result and the names "." and ".." are refused.
        /// </summary>
        private static string GetAttachmentExtractPath(string folder, string attachmentName)
        {
            string name = Path.GetFileName(attachmentName);
            if (string.IsNullOrEmpty(name) || name == "." || name == "..")
                return null;
            // A separator is appended so the prefix test works on whole folder names. With base
            // "C:\\t\\7\\", the path "C:\\t\\70\\a.txt" fails even though it begins with
            // "C:\\t\\7".
            string baseDir = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves the combined path, so the check compares the real target
            // location rather than the raw text.
            string target = Path.GetFullPath(Path.Combine(folder, name));
            // The comparison ignores case, matching how Windows treats file paths.
            if (!target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                return null;
            // The result is folder plus the bare name, not the normalised target, so it keeps
            // whatever form folder had, relative or absolute.
            return folder + "\\" + name;
        }
    }
}
