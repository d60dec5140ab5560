/*
 * Reads every entry of a Notes view in the open database into MailLinkList rows, which hold the
 * sender, the recipients, the subject, the date, an HTML body, a plain body and the attachments
 * saved to disk, and adds each row to _FilterMailLinkList and the ovlMail list. Body text comes
 * from the MIME tree of the Body item, with base64 parts decoded as UTF-8, or, when there is no
 * MIME entity, from DXL or the item values. ItemValueToString turns every header item into a
 * string. The loop reads the shared isStopped flag and tempFolder, and it updates the progress
 * controls on the UI thread. The rest of the file handles form start-up and tree check
 * propagation, and holds small byte, regex and path helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Domino;

namespace braroNix
{
    public partial class braroNix : Form
    {
        /// <summary>
        /// Entries are visited by 1-based position. Body and header reads for a message sit in
        /// separate try blocks that swallow errors, so a message that fails still becomes a row
        /// with whatever fields were read. Any exception outside those blocks ends the whole load
        /// and is shown in a message box.
        /// </summary>
        private void LoadFolderMails(string viewName)
        {
            try
            {
                // A fresh list is assigned instead of clearing the old one, so a list that is
                // already empty is left as it is.
                if (_FilterMailLinkList.Count > 0)
                {
                    _FilterMailLinkList = new List<MailLinkList>();
                }
                if (notesDatabase != null)
                {
                    NotesViewEntryCollection entries = notesDatabase.GetView(viewName).AllEntries;
                    List<AttachmentList> list = new List<AttachmentList>();
                    int num = 1;
                    // From a worker thread both progress maximums are set through Invoke. On the
                    // UI thread they are set only when the view has more than 100 entries.
                    if (tvwTree.InvokeRequired) tvwTree.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        pbbAction.Maximum = entries.Count;
                        objFrm.ProgressMaximumValue = entries.Count;
                    });
                    else if (entries.Count > 100)
                    {
                        pbbAction.Maximum = entries.Count;
                        objFrm.ProgressMaximumValue = entries.Count;
                    }
                    // num is the entry position, the progress value and the row number at once, so
                    // it has to stay 1-based and in step with GetNthEntry.
                    while (num <= entries.Count)
                    {
                        // isStopped is checked once per message, so stopping takes effect between
                        // messages, never partway through one.
                        if (isStopped)
                        {
                            break;
                        }
                        // Each field starts as "", so a failed read leaves an empty string and not
                        // null in the row.
                        MailLinkList mailLink = new MailLinkList();
                        string htmlBody = "";
                        string partText = "";
                        string plainText = "";
                        string plainBody = "";
                        // Any exception here, such as a FormatException from DecodeBase64 on bad
                        // input, leaves both bodies empty for this message only, and its headers
                        // are still read below.
                        try
                        {
                            NotesViewEntry nthEntry = entries.GetNthEntry(num);
                            if (nthEntry != null)
                            {
                                NotesDocument document = nthEntry.Document;
                                string htmlText = "";
                                var bodyItem = document.GetFirstItem("Body");
                                if (bodyItem != null)
                                {
                                    // When the item gives no MIME entity, the document is asked
                                    // for the Body MIME entity before the non-MIME path is used.
                                    NotesMIMEEntity notesMIMEEntity = bodyItem.GetMIMEEntity();
                                    if (notesMIMEEntity == null)
                                    {
                                        notesMIMEEntity = document.GetMIMEEntity("Body");
                                    }
                                    if (notesMIMEEntity != null)
                                    {
                                        // The subtype test is case-insensitive, so
                                        // "Multipart/Alternative" is matched too. Every html part
                                        // and every plain part found in the walk is appended.
                                        if (notesMIMEEntity.ContentType.ToLower() == "multipart" && notesMIMEEntity.ContentSubType.ToLower() == "alternative")
                                        {
                                            NotesMIMEEntity partEntity = notesMIMEEntity.GetFirstChildEntity();
                                            while (partEntity != null)
                                            {
                                                // Base64 parts are decoded as UTF-8 no matter which
                                                // charset the part declares.
                                                if (partEntity.Encoding.ToString() == "base64")
                                                {
                                                    if (partEntity.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        partText = partEntity.ContentAsText;
                                                        partText = DecodeBase64(partText);
                                                        // CRLF is turned into <br> so that line breaks still
                                                        // show when the text is rendered as HTML.
                                                        partText = partText.Replace("\r\n", "<br>");
                                                        partText = partText.Replace("<br>\r\n", "");
                                                        htmlText += partText;
                                                    }
                                                    else if (partEntity.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        partText = partEntity.ContentAsText;
                                                        plainText += DecodeBase64(partText);
                                                    }
                                                }
                                                else if (partEntity.ContentSubType.ToLower().ToString() == "html")
                                                {
                                                    partText = partEntity.ContentAsText;
                                                    partText = partText.Replace("\r\n", "<br>");
                                                    partText = partText.Replace("<br>\r\n", "");
                                                    htmlText += partText;
                                                }
                                                else if (partEntity.ContentSubType.ToLower().ToString() == "plain")
                                                {
                                                    plainText += partEntity.ContentAsText;
                                                }
                                                // The walk is depth-first: first child, else next
                                                // sibling, else the parent's next sibling. It climbs
                                                // only one level. For alternative{plain, html},
                                                // plain goes to html, and html has no child and no
                                                // sibling, so the walk moves to the root's next
                                                // sibling, which is null, and stops.
                                                NotesMIMEEntity nextEntity = partEntity.GetFirstChildEntity();
                                                if (nextEntity == null)
                                                {
                                                    nextEntity = partEntity.GetNextSibling();
                                                    if (nextEntity == null)
                                                    {
                                                        nextEntity = partEntity.GetParentEntity();
                                                        if (nextEntity != null)
                                                        {
                                                            nextEntity = nextEntity.GetNextSibling();
                                                        }
                                                    }
                                                }
                                                partEntity = nextEntity;
                                            }
                                        }
                                        else
                                        {
                                            // This is a single-part body. Errors here are
                                            // swallowed so that the headers are still read.
                                            if (notesMIMEEntity.Encoding.ToString() == "base64")
                                            {
                                                try
                                                {
                                                    if (notesMIMEEntity.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        partText = notesMIMEEntity.ContentAsText;
                                                        partText = DecodeBase64(partText);
                                                        partText = partText.Replace("\r\n", "<br>");
                                                        partText = partText.Replace("<br>\r\n", "");
                                                        htmlText += partText;
                                                    }
                                                    else if (notesMIMEEntity.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        partText = notesMIMEEntity.ContentAsText;
                                                        plainText += DecodeBase64(partText);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (notesMIMEEntity.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        // A non-encoded html part replaces htmlText, while a
                                                        // plain part is appended.
                                                        htmlText = notesMIMEEntity.ContentAsText;
                                                    }
                                                    else if (notesMIMEEntity.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        plainText += notesMIMEEntity.ContentAsText;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            if (htmlText == null)
                                            {
                                                htmlText = bodyItem.Text;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // With no MIME entity, the body comes from
                                            // extactDXLBody when extactBodyByDXL is set, and
                                            // otherwise from the item values as a string.
                                            if (extactBodyByDXL)
                                            {
                                                htmlText = extactDXLBody(document);
                                            }
                                            else
                                            {
                                                plainText = bodyItem.Values.ToString();
                                            }
                                            // Whichever branch ran, an empty HTML result means the
                                            // plain body is taken from the item values.
                                            if (string.IsNullOrEmpty(htmlText))
                                            {
                                                plainText = bodyItem.Values.ToString();
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    htmlBody = htmlText;
                                    plainBody = plainText;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The entry is fetched again for the headers. Because this is its own try
                        // block, a body failure above does not stop the headers and attachments
                        // from being read.
                        NotesViewEntry nthEntry2 = entries.GetNthEntry(num);
                        string fromName = "";
                        string toList = "";
                        string ccList = "";
                        string bccList = "";
                        string postedDate = "";
                        string subject = "";
                        if (nthEntry2 != null)
                        {
                            try
                            {
                                NotesDocument document2 = nthEntry2.Document;

                                // Each item passes through ItemValueToString. A missing value
                                // gives "nodata", and a multi-valued item is joined with commas.
                                subject = ItemValueToString(document2.GetItemValue("Subject"));
                                toList = ItemValueToString(document2.GetItemValue("DLNickname"));
                                ccList = ItemValueToString(document2.GetItemValue("DLCc"));
                                bccList = ItemValueToString(document2.GetItemValue("DLBcc"));
                                fromName = ItemValueToString(document2.GetItemValue("Principal"));
                                postedDate = ItemValueToString(document2.GetItemValue("PostedDate"));
                                try
                                {
                                    if (fromName.Contains("CN="))
                                    {
                                        string pattern = "\\/?\\bCN=(?:\\\\ ,|[^,]*)*";
                                        Match match = new Regex(pattern).Match(fromName);
                                        fromName = match.Groups[1].ToString();
                                        if (fromName.Contains("/"))
                                        {
                                            // Only the text before the first "/" is kept, so
                                            // "Name/Unit/Org" becomes "Name".
                                            string[] array = Regex.Split(fromName, "/");
                                            fromName = array[0];
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                // When PostedDate gives an empty string, the _ReceivedOn item
                                // supplies the date.
                                if (postedDate == "" || postedDate == null)
                                {
                                    postedDate = ItemValueToString(document2.GetItemValue("_ReceivedOn"));
                                }
                                string attachmentNames = "";
                                list = new List<AttachmentList>();
                                if (document2.HasEmbedded)
                                {
                                    // Only items named "$FILE" are treated as attachments. The
                                    // first value of each such item is the stored file name.
                                    object[] items = (object[])document2.Items;
                                    foreach (NotesItem notesItem in items)
                                    {
                                        if (notesItem.Name.Equals("$FILE"))
                                        {
                                            object[] values = (object[])notesItem.Values;
                                            attachmentNames = attachmentNames + values[0].ToString() + ",";
                                            string attachmentName = values[0].ToString();
                                            // Each message gets its own folder, named by its
                                            // 1-based position in the view; message 7 goes to
                                            // tempFolder + "7". No separator is added, so the
                                            // base path's trailing characters decide where the
                                            // folder lands.
                                            string attachmentFolder = tempFolder + num.ToString();
                                            Directory.CreateDirectory(attachmentFolder);
                                            // Path.GetFileName drops any directory part of the
                                            // stored name, so "dir\\a.txt" is saved as "a.txt"
                                            // inside the message folder.
                                            string attachmentPath = Path.Combine(attachmentFolder, Path.GetFileName(attachmentName));
                                            string fullDir = Path.GetFullPath(attachmentFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                                            // An attachment whose resolved parent directory is not
                                            // the message folder itself is skipped. The comparison
                                            // ignores case.
                                            if (!string.Equals(Path.GetDirectoryName(Path.GetFullPath(attachmentPath)), fullDir, StringComparison.OrdinalIgnoreCase))
                                            {
                                                continue;
                                            }
                                            // The entry is added before ExtractFile runs. If
                                            // extraction throws, the outer catch stops the rest of
                                            // this message's attachments, but this entry stays in
                                            // the list.
                                            list.Add(new AttachmentList
                                            {
                                                fileName = attachmentName,
                                                filepath = attachmentPath
                                            });
                                            document2.GetAttachment(values[0].ToString()).ExtractFile(attachmentPath);
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        nthEntry2 = null;

                        // The row number is the view position, so rows stay in view order even
                        // after a stop.
                        mailLink.szNo = num;
                        mailLink.szFrom = fromName;
                        mailLink.szTo = toList;
                        mailLink.szCc = ccList;
                        mailLink.szBcc = bccList;
                        mailLink.szSubject = subject;
                        mailLink.body = htmlBody;
                        mailLink.plainbody = plainBody;
                        mailLink.szDate = postedDate;
                        mailLink.szTYPE = "MAIL";
                        // "ATT" marks a message with at least one saved attachment, and "TXT"
                        // marks the rest.
                        if (list.Count > 0)
                        {
                            mailLink.szATTSTAT = "ATT";
                            mailLink.List_Attachment = list;
                        }
                        else
                        {
                            mailLink.szATTSTAT = "TXT";
                        }
                        _FilterMailLinkList.Add(mailLink);
                        // Invoke is synchronous, so the loop waits until the row and the progress
                        // are shown before it goes on. That is also why the captured num still
                        // holds this message's value.
                        if (tvwTree.InvokeRequired)
                        {
                            tvwTree.Invoke((MethodInvoker)delegate
                            {
                                ovlMail.AddObject(mailLink);
                                pbbAction.Value = num;
                                lblStatus.Text = "비교 Merge 중입니다... : " + subject + " ";
                                objFrm.prStatus = subject;
                                objFrm.ProgressValue = num;
                            });
                        }
                        else
                        {
                            ovlMail.AddObject(mailLink);
                            pbbAction.Value = num;
                            lblStatus.Text = "비교 Merge 중입니다... : " + subject + " ";
                            objFrm.prStatus = subject;
                            objFrm.ProgressValue = num;
                        }
                        num++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and rows already added stay in the list and
                // the view.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Flattens a Notes item value, which arrives as an object array, into one string. Null
        /// gives "nodata". A single element gives its ToString, and several are joined with commas,
        /// so {"a","b"} becomes "a,b". Anything that is not an object array makes the cast throw,
        /// and the result is "".
        /// </summary>
        private static string ItemValueToString(object value)
        {
            string text = "";
            if(value == null)
            {
                return "nodata";
            }
            try
            {
                value.GetType();
                object[] array = (object[])value;
                if (array.Count<object>() != 0)
                {
                    if (array.Count<object>() == 1)
                    {
                        text = array[0].ToString();
                    }
                    else
                    {
                        // Each element is cast to string. A non-string element throws, and the
                        // partial text built so far is returned without the token removal below.
                        foreach (string str in array)
                        {
                            text = text + str + ",";
                        }
                        if (text.Length > 0)
                        {
                            text = text.Substring(0, text.Length - 1);
                        }
                    }
                }
                // The "CN=" prefixes and two fixed bracketed tokens are removed, and only from
                // non-empty results.
                if (!string.IsNullOrEmpty(text))
                {
                    text = text.Replace("CN=", "");
                    text = text.Replace("[JRFGROUP]", "");
                    text = text.Replace("[RJVTRLY]", "");
                }
            }
            catch
            {
            }
            return text;
        }

        /// <summary>
        /// Throws FormatException for input that is not valid base64. Callers rely on the
        /// surrounding try blocks to handle it.
        /// </summary>
        private string DecodeBase64(string base64Text)
        {
            byte[] bytes = Convert.FromBase64String(base64Text);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Walks the entity's descendants in the same depth-first order as LoadFolderMails. Every
        /// plain part is appended with a trailing CRLF. An html part is taken only while nothing
        /// has been collected yet. The subtype comparison is case-sensitive, and the walk starts at
        /// the first child, so a single-part entity with no children gives "".
        /// </summary>
        private string GetMimeBodyText(NotesMIMEEntity entity)
        {
            string str = "";
            for (NotesMIMEEntity notesMIMEEntity = entity.GetFirstChildEntity(); notesMIMEEntity != null; notesMIMEEntity = notesMIMEEntity.GetFirstChildEntity() == null ? (notesMIMEEntity.GetNextSibling() == null ? (notesMIMEEntity.GetParentEntity() == null ? null : notesMIMEEntity.GetParentEntity().GetNextSibling()) : notesMIMEEntity.GetNextSibling()) : notesMIMEEntity.GetFirstChildEntity())
            {
                if (notesMIMEEntity.ContentSubType == "plain")
                {
                    str = str + notesMIMEEntity.ContentAsText + "\r\n";
                }
                if (str == "" && notesMIMEEntity.ContentSubType == "html")
                {
                    str = str + notesMIMEEntity.ContentAsText + "\r\n";
                }
            }
            return str;
        }

        private string ProcessFolderEntries(string viewName)
        {
            return "";
        }

        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // BeginUpdate and EndUpdate stop the tree from repainting while a whole subtree
            // changes its check state.
            tvwTree.BeginUpdate();
            if (e.Node.Checked)
            {
                SetChildNodesChecked(e.Node, true);
            }
            else
            {
                SetChildNodesChecked(e.Node, false);
            }
            tvwTree.EndUpdate();
        }

        /// <summary>
        /// Sets the check state of every descendant depth-first. Setting Checked on a node raises
        /// AfterCheck for that node, so treeView_AfterCheck runs for each descendant as well.
        /// </summary>
        private bool SetChildNodesChecked(TreeNode parentNode, bool isChecked)
        {
            if (parentNode.Nodes.Count == 0)
            {
                return false;
            }
            foreach (TreeNode node in parentNode.Nodes)
            {
                node.Checked = isChecked;
                if (SetChildNodesChecked(node, isChecked))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// pattern is a regular expression, not literal text, so characters such as "." or "["
        /// keep their regex meaning.
        /// </summary>
        private string ReplaceIgnoreCase(string input, string pattern, string replacement)
        {
            return Regex.Replace(input, pattern, replacement, RegexOptions.IgnoreCase);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Startup order matters: the image lists are sized and set to 32-bit colour before
            // IconListManager and the list view take them, and SQLData is initialised before
            // GetSMTPCNList reads from it.
            listview_autoresizelistview(ovlMail);
            sourceFilelist = new List<sourceFileList>();
            smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            largeImageList.ColorDepth = ColorDepth.Depth32Bit;
            smallImageList.ImageSize = new Size(16, 16);
            largeImageList.ImageSize = new Size(16, 16);
            fileIconList = new IconListManager(smallImageList, largeImageList);
            lvwAttachment.SmallImageList = smallImageList;
            lvwAttachment.LargeImageList = largeImageList;
            listobjectview();
            setupLicenseFile();
            MaximizeBox = true;
            VerifiedID();
            objSQLData = new SQLData();
            objSQLData.Init();
            // The SMTP settings come from the SQLData instance created and initialised just above.
            mailoutsettings = objSQLData.GetSMTPCNList();
        }

        /// <summary>
        /// This creates or overwrites the file at path. It returns false on any I/O error after logging the
        /// error to the console, and never throws.
        /// </summary>
        private bool WriteBytesToFile(string path, byte[] bytes)
        {
            try
            {
                // The stream is closed whether or not Write throws.
                using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(bytes, 0, bytes.Length);
                }
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception caught in process: {0}", exception.ToString());
            }
            return false;
        }

        private void mailList_SelectionChanged(object sender, EventArgs e)
        {
            object selectedObject = ovlMail.SelectedObject;
            if (selectedObject == null)
            {
                return;
            }
            // Only clsMessageHeader rows have a preview; MailLinkList rows from MoveMailBoxList
            // have none.
            clsMessageHeader header = selectedObject as clsMessageHeader;
            if (header != null)
            {
                ShowMessagePreview(header);
            }
        }

        /// <summary>
        /// Copies the raw memory of the chars, two bytes each, in the machine's byte order with no
        /// encoding step, so "AB" gives four bytes. Null text throws.
        /// </summary>
        private static byte[] StringToBytes(string text)
        {
            byte[] dst = new byte[text.Length * 2];
            Buffer.BlockCopy(text.ToCharArray(), 0, dst, 0, dst.Length);
            return dst;
        }

        /// <summary>
        /// Each backslash-separated piece of relativePath is appended with Path.Combine, and empty pieces are
        /// skipped, so "\\x\\\\y" under "C:\\t" gives "C:\\t\\x\\y". A rooted piece such as "C:"
        /// would make Path.Combine discard everything before it.
        /// </summary>
        private string CombinePath(string basePath, string relativePath)
        {
            if (!string.IsNullOrEmpty(relativePath))
            {
                // Only backslashes split the path. A "/" stays inside its piece and is handed to
                // Path.Combine unchanged.
                string[] strArray = relativePath.Split(new char[] { '\\' });
                foreach (string str in strArray)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        basePath = Path.Combine(basePath, str);
                    }
                }
            }
            return basePath;
        }
    }
}
