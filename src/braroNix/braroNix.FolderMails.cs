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
        // Methods
        
        private void LoadFolderMails(string e)
        {
            try
            {
                // Messages from a previous folder are dropped, and a fresh list is created, before
                // this folder is read.
                if (_FilterMailLinkList.Count > 0)
                {
                    _FilterMailLinkList = new List<MailLinkList>();
                }
                if (notesDatabase != null)
                {
                    NotesViewEntryCollection entries = notesDatabase.GetView(e).AllEntries;
                    List<AttachmentList> list = new List<AttachmentList>();
                    int num = 1;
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
                    // GetNthEntry is 1-based, so num runs from 1 to Count inclusive. The same num
                    // is used as the row number, the progress value and the temp folder name.
                    while (num <= entries.Count)
                    {
                        // isStopped is checked once per message, so stopping takes effect between
                        // messages, never partway through one.
                        if (isStopped)
                        {
                            break;
                        }
                        MailLinkList mailLink = new MailLinkList();
                        string text = "";
                        string text2 = "";
                        string text3 = "";
                        string text4 = "";
                        try
                        {
                            NotesViewEntry nthEntry = entries.GetNthEntry(num);
                            if (nthEntry != null)
                            {
                                NotesDocument document = nthEntry.Document;
                                string text5 = "";
                                var obj = document.GetFirstItem("Body");
                                if (obj != null)
                                {
                                    NotesMIMEEntity notesMIMEEntity = obj.GetMIMEEntity();
                                    if (notesMIMEEntity == null)
                                    {
                                        notesMIMEEntity = document.GetMIMEEntity("Body");
                                    }
                                    if (notesMIMEEntity != null)
                                    {
                                        // For multipart/alternative, the child entities are walked
                                        // depth-first. Every html part is appended to the HTML
                                        // body, and every plain part is appended to the plain
                                        // body.
                                        if (notesMIMEEntity.ContentType.ToLower() == "multipart" && notesMIMEEntity.ContentSubType.ToLower() == "alternative")
                                        {
                                            NotesMIMEEntity notesMIMEEntity2 = notesMIMEEntity.GetFirstChildEntity();
                                            while (notesMIMEEntity2 != null)
                                            {
                                                // Base64 parts are decoded here and read as UTF-8.
                                                // Other encodings are used as ContentAsText returns
                                                // them.
                                                if (notesMIMEEntity2.Encoding.ToString() == "base64")
                                                {
                                                    if (notesMIMEEntity2.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        text2 = notesMIMEEntity2.ContentAsText;
                                                        text2 = DecodeBase64(text2);
                                                        // In the HTML body, CRLF line breaks become <br> so
                                                        // that the line layout survives in HTML.
                                                        text2 = text2.Replace("\r\n", "<br>");
                                                        text2 = text2.Replace("<br>\r\n", "");
                                                        text5 += text2;
                                                    }
                                                    else if (notesMIMEEntity2.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        text2 = notesMIMEEntity2.ContentAsText;
                                                        text3 += DecodeBase64(text2);
                                                    }
                                                }
                                                else if (notesMIMEEntity2.ContentSubType.ToLower().ToString() == "html")
                                                {
                                                    text2 = notesMIMEEntity2.ContentAsText;
                                                    text2 = text2.Replace("\r\n", "<br>");
                                                    text2 = text2.Replace("<br>\r\n", "");
                                                    text5 += text2;
                                                }
                                                else if (notesMIMEEntity2.ContentSubType.ToLower().ToString() == "plain")
                                                {
                                                    text3 += notesMIMEEntity2.ContentAsText;
                                                }
                                                // This finds the next entity depth-first: first
                                                // child, else next sibling, else the parent's next
                                                // sibling. Only one level is climbed, so the walk
                                                // ends after a deeper branch is finished.
                                                NotesMIMEEntity nextEntity = notesMIMEEntity2.GetFirstChildEntity();
                                                if (nextEntity == null)
                                                {
                                                    nextEntity = notesMIMEEntity2.GetNextSibling();
                                                    if (nextEntity == null)
                                                    {
                                                        nextEntity = notesMIMEEntity2.GetParentEntity();
                                                        if (nextEntity != null)
                                                        {
                                                            nextEntity = nextEntity.GetNextSibling();
                                                        }
                                                    }
                                                }
                                                notesMIMEEntity2 = nextEntity;
                                            }
                                        }
                                        else
                                        {
                                            if (notesMIMEEntity.Encoding.ToString() == "base64")
                                            {
                                                // A failed decode here, for example content that is
                                                // not valid base64, is swallowed. That part's body
                                                // then stays empty.
                                                try
                                                {
                                                    if (notesMIMEEntity.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        text2 = notesMIMEEntity.ContentAsText;
                                                        text2 = DecodeBase64(text2);
                                                        text2 = text2.Replace("\r\n", "<br>");
                                                        text2 = text2.Replace("<br>\r\n", "");
                                                        text5 += text2;
                                                    }
                                                    else if (notesMIMEEntity.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        text2 = notesMIMEEntity.ContentAsText;
                                                        text3 += DecodeBase64(text2);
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
                                                        // A non-base64 single html part replaces the HTML
                                                        // body instead of being appended to it.
                                                        text5 = notesMIMEEntity.ContentAsText;
                                                    }
                                                    else if (notesMIMEEntity.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        text3 += notesMIMEEntity.ContentAsText;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            if (text5 == null)
                                            {
                                                text5 = obj.Text;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The Body item has no MIME form, so it is rich text. It
                                        // is exported through DXL when extactBodyByDXL is set, and
                                        // otherwise its Values are used as the plain body. Values
                                        // is also used whenever DXL gives nothing.
                                        try
                                        {
                                            if (extactBodyByDXL)
                                            {
                                                text5 = extactDXLBody(document);
                                            }
                                            else
                                            {
                                                text3 = obj.Values.ToString();
                                            }
                                            if (string.IsNullOrEmpty(text5))
                                            {
                                                text3 = obj.Values.ToString();
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    text = text5;
                                    text4 = text3;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The entry is fetched again by the same position, so header fields are
                        // still read when the body block above failed.
                        NotesViewEntry nthEntry2 = entries.GetNthEntry(num);
                        string text6 = "";
                        string text7 = "";
                        string text8 = "";
                        string text9 = "";
                        string text10 = "";
                        string text11 = "";
                        string value = "";
                        if (nthEntry2 != null)
                        {
                            try
                            {
                                NotesDocument document2 = nthEntry2.Document;

                                // Each of these values is flattened to one comma-joined string,
                                // with "CN=" and the bracketed group tags removed.
                                value = ItemValueToString(document2.GetItemValue("Subject"));
                                text8 = ItemValueToString(document2.GetItemValue("DLNickname"));
                                text9 = ItemValueToString(document2.GetItemValue("DLCc"));
                                text10 = ItemValueToString(document2.GetItemValue("DLBcc"));
                                text7 = ItemValueToString(document2.GetItemValue("Principal"));
                                text11 = ItemValueToString(document2.GetItemValue("PostedDate"));
                                try
                                {
                                    // Principal names look like "CN=name/OU=.../O=...". The aim is
                                    // to keep only the part before the first "/".
                                    if (text7.Contains("CN="))
                                    {
                                        string pattern = "\\/?\\bCN=(?:\\\\ ,|[^,]*)*";
                                        Match match = new Regex(pattern).Match(text7);
                                        text7 = match.Groups[1].ToString();
                                        if (text7.Contains("/"))
                                        {
                                            string[] array = Regex.Split(text7, "/");
                                            text7 = array[0];
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                // When PostedDate is absent, ItemValueToString returns "nodata",
                                // not an empty string, so this fallback to _ReceivedOn runs only
                                // when the item exists but is empty.
                                if (text11 == "" || text11 == null)
                                {
                                    text11 = ItemValueToString(document2.GetItemValue("_ReceivedOn"));
                                }
                                string text12 = "";
                                // The attachment list is reset for every message. Without this, a
                                // message with no attachments would inherit the previous message's
                                // list and be marked "ATT".
                                list = new List<AttachmentList>();
                                if (document2.HasEmbedded)
                                {
                                    object[] array2 = (object[])document2.Items;
                                    foreach (NotesItem notesItem in array2)
                                    {
                                        if (notesItem.Name.Equals("$FILE"))
                                        {
                                            object[] values = (object[])notesItem.Values;
                                            text12 = text12 + values[0].ToString() + ",";
                                            string text13 = values[0].ToString();
                                            // Each message gets its own folder, named by its
                                            // 1-based position in the view; message 7 goes to
                                            // tempFolder + "7". No separator is added, so the
                                            // base path's trailing characters decide where the
                                            // folder lands.
                                            string text14 = tempFolder + num.ToString();
                                            Directory.CreateDirectory(text14);
                                            string text15 = Path.Combine(text14, Path.GetFileName(text13));
                                            // Trailing separators are trimmed so this matches what
                                            // Path.GetDirectoryName returns on the next line,
                                            // which never ends in a separator.
                                            string fullDir = Path.GetFullPath(text14).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                                            // Attachment names come from the document. An
                                            // attachment is skipped unless its resolved path sits
                                            // directly inside this message's folder.
                                            // Path.GetFileName already drops any directory part,
                                            // and the case-insensitive compare follows Windows
                                            // path rules.
                                            if (!string.Equals(Path.GetDirectoryName(Path.GetFullPath(text15)), fullDir, StringComparison.OrdinalIgnoreCase))
                                            {
                                                continue;
                                            }
                                            // The entry is added before extraction. If ExtractFile
                                            // throws, the list keeps this entry, and the outer
                                            // catch skips the rest of this message's attachments.
                                            list.Add(new AttachmentList
                                            {
                                                fileName = text13,
                                                filepath = text15
                                            });
                                            document2.GetAttachment(values[0].ToString()).ExtractFile(text15);
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        nthEntry2 = null;

                        mailLink.szNo = num;
                        mailLink.szFrom = text7;
                        mailLink.szTo = text8;
                        mailLink.szCc = text9;
                        mailLink.szBcc = text10;
                        mailLink.szSubject = value;
                        mailLink.body = text;
                        mailLink.plainbody = text4;
                        mailLink.szDate = text11;
                        mailLink.szTYPE = "MAIL";
                        // szATTSTAT is "ATT" only when at least one attachment passed the path
                        // check. Otherwise it is "TXT", and List_Attachment is left unset.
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
                        // The list and progress controls must be updated on the UI thread. When
                        // this runs on a worker thread, the update is marshalled with Invoke,
                        // which blocks until the update is done.
                        if (tvwTree.InvokeRequired)
                        {
                            tvwTree.Invoke((MethodInvoker)delegate
                            {
                                ovlMail.AddObject(mailLink);
                                pbbAction.Value = num;
                                lblStatus.Text = "비교 Merge 중입니다... : " + value + " ";
                                objFrm.prStatus = value;
                                objFrm.ProgressValue = num;
                            });
                        }
                        else
                        {
                            ovlMail.AddObject(mailLink);
                            pbbAction.Value = num;
                            lblStatus.Text = "비교 Merge 중입니다... : " + value + " ";
                            objFrm.prStatus = value;
                            objFrm.ProgressValue = num;
                        }
                        num++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors inside a single message are swallowed, so only failures outside the
                // per-message blocks reach this box, for example when the view cannot be opened.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Item values arrive as object arrays. One element gives its text. Several are joined with
        /// commas, for example {"a","b"} gives "a,b". Null gives "nodata". A cast failure, such as
        /// a non-string element among several, is swallowed and gives an empty string.
        /// </summary>
        private static string ItemValueToString(object e)
        {
            string text = "";
            if(e == null)
            {
                return "nodata";
            }
            try
            {
                e.GetType();
                // Values that are not object arrays fail this cast, and an empty string is
                // returned.
                object[] array = (object[])e;
                if (array.Count<object>() != 0)
                {
                    if (array.Count<object>() == 1)
                    {
                        text = array[0].ToString();
                    }
                    else
                    {
                        // Each element is cast to string here, so non-string elements throw and
                        // are caught below.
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
        /// Convert.FromBase64String throws FormatException on input that is not valid base64.
        /// Callers rely on their own try blocks.
        /// </summary>
        private string DecodeBase64(string e)
        {
            byte[] bytes = Convert.FromBase64String(e);
            Encoding encoding = Encoding.UTF8;
            return encoding.GetString(bytes);
        }

        /// <summary>
        /// Plain parts are collected with a CRLF after each one. An html part is used only while
        /// nothing has been collected yet, so it serves as a fallback when no plain part comes
        /// first.
        /// </summary>
        private string GetMimeBodyText(NotesMIMEEntity e)
        {
            string str = "";
            for (NotesMIMEEntity notesMIMEEntity = e.GetFirstChildEntity(); notesMIMEEntity != null; notesMIMEEntity = notesMIMEEntity.GetFirstChildEntity() == null ? (notesMIMEEntity.GetNextSibling() == null ? (notesMIMEEntity.GetParentEntity() == null ? null : notesMIMEEntity.GetParentEntity().GetNextSibling()) : notesMIMEEntity.GetNextSibling()) : notesMIMEEntity.GetFirstChildEntity())
            {
                // The subtype compare here is case-sensitive, unlike the lowercased compares in
                // LoadFolderMails.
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

        private string ProcessFolderEntries(string e)
        {
            string str = "";
            return str;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate stop the tree from redrawing once per node while a whole
        /// subtree's check state changes.
        /// </summary>
        private void treeView_AfterCheck(object e, TreeViewEventArgs m)
        {
            tvwTree.BeginUpdate();
            if (m.Node.Checked)
            {
                SetChildNodesChecked(m.Node, true);
            }
            else
            {
                SetChildNodesChecked(m.Node, false);
            }
            tvwTree.EndUpdate();
        }

        /// <summary>
        /// This recurses through every descendant and gives each one the parent's check state.
        /// Setting Checked raises AfterCheck again for each node.
        /// </summary>
        private bool SetChildNodesChecked(TreeNode e, bool m)
        {
            if (e.Nodes.Count == 0)
            {
                return false;
            }
            foreach (TreeNode node in e.Nodes)
            {
                node.Checked = m;
                if (SetChildNodesChecked(node, m))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// m is a regular expression pattern, not literal text, so characters such as "." or "["
        /// keep their regex meaning.
        /// </summary>
        private string ReplaceIgnoreCase(string e, string m, string o)
        {
            e = Regex.Replace(e, m, o, RegexOptions.IgnoreCase);
            return e;
        }

        private void Form_Load(object e, EventArgs m)
        {
            // Startup order matters: the image lists are sized and set to 32-bit colour before
            // IconListManager and the list view take them, and SQLData is initialised before
            // GetSTMPCNList reads from it.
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
            mailoutsettings = objSQLData.GetSTMPCNList();
        }

        /// <summary>
        /// This creates or overwrites file e. It returns false on any I/O error after logging the
        /// error to the console, and never throws.
        /// </summary>
        private bool WriteBytesToFile(string e, byte[] m)
        {
            try
            {
                // The stream is closed whether or not Write throws.
                using (FileStream fileStream = new FileStream(e, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(m, 0, m.Length);
                }
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception caught in process: {0}", exception.ToString());
            }
            return false;
        }

        private void mailList_SelectionChanged(object e, EventArgs m)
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
        /// These are the raw UTF-16 little-endian code units, two bytes per char, with no BOM. For
        /// example, "ab" gives 61 00 62 00.
        /// </summary>
        private static byte[] StringToBytes(string e)
        {
            byte[] dst = new byte[e.Length * 2];
            Buffer.BlockCopy(e.ToCharArray(), 0, dst, 0, dst.Length);
            return dst;
        }

        /// <summary>
        /// Each backslash-separated piece of m is appended with Path.Combine, and empty pieces are
        /// skipped, so "\\x\\\\y" under "C:\\t" gives "C:\\t\\x\\y". A rooted piece such as "C:"
        /// would make Path.Combine discard everything before it.
        /// </summary>
        private string CombinePath(string e, string m)
        {
            if (!string.IsNullOrEmpty(m))
            {
                string[] strArray = m.Split(new char[] { '\\' });
                foreach (string str in strArray)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        e = Path.Combine(e, str);
                    }
                }
            }
            return e;
        }
    }
}
