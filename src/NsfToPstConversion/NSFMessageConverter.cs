/*
 * Converts Domino view entries into Aspose MapiMessage objects, writing temporary EML, MSG and
 * attachment files into one temp folder along the way. For each document it turns the from,
 * sendto, copyto, blindcopyto, Subject, PostedDate and Received items into an EML file and loads
 * it back. It then picks a contact, task, appointment or post form by testing the lowercase folder
 * path for set substrings. Contact, task and appointment forms are saved as MSG files and read
 * back, and extracted $FILE attachments are added at the end. Settings live in fields set
 * beforehand, and the folder path must be set before converting.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Domino;
using braroNix;

using Aspose.Email.Mapi;
using Aspose.Email.Calendar;

namespace NsfToPstConversion
{
    /// <summary>
    /// Keeps per-run settings in private fields, so one instance can convert many entries in turn.
    /// Each conversion call builds its own file names and local state and only reads the fields,
    /// except that an empty temp folder is filled with the system temp path the first time a
    /// converter runs.
    /// </summary>
    class NSFMessageConverter
    {
        /// <summary>
        /// Folder for every EML, MSG and extracted attachment file. Each converter sets it to
        /// Path.GetTempPath() when it is null or empty, so after the first call the fallback value
        /// sticks for later calls. No method in this class deletes the files it writes there.
        /// </summary>
        private string szTempFolder;
        /// <summary>
        /// Database in which getBodyTextFromDXL creates its scratch document. Without it, rich-text
        /// bodies requested as HTML come back as an empty string.
        /// </summary>
        private NotesDatabase m_dDatabase = null;
        /// <summary>
        /// Exporter used by getBodyTextFromDXL. When it is null that method skips the export and
        /// returns an empty string.
        /// </summary>
        private NotesDXLExporter m_DXLExporter = null;
        /// <summary>
        /// When true, a Body item with no MIME entity is rendered to HTML through DXL. When false,
        /// the item's Values are taken as plain text instead.
        /// </summary>
        private bool m_bisStandardConv = false;
        /// <summary>
        /// Read only by getListRecipients. When true, CN-style addresses are first passed through
        /// checkCNin_Str, which can swap them for a name plus SMTP address, before the token
        /// stripping.
        /// </summary>
        private bool m_bisRemoveCN = false;
        /// <summary>
        /// Pairs of a CN string and an SMTP address. checkCNin_Str compares cn_address with the
        /// whole raw address by exact, case-sensitive equality, so a list entry must match the item
        /// text character for character.
        /// </summary>
        private List<NSSMTPCN> m_ListCNToSMTP = null;
        /// <summary>
        /// Folder path of the document being converted. The two message converters lowercase it and
        /// test for substrings without a null check, so it must hold a value before they run.
        /// </summary>
        private string szFolderPath;
        public void SetTempFolder(string szFolder)
        {
            szTempFolder = szFolder;
        }

        public string GetTempFolder()
        {
            return szTempFolder;
        }

        public void SetDatabase(NotesDatabase dbObject)
        {
            m_dDatabase = dbObject;
        }

        public NotesDatabase GetDatabase()
        {
            return m_dDatabase;
        }

        /// <summary>
        /// Together with SetDatabase, this matters only when SetConvertStandardEmailtoHTML is true
        /// and a Body item has no MIME content.
        /// </summary>
        public void SetDXLExporter(Domino.NotesDXLExporter objDXL)
        {
            m_DXLExporter = objDXL;
        }

        public Domino.NotesDXLExporter GetDXLExporter()
        {
            return m_DXLExporter;
        }

        public void SetConvertStandardEmailtoHTML(bool bStandardMail)
        {
            m_bisStandardConv = bStandardMail;
        }

        public bool GetConvertStandardEmailtoHTML()
        {
            return m_bisStandardConv;
        }

        public void SetRemoveCN(bool bremove)
        {
            m_bisRemoveCN = bremove;
        }

        public bool GetRemoveCN()
        {
            return m_bisRemoveCN;
        }

        public void SetListCNToSMTP(List<NSSMTPCN> lstCNToSMTP)
        {
            m_ListCNToSMTP = lstCNToSMTP;
        }

        public List<NSSMTPCN> GetListCNToSMTP()
        {
            return m_ListCNToSMTP;
        }

        /// <summary>
        /// Hands over the CN->SMTP list. The converter reads that list only under SetRemoveCN, so
        /// handing over a list turns that on (the callers' flag before it means something else).
        /// </summary>
        public void UseListCNToSMTP(List<NSSMTPCN> lstCNToSMTP)
        {
            SetListCNToSMTP(lstCNToSMTP);
            if (lstCNToSMTP != null) SetRemoveCN(true);
        }

        public void SetFolderPath(string szValue)
        {
            szFolderPath = szValue;
        }

        public string GetFolderPath()
        {
            return szFolderPath;
        }
 
        /// <summary>
        /// Builds a path under the temp folder from an attachment name that may carry
        /// backslash-separated folders. Empty segments, as from doubled backslashes, are skipped.
        /// For example, temp C:\T and name a\b.pdf give C:\T\a\b.pdf. An empty name returns the
        /// temp folder itself. Callers always set the temp folder before calling.
        /// </summary>
        private string GetAttachTempFolder(string szTempFolder, string szAttachFilepath)
        {
            string szAttachpath = szTempFolder;
            if (!String.IsNullOrEmpty(szAttachFilepath))
            {
                string[] strValue = szAttachFilepath.Split('\\');
                foreach (string szvalue in strValue)
                {
                    if (!String.IsNullOrEmpty(szvalue))
                    {
                        szAttachpath = Path.Combine(szAttachpath, szvalue);
                    }
                }
                // Path.Combine restarts from a rooted segment, and .. segments climb upward once
                // the path is normalized, so the result is checked. With name ..\x.pdf the full
                // path is C:\x.pdf, which is outside C:\T, so the file is placed at C:\T\x.pdf
                // instead.
                if (!IsInsideFolder(szTempFolder, szAttachpath))
                {
                    // Path.GetFileName keeps only the last segment, so in this fallback the
                    // folders named in the attachment path are dropped and only the bare file name
                    // is kept.
                    szAttachpath = Path.Combine(szTempFolder ?? "", Path.GetFileName(szAttachFilepath));
                }
            }
            return szAttachpath;
        }

        private static bool IsInsideFolder(string szBaseFolder, string szPath)
        {
            // The root gets exactly one trailing separator, so a sibling such as C:\Temp2\a is not
            // counted as inside C:\Temp. The comparison ignores case, and an empty base means the
            // current directory. A path equal to the root itself, with no trailing separator,
            // counts as outside.
            string szRoot = Path.GetFullPath(String.IsNullOrEmpty(szBaseFolder) ? "." : szBaseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string szFull = Path.GetFullPath(String.IsNullOrEmpty(szPath) ? "." : szPath);
            return szFull.StartsWith(szRoot, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes an EML file with only header fields: From, To, Bcc and Cc from the address lists,
        /// plus Date, Subject and one Received header per header value. It has no body. The four
        /// address headers are created even when their list is null or empty.
        /// </summary>
        private string convertTextToEml(string szFile, List<NSFEmailAddress> szFrom, List<NSFEmailAddress> szTo, List<NSFEmailAddress> szBCC, List<NSFEmailAddress> szCC, string szDate, string szSubject, object szHeader) 
        {
            try {
                Mime message = new Mime();
                MimeEntity mainEntity = message.MainEntity;
                mainEntity.From = new AddressList();
                // Each address list has its own try. An address the MailboxAddress constructor
                // rejects stops only the rest of that list; entries added before it stay, and the
                // other lists are still written.
                if (szFrom != null)
                {
                    try
                    {
                        foreach (NSFEmailAddress nSFEmailAddress in szFrom)
                        {
                            if (nSFEmailAddress != null)
                            {
                                // Name and Address come from getListRecipients. Entries it could
                                // not parse as SMTP arrive with both set to the stripped directory
                                // text.
                                mainEntity.From.Add(new MailboxAddress(nSFEmailAddress.Name, nSFEmailAddress.Address));
                            }
                        }
                    }
                    catch { }
                }
                mainEntity.To = new AddressList();
                if (szTo != null)
                {
                    try
                    {
                        foreach (NSFEmailAddress nSFEmailAddress in szTo)
                        {
                            if (nSFEmailAddress != null)
                            {
                                mainEntity.To.Add(new MailboxAddress(nSFEmailAddress.Name, nSFEmailAddress.Address));
                            }
                        }
                    }
                    catch { }
                }
                mainEntity.Bcc = new AddressList();
                if (szBCC != null)
                {
                    try
                    {
                        foreach (NSFEmailAddress nSFEmailAddress in szBCC)
                        {
                            if (nSFEmailAddress != null)
                            {
                                mainEntity.Bcc.Add(new MailboxAddress(nSFEmailAddress.Name, nSFEmailAddress.Address));
                            }
                        }
                    }
                    catch { }
                }
                mainEntity.Cc = new AddressList();
                if (szCC != null)
                {
                    try
                    {
                        foreach (NSFEmailAddress nSFEmailAddress in szCC)
                        {
                            if (nSFEmailAddress != null)
                            {
                                mainEntity.Cc.Add(new MailboxAddress(nSFEmailAddress.Name, nSFEmailAddress.Address));
                            }
                        }
                    }
                    catch { }
                }
                // The date is parsed with DateTime.Parse under the current culture. Unparsable
                // text leaves the header date unset rather than failing the whole file.
                if (szDate != null && szDate != "")
                {
                    try
                    {
                        mainEntity.Date = DateTime.Parse(szDate);
                    }
                    catch { }
                }
                if (szSubject != null)
                {
                    mainEntity.Subject = szSubject;
                }
                try
                {
                    if (szHeader != null)
                    {
                        // The header value must be an object array, and each element becomes one
                        // Received header in array order. Any other type, or a null element,
                        // throws inside getListObjectValue, and then no Received headers are
                        // added.
                        List<string> listHeaders = getListObjectValue(szHeader);
                        foreach (string szText in listHeaders)
                        {
                            mainEntity.Header.Add("Received", szText);
                        }
                    }
                }
                catch { }
                // Any failure up to and including this write is swallowed, and the path is still
                // returned. Callers therefore test File.Exists rather than trusting the return
                // value.
                message.ToFile(szFile);
            }
            catch 
            {            
            }
            return szFile;
        }

        /// <summary>
        /// Folds the 16 bytes of a fresh GUID into one 32-bit value by XOR of its four 4-byte
        /// words, and formats that value as a digit string used as a file-name stem. The callers
        /// append .eml or .msg to it.
        /// </summary>
        public string GetUniqueFileName()
        {
            byte[] guid = Guid.NewGuid().ToByteArray();
            UInt32 i = BitConverter.ToUInt32(guid, 0)
                ^ BitConverter.ToUInt32(guid, 4)
                ^ BitConverter.ToUInt32(guid, 8)
                ^ BitConverter.ToUInt32(guid, 12);
            return i.ToString("10");
        }

        /// <summary>
        /// Maps a raw directory address to a display form. With a CN-to-SMTP list set, only an
        /// exact match is rewritten and every other input comes back unchanged. With no list set,
        /// every input is cut down to its common name. Exceptions are swallowed and the input is
        /// returned.
        /// </summary>
        private string checkCNin_Str(string szstr)
        {
            string szmail = szstr;
            try
            {
                if (GetListCNToSMTP() != null)
                {
                    // The first exact match wins and ends the loop. Entries whose cn_address is
                    // null are skipped.
                    foreach (NSSMTPCN nscn in GetListCNToSMTP())
                    {
                        if (nscn.cn_address != null && nscn.cn_address == szstr)
                        {
                            // The common name is the part before the first slash, with CN= or cn=
                            // removed. With SMTP address S, CN=Sales Desk/O=Org becomes Sales Desk
                            // <S>. With an empty SMTP address it becomes just Sales Desk.
                            string str = szstr.Split('/')[0];
                            str = str.Replace("CN=", "");
                            str = str.Replace("cn=", "");
                            if (!string.IsNullOrEmpty(nscn.smtp_address))
                            {
                                szmail = str + " <" + nscn.smtp_address + ">";
                            }
                            else
                            {
                                szmail = str;
                            }
                            break;
                        }

                    }
                }
                else
                {
                    // With no list, the same cut is made for every input, whether or not it looked
                    // like a CN string. For example, a@b/x becomes a@b.
                    string str = szstr.Split('/')[0];
                    str = str.Replace("CN=", "");
                    str = str.Replace("cn=", "");
                    szmail = str;
                }
            }
            catch { }
            return szmail;
        }

        /// <summary>
        /// Turns an item value that holds an object array into NSFEmailAddress entries, one per
        /// non-empty element, keeping the input order. Each entry gets an Address and a Name,
        /// parsed as SMTP where possible and otherwise the cleaned directory text, plus a cleaned
        /// DisplayString. Any other input type gives an empty list.
        /// </summary>
        private List<NSFEmailAddress> getListRecipients(object szRecipients)
        {
            List<NSFEmailAddress> lstRecipients = new List<NSFEmailAddress>();
            string szAddress = "";
            // Null input returns null, not an empty list. In the calendar and task converters a
            // null result makes the foreach throw inside their try blocks, so no recipients come
            // from that item.
            if (szRecipients == null)
            {
                return null;
            }
            try
            {
                // A value that is not an object array fails this cast, and the method returns the
                // empty list. An empty array also yields an empty list.
                object[] valueObject = (object[])(szRecipients);            
                if (valueObject.Count() > 0)
                {
                    foreach (object szValue in valueObject)
                    {
                        if (szValue != null)
                        {
                            szAddress = szValue.ToString();
                            if (!string.IsNullOrEmpty(szAddress))
                            {
                                NSFEmailAddress recipient = new NSFEmailAddress();
                                // DisplayString starts as the raw item text. It is cleaned of
                                // tokens at the end, separately from how Address and Name are
                                // found.
                                recipient.DisplayString = szAddress;
                                try
                                {
                                    if (szAddress.Contains("CN=") && szAddress.Contains("="))
                                    {
                                        // The optional CN mapping runs before stripping, because
                                        // checkCNin_Str needs the raw string to compare with its
                                        // list.
                                        if (GetRemoveCN())
                                        {
                                            szAddress = checkCNin_Str(szAddress);
                                        }
                                        // Stripping removes CN= and OU= and turns O= and C= into
                                        // slashes. For example, CN=Sales Desk/OU=East/O=Org
                                        // becomes Sales Desk/East//Org, where the slash already
                                        // before O= doubles up.
                                        szAddress = szAddress.Replace("CN=", "");                                       
                                        szAddress = szAddress.Replace("OU=", "");
                                        szAddress = szAddress.Replace(@"O=", "/");
                                        szAddress = szAddress.Replace(@"C=", "/");
                                    }                                  
                                    // MailAddress parses the cleaned text. A mapped value such as
                                    // Sales Desk <S> yields Name Sales Desk and Address S. A bare
                                    // SMTP address has an empty DisplayName, so Name falls back to
                                    // the address.
                                    System.Net.Mail.MailAddress maSMTP = new System.Net.Mail.MailAddress(szAddress);
                                    recipient.Address = maSMTP.Address;
                                    recipient.Name = maSMTP.DisplayName;
                                    if (string.IsNullOrEmpty(maSMTP.DisplayName))
                                    {
                                        recipient.Name = maSMTP.Address;
                                    }
                                }
                                catch
                                {
                                    // Reached when MailAddress rejects the text, as with Sales
                                    // Desk/East//Org, which has no @ sign. The stripping is
                                    // repeated for text that skipped the CN branch. Name, Address
                                    // and DisplayString then all become the stripped text, so the
                                    // recipient is kept rather than dropped.
                                    if (!string.IsNullOrEmpty(szAddress))
                                    {
                                        szAddress = szAddress.Replace("CN=", "");                                       
                                        szAddress = szAddress.Replace("OU=", "");
                                        szAddress = szAddress.Replace(@"O=", "/");
                                        szAddress = szAddress.Replace(@"C=", "/");
                                    }                                 
                                    if (string.IsNullOrEmpty(recipient.Address) && string.IsNullOrEmpty(recipient.Name))
                                    {
                                        recipient.Name = szAddress;
                                        recipient.Address = szAddress;
                                        recipient.DisplayString = szAddress;
                                    }
                                }
                                // When the parse succeeded, DisplayString still holds the original
                                // directory text, so it is cleaned here in the same way. Even with
                                // CN mapping on, the display form shows Sales Desk/East//Org
                                // rather than the SMTP form.
                                if (recipient.DisplayString.Contains("CN=") && recipient.DisplayString.Contains("="))
                                {
                                    recipient.DisplayString = recipient.DisplayString.Replace("CN=", "");                                   
                                    recipient.DisplayString = recipient.DisplayString.Replace("OU=", "");
                                    recipient.DisplayString = recipient.DisplayString.Replace(@"O=", "/");
                                    recipient.DisplayString = recipient.DisplayString.Replace(@"C=", "/");
                                }
                                lstRecipients.Add(recipient);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return lstRecipients;
        }

        /// <summary>
        /// Flattens an item value to one string. Null, a non-array value or an empty array give an
        /// empty string. One element gives its ToString. Several elements are joined with
        /// semicolons, and then CN=, OU= and O= are removed: CN=A/O=Org and CN=B/O=Org give
        /// A/Org;B/Org.
        /// </summary>
        private static string getStringFromObject(object szValues)
        {
            string szvalue = "";
            if (szValues == null) 
            {
                return "";
            }
            try
            {
                object[] valueObject = (object[])(szValues);
                if (valueObject.Count() != 0)
                {
                    if (valueObject.Count() == 1)
                    {
                        if (valueObject[0] != null) 
                        {
                            szvalue = valueObject[0].ToString();                      
                        }
                    }
                    else
                    {
                        // Elements are read as string here. A non-string element throws, the catch
                        // swallows it, and the partly joined text is returned without the token
                        // removal below.
                        foreach (string value in valueObject)
                        {
                            szvalue = szvalue + value + ";";
                        }
                        // Cuts the trailing semicolon left by the loop, so three values x, y, z
                        // give x;y;z.
                        if (szvalue.Length > 0)
                        { 
                            szvalue = szvalue.Substring(0,szvalue.Length-1);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(szvalue))
                {
                    // Unlike getListRecipients, O= is removed outright rather than turned into a
                    // slash, and C= stays in place. For example, CN=A/OU=East/O=Org gives
                    // A/East/Org.
                    szvalue = szvalue.Replace("CN=", "");
                    szvalue = szvalue.Replace("OU=", "");
                    szvalue = szvalue.Replace("O=", "");
                }
            }
            catch {}
            return szvalue;
        }

        /// <summary>
        /// Returns each element's ToString in order, or null for null input. A non-array value or a
        /// null element throws here. convertTextToEml, its caller in this class, catches that and
        /// then writes no Received headers.
        /// </summary>
        private List<string> getListObjectValue(object szValues)
        {
            List<string> szvalue = new List<string>();
            if (szValues == null)
            {
                return null;
            }
            object[] valueObject = (object[])(szValues);
            foreach (object value in valueObject)
            {
                szvalue.Add(value.ToString());
            }
            return szvalue;
        }

        /// <summary>
        /// Decodes standard Base64 and reads the bytes as UTF-8. Invalid Base64 throws
        /// FormatException, which is not caught here.
        /// </summary>
        private string base64tostring(string str)
        {
            byte[] barray = Convert.FromBase64String(str);
            return Encoding.UTF8.GetString(barray);
        }

        /// <summary>
        /// Returns a body object whose HTMLBody and TextBody are filled from the document's Body
        /// item. A null entry, a missing document or a missing Body item give an object with
        /// neither field set. MIME content takes priority, and the rich-text paths run only when no
        /// MIME entity is found.
        /// </summary>
        public NSFMessageBody getMessageBody(Domino.NotesViewEntry m_objVE)
        {
            NSFMessageBody nsfBody = new NSFMessageBody();
            if (m_objVE != null)
            {
                Domino.NotesDocument m_objDoc = m_objVE.Document;
                if (m_objDoc != null)
                {
                    Domino.NotesItem m_objrichtext = m_objDoc.GetFirstItem("Body");
                    if (m_objrichtext != null)
                    {
                        // The Body item's own MIME entity is tried first. If there is none, the
                        // document-level entity named MIME is tried.
                        Domino.NotesMIMEEntity objMIMEentity = m_objrichtext.GetMIMEEntity();
                        if (objMIMEentity == null)
                        {
                            objMIMEentity = m_objDoc.GetMIMEEntity("MIME");
                        }
                        if (objMIMEentity != null)
                        {
                            // For multipart content, every html part is appended to HTMLBody and
                            // every plain part to TextBody in walk order. An alternative message
                            // with both parts fills both fields. Other subtypes, such as images,
                            // are skipped.
                            if (objMIMEentity.ContentType.ToLower() == "multipart")
                            {
                                Domino.NotesMIMEEntity childEntity = objMIMEentity.GetFirstChildEntity();
                                while (childEntity != null)
                                {
                                    // ContentAsText is already decoded, so quoted-printable parts
                                    // are taken as they are, like the other parts below.
                                    if (childEntity.Encoding.ToString() == "quoted-printable")
                                    {
                                        if (childEntity.ContentSubType.ToLower() == "html")
                                        {
                                            if (childEntity.ContentAsText != null)
                                            {
                                                nsfBody.HTMLBody = nsfBody.HTMLBody + childEntity.ContentAsText;
                                            }
                                        }
                                        else if (childEntity.ContentSubType.ToLower() == "plain")
                                        {
                                            if (childEntity.ContentAsText != null)
                                            {
                                                nsfBody.TextBody = nsfBody.TextBody + childEntity.ContentAsText;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (childEntity.ContentSubType != null)
                                        {
                                            if (childEntity.ContentSubType.ToLower() == "html")
                                            {
                                                if (childEntity.ContentAsText != null)
                                                {
                                                    nsfBody.HTMLBody = nsfBody.HTMLBody + childEntity.ContentAsText;
                                                }
                                            }
                                            else if (childEntity.ContentSubType.ToLower() == "plain")
                                            {
                                                if (childEntity.ContentAsText != null)
                                                {
                                                    nsfBody.TextBody = nsfBody.TextBody + childEntity.ContentAsText;
                                                }
                                            }
                                        }
                                    }
                                    // Depth-first step: go to the first child, else the next
                                    // sibling, else the parent's next sibling. The climb goes up
                                    // one level only, and when that parent has no next sibling the
                                    // walk ends.
                                    Domino.NotesMIMEEntity nextEntity = childEntity.GetFirstChildEntity();
                                    if (nextEntity == null)
                                    {
                                        nextEntity = childEntity.GetNextSibling();
                                        if (nextEntity == null)
                                        {
                                            nextEntity = childEntity.GetParentEntity();
                                            if (nextEntity != null)
                                            {
                                                nextEntity = nextEntity.GetNextSibling();
                                            }
                                        }
                                    }
                                    childEntity = nextEntity;
                                }
                            }
                            else if (objMIMEentity.Encoding.ToString() == "quoted-printable")
                            {
                                // Single-part html or plain content becomes the whole HTMLBody or
                                // TextBody. A failing entity call is swallowed and leaves the body
                                // empty.
                                try
                                {
                                    if (objMIMEentity.ContentSubType.ToLower() == "html")
                                    {
                                        if (objMIMEentity.ContentAsText != null)
                                        {
                                            nsfBody.HTMLBody = nsfBody.HTMLBody + objMIMEentity.ContentAsText;
                                        }
                                    }
                                    else if (objMIMEentity.ContentSubType.ToLower() == "plain")
                                    {
                                        if (objMIMEentity.ContentAsText != null)
                                        {
                                            nsfBody.TextBody = nsfBody.TextBody + objMIMEentity.ContentAsText;
                                        }
                                    }
                                }
                                catch (Exception)
                                { }
                            }
                            else
                            {
                                try
                                {
                                    // This branch checks ContentSubType for null before
                                    // lowercasing it. The result is otherwise the same as the
                                    // quoted-printable branch above.
                                    if (objMIMEentity.ContentSubType != null)
                                    {
                                        if (objMIMEentity.ContentSubType.ToLower() == "html")
                                        {
                                            if (objMIMEentity.ContentAsText != null)
                                            {
                                                nsfBody.HTMLBody = nsfBody.HTMLBody + objMIMEentity.ContentAsText;
                                            }
                                        }
                                        else if (objMIMEentity.ContentSubType.ToLower() == "plain")
                                        {
                                            if (objMIMEentity.ContentAsText != null)
                                            {
                                                nsfBody.TextBody = nsfBody.TextBody + objMIMEentity.ContentAsText;
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                { }
                            }
                        }
                        else
                        {
                            try
                            {
                                // With no MIME entity the Body is Notes rich text. With the HTML
                                // option it is rendered through DXL; otherwise the item's Values
                                // are turned into text with ToString. An exception in either path
                                // leaves the body empty.
                                if (GetConvertStandardEmailtoHTML())
                                {
                                    nsfBody.HTMLBody = getBodyTextFromDXL(m_objDoc);
                                }
                                else if (m_objrichtext.Values != null)
                                {
                                    nsfBody.TextBody = m_objrichtext.Values.ToString();
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            return nsfBody;
        }

        /// <summary>
        /// Renders a document's Body item to HTML through a DXL export and parse. It needs both the
        /// exporter and the database to be set, and otherwise returns an empty string. Any
        /// exception also yields an empty string.
        /// </summary>
        public string getBodyTextFromDXL(Domino.NotesDocument m_objDoc)
        {
            string szBodytext = "";
            try
            {
                if (GetDXLExporter() != null && GetDatabase() != null)
                {
                    // A scratch document in the set database gets a copy of Body, so only that
                    // item is exported and the source document is left unchanged.
                    Domino.NotesDocument tempDoc = GetDatabase().CreateDocument();
                    tempDoc.CopyItem(m_objDoc.GetFirstItem("Body"), "Body");
                    string xmlSource = GetDXLExporter().Export(tempDoc);
                    // A namespace attribute is removed from the XML text before parsing. The DXL
                    // is then split on line feeds because DxlContentParser takes an array of
                    // lines.
                    xmlSource = xmlSource.Replace(" xmlns=\"http:\\/\\/www.lotus.com\\/dxl\"", "");
                    string[] arySource = xmlSource.Split('\n');
                    DxlContentParser cDxl = new DxlContentParser();
                    dxlfiledataobject fileobj = cDxl.manageNoteContents(arySource);
                    try
                    {
                        // The scratch document is removed with force before the parse result is
                        // read. A failing removal is ignored.
                        tempDoc.Remove(true);
                    }
                    catch { }
                    if (fileobj != null)
                    {
                        if (fileobj.dxldata != null)
                        {
                            // The first node keyed exactly Body supplies the text. With no such
                            // node the result stays an empty string.
                            foreach (NodeDataValue objdataNode in fileobj.dxldata)
                            {
                                if (objdataNode.Key == "Body")
                                {
                                    szBodytext = objdataNode.Value;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return szBodytext;
        }

        /// <summary>
        /// Turns plain text into HTML-ready text. It strips URL scheme prefixes and some symbols,
        /// maps accented Latin, Greek and typographic characters to HTML entities, and finally
        /// turns every &amp;nbsp; into a line-break tag. Null input is returned as null. Ampersands
        /// are not escaped, so the entities produced here pass through the later rules intact.
        /// </summary>
        private string replaceHTTPContentinString(string fcontent)
        {
            if (fcontent != null)
            {
                fcontent = fcontent.Replace("http://localhost/", "http://domain.com/");
                fcontent = fcontent.Replace("http://", "");
                fcontent = fcontent.Replace("localhost/", "");
                fcontent = fcontent.Replace("hhttps://", "");
                fcontent = fcontent.Replace("hhttp://", "");
                fcontent = fcontent.Replace("hhttps://", "");
                fcontent = fcontent.Replace("http://", "");
                fcontent = fcontent.Replace("https://", "");
                // The # rule runs before any rule that emits a numeric entity such as &#8211;, so
                // those entities keep their #. Moving this rule further down would strip them.
                fcontent = fcontent.Replace("#", "");
                // The comment-marker rules must run before the bare bracket rules; otherwise their
                // brackets would already have been rewritten and they would never match. Each
                // becomes &nbsp;, which the last two rules turn into a line break, so no bracket
                // rule rewrites a break tag.
                fcontent = fcontent.Replace("<--", "&nbsp;");
                fcontent = fcontent.Replace("-->", "&nbsp;");
                fcontent = fcontent.Replace("<", "&nbsp;");
                // A straight apostrophe first becomes a right single quote, which a rule further
                // down turns into &#8217;. So it's ends as it&#8217;s.
                fcontent = fcontent.Replace("'", "’");
                fcontent = fcontent.Replace(">", "&nbsp;");
                fcontent = fcontent.Replace("~", "~");
                // Each accented Latin letter becomes its named entity, capital and small in pairs.
                // For example, é becomes &eacute; and Ł becomes &Lstrok;.
                fcontent = fcontent.Replace("À", "&Agrave;");
                fcontent = fcontent.Replace("à", "&agrave;");
                fcontent = fcontent.Replace("Á", "&Aacute;");
                fcontent = fcontent.Replace("á", "&aacute;");
                fcontent = fcontent.Replace("Â", "&Acirc;");
                fcontent = fcontent.Replace("â", "&acirc;");
                fcontent = fcontent.Replace("Ä", "&Auml;");
                fcontent = fcontent.Replace("ä", "&auml;");
                fcontent = fcontent.Replace("Ã", "&Atilde;");
                fcontent = fcontent.Replace("ã", "&atilde;");
                fcontent = fcontent.Replace("Ă", "&Abreve;");
                fcontent = fcontent.Replace("ă", "&abreve;");
                fcontent = fcontent.Replace("Ā", "&Amacr;");
                fcontent = fcontent.Replace("ā", "&amacr;");
                fcontent = fcontent.Replace("Å", "&Aring;");
                fcontent = fcontent.Replace("å", "&aring;");
                fcontent = fcontent.Replace("Æ", "&AElig;");
                fcontent = fcontent.Replace("æ", "&aelig;");
                fcontent = fcontent.Replace("Ć", "&Cacute;");
                fcontent = fcontent.Replace("ć", "&cacute;");
                fcontent = fcontent.Replace("Č", "&Ccaron;");
                fcontent = fcontent.Replace("č", "&ccaron;");
                fcontent = fcontent.Replace("Ç", "&Ccedil;");
                fcontent = fcontent.Replace("ç", "&ccedil;");
                fcontent = fcontent.Replace("Ĉ", "&Ccirc;");
                fcontent = fcontent.Replace("ĉ", "&ccirc;");
                fcontent = fcontent.Replace("Ċ", "&Cdot;");
                fcontent = fcontent.Replace("ċ", "&cdot;");
                fcontent = fcontent.Replace("Ď", "&Dcaron;");
                fcontent = fcontent.Replace("ď", "&dcaron;");
                fcontent = fcontent.Replace("Đ", "&Dstrok;");
                fcontent = fcontent.Replace("đ", "&dstrok;");
                fcontent = fcontent.Replace("Ğ", "&Gbreve;");
                fcontent = fcontent.Replace("ğ", "&gbreve;");
                fcontent = fcontent.Replace("Ģ", "&Gcedil;");
                fcontent = fcontent.Replace("ģ", "&gcedil;");
                fcontent = fcontent.Replace("Ĝ", "&Gcirc;");
                fcontent = fcontent.Replace("ĝ", "&gcirc;");
                fcontent = fcontent.Replace("Ġ", "&Gdot;");
                fcontent = fcontent.Replace("ġ", "&gdot;");
                fcontent = fcontent.Replace("È", "&Egrave;");
                fcontent = fcontent.Replace("è", "&egrave;");
                fcontent = fcontent.Replace("É", "&Eacute;");
                fcontent = fcontent.Replace("é", "&eacute;");
                fcontent = fcontent.Replace("Ê", "&Ecirc;");
                fcontent = fcontent.Replace("ê", "&ecirc;");
                fcontent = fcontent.Replace("Ë", "&Euml;");
                fcontent = fcontent.Replace("ë", "&euml;");
                fcontent = fcontent.Replace("Ě", "&Ecaron;");
                fcontent = fcontent.Replace("ě", "&ecaron;");
                fcontent = fcontent.Replace("Ē", "&Emacr;");
                fcontent = fcontent.Replace("ē", "&emacr;");
                fcontent = fcontent.Replace("Ė", "&Edot;");
                fcontent = fcontent.Replace("ė", "&edot;");
                fcontent = fcontent.Replace("Ę", "&Eogon;");
                fcontent = fcontent.Replace("ę", "&eogon;");
                fcontent = fcontent.Replace("Í", "&Iacute;");
                fcontent = fcontent.Replace("í", "&iacute;");
                fcontent = fcontent.Replace("Ì", "&Igrave;");
                fcontent = fcontent.Replace("ì", "&igrave;");
                fcontent = fcontent.Replace("Î", "&Icirc;");
                fcontent = fcontent.Replace("î", "&icirc;");
                fcontent = fcontent.Replace("Ï", "&Iuml;");
                fcontent = fcontent.Replace("ï", "&iuml;");
                fcontent = fcontent.Replace("Ī", "&Imacr;");
                fcontent = fcontent.Replace("ī", "&imacr;");
                fcontent = fcontent.Replace("Į", "&Iogon;");
                fcontent = fcontent.Replace("į", "&iogon;");
                fcontent = fcontent.Replace("İ", "&Idot;");
                fcontent = fcontent.Replace("ı", "&imath;");
                fcontent = fcontent.Replace("Ķ", "&Kcedil;");
                fcontent = fcontent.Replace("ķ", "&kcedil;");
                fcontent = fcontent.Replace("Ĺ", "&Lacute;");
                fcontent = fcontent.Replace("ĺ", "&lacute;");
                fcontent = fcontent.Replace("Ľ", "&Lcaron;");
                fcontent = fcontent.Replace("ľ", "&lcaron;");
                fcontent = fcontent.Replace("Ļ", "&Lcedil;");
                fcontent = fcontent.Replace("ļ", "&lcedil;");
                fcontent = fcontent.Replace("Ł", "&Lstrok;");
                fcontent = fcontent.Replace("ł", "&lstrok;");
                fcontent = fcontent.Replace("Ŀ", "&Lmidot;");
                fcontent = fcontent.Replace("ŀ", "&lmidot;");
                fcontent = fcontent.Replace("Ñ", "&Ntilde;");
                fcontent = fcontent.Replace("ñ", "&ntilde;");
                fcontent = fcontent.Replace("Ń", "&Nacute;");
                fcontent = fcontent.Replace("ń", "&nacute;");
                fcontent = fcontent.Replace("Ň", "&Ncaron;");
                fcontent = fcontent.Replace("ň", "&ncaron;");
                fcontent = fcontent.Replace("Ņ", "&Ncedil;");
                fcontent = fcontent.Replace("ņ", "&ncedil;");
                fcontent = fcontent.Replace("Ó", "&Oacute;");
                fcontent = fcontent.Replace("ó", "&oacute;");
                fcontent = fcontent.Replace("Ò", "&Ograve;");
                fcontent = fcontent.Replace("ò", "&ograve;");
                fcontent = fcontent.Replace("Ô", "&Ocirc;");
                fcontent = fcontent.Replace("ô", "&ocirc;");
                fcontent = fcontent.Replace("Ö", "&Ouml;");
                fcontent = fcontent.Replace("ö", "&ouml;");
                fcontent = fcontent.Replace("Õ", "&Otilde;");
                fcontent = fcontent.Replace("õ", "&otilde;");
                fcontent = fcontent.Replace("Ø", "&Oslash;");
                fcontent = fcontent.Replace("ø", "&oslash;");
                fcontent = fcontent.Replace("Ō", "&Omacr;");
                fcontent = fcontent.Replace("ō", "&omacr;");
                fcontent = fcontent.Replace("Ő", "&Odblac;");
                fcontent = fcontent.Replace("ő", "&odblac;");
                fcontent = fcontent.Replace("Œ", "&OElig;");
                fcontent = fcontent.Replace("œ", "&oelig;");
                fcontent = fcontent.Replace("Ŗ", "&Rcedil;");
                fcontent = fcontent.Replace("ŗ", "&rcedil;");
                fcontent = fcontent.Replace("Ř", "&Rcaron;");
                fcontent = fcontent.Replace("ř", "&rcaron;");
                fcontent = fcontent.Replace("Ś", "&Sacute;");
                fcontent = fcontent.Replace("ś", "&sacute;");
                fcontent = fcontent.Replace("Š", "&Scaron;");
                fcontent = fcontent.Replace("š", "&scaron;");
                fcontent = fcontent.Replace("Ş", "&Scedil;");
                fcontent = fcontent.Replace("ş", "&scedil;");
                fcontent = fcontent.Replace("Ŝ", "&Scirc;");
                fcontent = fcontent.Replace("ŝ", "&scirc;");
                fcontent = fcontent.Replace("Ţ", "&Tcedil;");
                fcontent = fcontent.Replace("ţ", "&tcedil;");
                fcontent = fcontent.Replace("Ť", "&Tcaron;");
                fcontent = fcontent.Replace("ť", "&tcaron;");
                fcontent = fcontent.Replace("Ŧ", "&Tstrok;");
                fcontent = fcontent.Replace("ŧ", "&tstrok;");
                fcontent = fcontent.Replace("Ú", "&Uacute;");
                fcontent = fcontent.Replace("ú", "&uacute;");
                fcontent = fcontent.Replace("Ù", "&Ugrave;");
                fcontent = fcontent.Replace("ù", "&ugrave;");
                fcontent = fcontent.Replace("Û", "&Ucirc;");
                fcontent = fcontent.Replace("û", "&ucirc;");
                fcontent = fcontent.Replace("Ü", "&Uuml;");
                fcontent = fcontent.Replace("ü", "&uuml;");
                fcontent = fcontent.Replace("Ũ", "&Utilde;");
                fcontent = fcontent.Replace("ũ", "&utilde;");
                fcontent = fcontent.Replace("Ů", "&Uring;");
                fcontent = fcontent.Replace("ů", "&uring;");
                fcontent = fcontent.Replace("Ū", "&Umacr;");
                fcontent = fcontent.Replace("ū", "&umacr;");
                fcontent = fcontent.Replace("Ų", "&Uogon;");
                fcontent = fcontent.Replace("ų", "&uogon;");
                fcontent = fcontent.Replace("Ű", "&Udblac;");
                fcontent = fcontent.Replace("ű", "&udblac;");
                fcontent = fcontent.Replace("Ŵ", "&Wcirc;");
                fcontent = fcontent.Replace("ŵ", "&wcirc;");
                fcontent = fcontent.Replace("Ý", "&Yacute;");
                fcontent = fcontent.Replace("ý", "&yacute;");
                fcontent = fcontent.Replace("ÿ", "&yuml;");
                fcontent = fcontent.Replace("Ŷ", "&Ycirc;");
                fcontent = fcontent.Replace("ŷ", "&ycirc;");
                fcontent = fcontent.Replace("Ÿ", "&Yuml;");
                fcontent = fcontent.Replace("Ź", "&Zacute;");
                fcontent = fcontent.Replace("ź", "&zacute;");
                fcontent = fcontent.Replace("Ž", "&Zcaron;");
                fcontent = fcontent.Replace("ž", "&zcaron;");
                fcontent = fcontent.Replace("Ż", "&Zdot;");
                fcontent = fcontent.Replace("ż", "&zdot;");
                fcontent = fcontent.Replace("ß", "&szlig;");
                fcontent = fcontent.Replace("£", "&pound;");
                // Newlines first become &nbsp;. The last two rules then turn every
                // &nbsp; into a line break.
                fcontent = fcontent.Replace("\n", "&nbsp;");
                // Latin-1 symbols become named entities, for example © becomes &copy; and ½
                // becomes &frac12;.
                fcontent = fcontent.Replace("¡", "&iexcl;");
                fcontent = fcontent.Replace("¢", "&cent;");
                fcontent = fcontent.Replace("¤", "&curren;");
                fcontent = fcontent.Replace("¥", "&yen;");
                fcontent = fcontent.Replace("¦", "&brvbar;");
                fcontent = fcontent.Replace("§", "&sect;");
                fcontent = fcontent.Replace("¨", "&uml;");
                fcontent = fcontent.Replace("©", "&copy;");
                fcontent = fcontent.Replace("ª", "&ordf;");
                fcontent = fcontent.Replace("«", "&laquo;");
                fcontent = fcontent.Replace("¬", "&not;");
                fcontent = fcontent.Replace("®", "&reg;");
                fcontent = fcontent.Replace("¯", "&macr;");
                fcontent = fcontent.Replace("°", "&deg;");
                fcontent = fcontent.Replace("±", "&plusmn;");
                fcontent = fcontent.Replace("²", "&sup2;");
                fcontent = fcontent.Replace("³", "&sup3;");
                fcontent = fcontent.Replace("´", "&acute;");
                fcontent = fcontent.Replace("µ", "&micro;");
                fcontent = fcontent.Replace("¶", "&para;");
                fcontent = fcontent.Replace("·", "&middot;");
                fcontent = fcontent.Replace("¸", "&cedil;");
                fcontent = fcontent.Replace("¹", "&sup1;");
                fcontent = fcontent.Replace("º", "&ordm;");
                fcontent = fcontent.Replace("»", "&raquo;");
                fcontent = fcontent.Replace("¼", "&frac14;");
                fcontent = fcontent.Replace("½", "&frac12;");
                fcontent = fcontent.Replace("¾", "&frac34;");
                fcontent = fcontent.Replace("¿", "&iquest;");
                fcontent = fcontent.Replace("×", "&times;");
                fcontent = fcontent.Replace("÷", "&divide;");
                // Greek capitals and small letters map to their named entities. For example, Ω
                // becomes &Omega; and π becomes &pi;, with final sigma ς as &sigmaf;.
                fcontent = fcontent.Replace("Α", "&Alpha;");
                fcontent = fcontent.Replace("Β", "&Beta;");
                fcontent = fcontent.Replace("Γ", "&Gamma;");
                fcontent = fcontent.Replace("Δ", "&Delta;");
                fcontent = fcontent.Replace("Ε", "&Epsilon;");
                fcontent = fcontent.Replace("Ζ", "&Zeta;");
                fcontent = fcontent.Replace("Η", "&Eta;");
                fcontent = fcontent.Replace("Θ", "&Theta;");
                fcontent = fcontent.Replace("Ι", "&Iota;");
                fcontent = fcontent.Replace("Κ", "&Kappa;");
                fcontent = fcontent.Replace("Λ", "&Lambda;");
                fcontent = fcontent.Replace("Μ", "&Mu;");
                fcontent = fcontent.Replace("Ν", "&Nu;");
                fcontent = fcontent.Replace("Ξ", "&Xi;");
                fcontent = fcontent.Replace("Ο", "&Omicron;");
                fcontent = fcontent.Replace("Π", "&Pi;");
                fcontent = fcontent.Replace("Ρ", "&Rho;");
                fcontent = fcontent.Replace("Σ", "&Sigma;");
                fcontent = fcontent.Replace("Τ", "&Tau;");
                fcontent = fcontent.Replace("Υ", "&Upsilon;");
                fcontent = fcontent.Replace("Φ", "&Phi;");
                fcontent = fcontent.Replace("Χ", "&Chi;");
                fcontent = fcontent.Replace("Ψ", "&Psi;");
                fcontent = fcontent.Replace("Ω", "&Omega;");
                fcontent = fcontent.Replace("α", "&alpha;");
                fcontent = fcontent.Replace("β", "&beta;");
                fcontent = fcontent.Replace("γ", "&gamma;");
                fcontent = fcontent.Replace("δ", "&delta;");
                fcontent = fcontent.Replace("ε", "&epsilon;");
                fcontent = fcontent.Replace("ζ", "&zeta;");
                fcontent = fcontent.Replace("η", "&eta;");
                fcontent = fcontent.Replace("θ", "&theta;");
                fcontent = fcontent.Replace("ι", "&iota;");
                fcontent = fcontent.Replace("κ", "&kappa;");
                fcontent = fcontent.Replace("λ", "&lambda;");
                fcontent = fcontent.Replace("μ", "&mu;");
                fcontent = fcontent.Replace("ν", "&nu;");
                fcontent = fcontent.Replace("ξ", "&xi;");
                fcontent = fcontent.Replace("ο", "&omicron;");
                fcontent = fcontent.Replace("π", "&pi;");
                fcontent = fcontent.Replace("ρ", "&rho;");
                fcontent = fcontent.Replace("ς", "&sigmaf;");
                fcontent = fcontent.Replace("σ", "&sigma;");
                fcontent = fcontent.Replace("τ", "&tau;");
                fcontent = fcontent.Replace("υ", "&upsilon;");
                fcontent = fcontent.Replace("φ", "&phi;");
                fcontent = fcontent.Replace("χ", "&chi;");
                fcontent = fcontent.Replace("ψ", "&psi;");
                fcontent = fcontent.Replace("ω", "&omega;");
                fcontent = fcontent.Replace("ϑ", "&thetasym;");
                fcontent = fcontent.Replace("ϒ", "&upsih;");
                fcontent = fcontent.Replace("ϖ", "&piv;");
                fcontent = fcontent.Replace("ِ", "&#1616;");
                fcontent = fcontent.Replace("‌", "");
                // Dashes, quotes, bullets and primes become decimal numeric entities, each
                // carrying the character's code point. For example, – becomes &#8211; and …
                // becomes &#8230;.
                fcontent = fcontent.Replace("‐", "&#8208;");
                fcontent = fcontent.Replace(" ‒", "&#8210;");
                fcontent = fcontent.Replace("–", "&#8211;");
                fcontent = fcontent.Replace("—", "&#8212;");
                fcontent = fcontent.Replace("―", "&#8213;");
                fcontent = fcontent.Replace("‗", "&#8215;");
                fcontent = fcontent.Replace("‘", "&#8216;");
                fcontent = fcontent.Replace("’", "&#8217;");
                fcontent = fcontent.Replace("‚", "&#8218;");
                fcontent = fcontent.Replace("‛", "&#8219;");
                fcontent = fcontent.Replace("“", "&#8220;");
                fcontent = fcontent.Replace("”", "&#8221;");
                fcontent = fcontent.Replace("„", "&#8222;");
                fcontent = fcontent.Replace("‟", "&#8223;");
                fcontent = fcontent.Replace("†", "&#8224;");
                fcontent = fcontent.Replace("‡", "&#8225;");
                fcontent = fcontent.Replace("•", "&#8226;");
                fcontent = fcontent.Replace("‣", "&#8227;");
                fcontent = fcontent.Replace("․", "&#8228;");
                fcontent = fcontent.Replace("‥", "&#8229;");
                fcontent = fcontent.Replace("…", "&#8230;");
                fcontent = fcontent.Replace("‧", "&#8231;");
                fcontent = fcontent.Replace("‰", "&#8240;");
                fcontent = fcontent.Replace("‱", "&#8241;");
                fcontent = fcontent.Replace("′", "&#8242;");
                fcontent = fcontent.Replace("″", "&#8243;");
                fcontent = fcontent.Replace("‴", "&#8244;");
                fcontent = fcontent.Replace("‵", "&#8245;");
                fcontent = fcontent.Replace("‶", "&#8246;");
                fcontent = fcontent.Replace("‷", "&#8247;");
                fcontent = fcontent.Replace("‹", "&#8249;");
                fcontent = fcontent.Replace("›", "&#8250;");
                fcontent = fcontent.Replace("‼", "&#8252;");
                fcontent = fcontent.Replace("‽", "&#8253;");
                fcontent = fcontent.Replace("‾", "&#8254;");
                // Asterisks are dropped. This happens before the last step that turns every
                // &nbsp;, from brackets, comment markers or newlines, into a break tag. For
                // example, a<b then a newline then c ends as a</br>b</br>c.
                fcontent = fcontent.Replace("*", "");
                fcontent = fcontent.Replace("&nbsp;", "</br>");
                fcontent = fcontent.Replace("&nbsp;", "</br>");              
            }
            return fcontent;
        }

        /// <summary>
        /// Parses with DateTime.Parse under the current culture. Null, empty or unparsable text
        /// yields DateTime.Now, so a bad date becomes the time of conversion rather than an error.
        /// </summary>
        public DateTime ConvertDate(string szDate)
        {
            try
            {
                if (!string.IsNullOrEmpty(szDate))
                {
                    return DateTime.Parse(szDate);
                }
            }
            catch { }
            return DateTime.Now;
        }

        /// <summary>
        /// Case-insensitive lookup by item name; the first match wins. A missing item or a null
        /// list gives an empty string. Values were built by getStringFromObject, so multi-value
        /// items arrive joined with semicolons and with CN=, OU= and O= removed.
        /// </summary>
        public string GetValueFromItem(List<NItems> lstItems, string szName)
        {
            string szValue = "";
            if (lstItems != null)
            {
                foreach (NItems item in lstItems)
                {
                    if (item.Name.ToLower() == szName.ToLower())
                    {
                        szValue = item.Value;
                        break;
                    }
                }
            }
            return szValue;
        }

        /// <summary>
        /// Builds an appointment from the collected item values and the document's recipients,
        /// saves it as an MSG file in the temp folder and returns that file read back as a
        /// MapiMessage. Each field is set only when its item is non-empty, and with a null item
        /// list an empty appointment is still saved.
        /// </summary>
        public MapiMessage convertMapiCalendar(List<NItems> lstItems, Domino.NotesDocument nsfDoc)
        {
            // An empty temp folder is replaced by the system temp path here too, so this converter
            // also runs when called on its own.
            if (string.IsNullOrEmpty(GetTempFolder())) 
            { 
                SetTempFolder(System.IO.Path.GetTempPath()); 
            }
            // The MSG name is a fresh numeric stem in the temp folder. The appointment is saved
            // there and reloaded, because the returned MapiMessage is read from that file.
            string filename = GetAttachTempFolder(GetTempFolder(), GetUniqueFileName() + ".msg");
            MapiCalendar m_cal = new MapiCalendar();
            if (lstItems != null)
            {
                try
                {
                    // The end date comes from the item named To and the start date from
                    // PostedDate. Each is set only when its item is present, and unparsable text
                    // becomes the current time through ConvertDate.
                    string szstrValue = GetValueFromItem(lstItems, "To");
                    if (!String.IsNullOrEmpty(szstrValue))
                    {
                        m_cal.EndDate = ConvertDate(szstrValue);
                    }
                    szstrValue = GetValueFromItem(lstItems, "PostedDate");
                    if (!String.IsNullOrEmpty(szstrValue))
                    {
                        m_cal.StartDate = ConvertDate(szstrValue);
                    }
                    szstrValue = GetValueFromItem(lstItems, "Location");
                    if (!String.IsNullOrEmpty(szstrValue))
                    {
                        m_cal.Location = szstrValue;
                    }
                    szstrValue = GetValueFromItem(lstItems, "Subject");
                    if (!String.IsNullOrEmpty(szstrValue))
                    {
                        m_cal.Subject = szstrValue;
                    }
                    szstrValue = GetValueFromItem(lstItems, "Body");
                    if (!String.IsNullOrEmpty(szstrValue))
                    {
                        m_cal.Body = szstrValue;
                    }
                    try
                    {
                        // Attendees come from sendto as To and copyto as Cc, using the parsed
                        // address and name. If either lookup returns null or an add throws,
                        // Attendees is never assigned, so none of the recipients gathered so far
                        // reach the appointment.
                        MapiCalendarAttendees attends = new MapiCalendarAttendees();
                        List<NSFEmailAddress> attToList = getListRecipients(nsfDoc.GetItemValue("sendto"));
                        // To
                        foreach (NSFEmailAddress attendeeTo in attToList)
                        {
                            attends.AppointmentRecipients.Add(
                                attendeeTo.Address, attendeeTo.Name,
                                MapiRecipientType.MAPI_TO);
                        }
                        // Cc
                        attToList = getListRecipients(nsfDoc.GetItemValue("copyto"));
                        foreach (NSFEmailAddress attendeeCc in attToList)
                        {
                            attends.AppointmentRecipients.Add(
                                attendeeCc.Address, attendeeCc.Name,
                                MapiRecipientType.MAPI_CC);
                        }
                        m_cal.Attendees = attends;
                    }
                    catch { }
                }
                catch { }
            }
            // Save and reload are outside any try, so a failure here propagates to the caller.
            m_cal.Save(filename, AppointmentSaveFormat.Msg);
            {
                MapiMessage convertedMessage = MapiMessage.FromFile(filename);
                return convertedMessage;
            }
        }

        /// <summary>
        /// Builds a contact from the collected item values, saves it as an MSG file in the temp
        /// folder and returns it read back. If saving or loading fails it returns null. nsfDoc is
        /// not read here; everything comes from lstItems.
        /// </summary>
        public MapiMessage convertMapiContact(List<NItems> lstItems, Domino.NotesDocument nsfDoc)
        {
            if (string.IsNullOrEmpty(GetTempFolder()))
            {
                SetTempFolder(System.IO.Path.GetTempPath());
            }
            string filename = GetAttachTempFolder(GetTempFolder(), GetUniqueFileName() + ".msg");

            MapiContact m_contact = new MapiContact();
            if (m_contact != null)
            {
                try
                {
                    // All values are read up front. A missing item gives an empty string and
                    // leaves its field untouched, since every assignment below is guarded by
                    // IsNullOrEmpty.
                    string szstrBody = GetValueFromItem(lstItems, "Body");
                    string szstrNickName = GetValueFromItem(lstItems, "NickName");
                    string szstrCompany = GetValueFromItem(lstItems, "Company");
                    string szstrJobTitle = GetValueFromItem(lstItems, "JobTitle");
                    string szstrDepartment = GetValueFromItem(lstItems, "Department");
                    string szstrPhysicalAddr = GetValueFromItem(lstItems, "Location");
                    string szstrmappath_body = GetValueFromItem(lstItems, "mappath_body");
                    string szstrSpouseName = GetValueFromItem(lstItems, "SpouseName");
                    string szstrchildren = GetValueFromItem(lstItems, "children");
                    string szstrBussinesstel = GetValueFromItem(lstItems, "BusinessPhoneNumber");
                    string szstrAssistantsFax = GetValueFromItem(lstItems, "AssistantsFax");
                    string szstrcarphonenumber = GetValueFromItem(lstItems, "CarPhoneNumber");
                    string szstrBusiness2number = GetValueFromItem(lstItems, "Business2PhoneNumber");
                    string szstrHomeNumber = GetValueFromItem(lstItems, "HomePhoneNumber");
                    string szstrHomefax = GetValueFromItem(lstItems, "HomeFaxNumber");
                    string szstrHomepage = GetValueFromItem(lstItems, "PersonalHomepage");
                    string szstrpostalCode = GetValueFromItem(lstItems, "OfficePostalCode");
                    string szstoffpostalcountry = GetValueFromItem(lstItems, "OfficeCountry");
                    string szstrHPCode = GetValueFromItem(lstItems, "HomePostalCode");
                    string szstrhcountry = GetValueFromItem(lstItems, "HomeCountry");
                    string szstrBirthday = GetValueFromItem(lstItems, "Birthday");
                    string szstrDisplayName = GetValueFromItem(lstItems, "DisplayName");
                    string szstrhomeStreet = GetValueFromItem(lstItems, "HomeStreet");
                    string szstrGivenName = GetValueFromItem(lstItems, "FirstName");
                    string sztTTYTDDPhone = GetValueFromItem(lstItems, "TTY-TDDPhone");
                    string szstrPagenumber = GetValueFromItem(lstItems, "PagerNumber");
                    string szstrAnniversary = GetValueFromItem(lstItems, "Anniversary");
                    string szstrMiddleName = GetValueFromItem(lstItems, "MiddleName");
                    string szstrLastName = GetValueFromItem(lstItems, "LastName");
                    string szstrOfficeStreet = GetValueFromItem(lstItems, "OfficeStreet");
                    string szstrOfficeCity = GetValueFromItem(lstItems, "OfficeCity");
                    string szstrOfficeState = GetValueFromItem(lstItems, "OfficeState");
                    string szstrHomeStreet = GetValueFromItem(lstItems, "HomeStreet");
                    string szstrHomeCity = GetValueFromItem(lstItems, "HomeCity");
                    string szstrHomeState = GetValueFromItem(lstItems, "HomeState");
                    string szstrFirstname = GetValueFromItem(lstItems, "FirstName");
                    string szstrMiddlename = GetValueFromItem(lstItems, "MiddleName");
                    string szstrLastname = GetValueFromItem(lstItems, "LastName");
                    string szstremail1 = GetValueFromItem(lstItems, "Email1DisplayName");
                    string szstremail2 = GetValueFromItem(lstItems, "Email2DisplayName");
                    string szstrofficeaddr = GetValueFromItem(lstItems, "OfficeAddress");
                    string szstremail3 = GetValueFromItem(lstItems, "Email3DisplayName");
                    // Each field has its own try, so one rejected value does not stop the
                    // remaining fields.
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrNickName))
                        {
                            m_contact.NameInfo.Nickname = szstrNickName;
                        }
                    }
                    catch {}
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrCompany))
                        {
                            m_contact.ProfessionalInfo.CompanyName = szstrCompany;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrJobTitle))
                        {
                            m_contact.ProfessionalInfo.Title = szstrJobTitle;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrDepartment))
                        {
                            m_contact.ProfessionalInfo.DepartmentName = szstrDepartment;
                        }
                    }
                    catch { }
                    try
                    {
                        // Location fills the home address text first. A non-empty HomeStreet later
                        // overwrites that same field.
                        if (!string.IsNullOrEmpty(szstrPhysicalAddr))
                        {
                            m_contact.PhysicalAddresses.HomeAddress.Address = szstrPhysicalAddr;
                        }
                    }
                    catch { }
                    try
                    {
                        // mappath_body is set first. It is replaced by the Body item further down
                        // when that item is non-empty.
                        if (!string.IsNullOrEmpty(szstrmappath_body))
                        {
                            m_contact.Body = szstrmappath_body;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrSpouseName))
                        {
                            m_contact.PersonalInfo.SpouseName = szstrSpouseName;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrchildren))
                        {
                            // Children are split on commas with spaces kept, so A, B gives A and a
                            // space-prefixed B.
                            m_contact.PersonalInfo.Children = szstrchildren.Split(',');
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrBussinesstel))
                        {
                            m_contact.Telephones.BusinessTelephoneNumber = szstrBussinesstel;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrAssistantsFax))
                        {
                            // The AssistantsFax item is written into the business fax number.
                            m_contact.ElectronicAddresses.BusinessFax.FaxNumber = szstrAssistantsFax;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrcarphonenumber))
                        {
                            m_contact.Telephones.CarTelephoneNumber = szstrcarphonenumber;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrBusiness2number))
                        {
                            m_contact.Telephones.Business2TelephoneNumber = szstrBusiness2number;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrHomeNumber))
                        {
                            m_contact.Telephones.HomeTelephoneNumber = szstrHomeNumber;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrHomefax))
                        {
                            m_contact.ElectronicAddresses.HomeFax.FaxNumber = szstrHomefax;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrHomepage))
                        {
                            m_contact.PersonalInfo.PersonalHomePage = szstrHomepage;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrpostalCode))
                        {
                            m_contact.PhysicalAddresses.WorkAddress.PostalCode = szstrpostalCode;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstoffpostalcountry))
                        {
                            m_contact.PhysicalAddresses.WorkAddress.Country = szstoffpostalcountry;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrHPCode))
                        {
                            m_contact.PhysicalAddresses.HomeAddress.PostalCode = szstrHPCode;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrhcountry))
                        {
                            m_contact.PhysicalAddresses.HomeAddress.Country = szstrhcountry;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrBirthday))
                        {
                            // Birthday and Anniversary use DateTime.Parse under the current
                            // culture. Unparsable text throws into the local catch, and the date
                            // stays unset.
                            m_contact.Events.Birthday = DateTime.Parse(szstrBirthday);
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrDisplayName))
                        {
                            // Email1's display name first takes DisplayName. A non-empty
                            // Email1DisplayName then replaces it and also becomes the e-mail
                            // address. Email2 and Email3 take their display-name items the same
                            // way.
                            m_contact.ElectronicAddresses.Email1.DisplayName = szstrDisplayName;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstremail1))
                        {
                            m_contact.ElectronicAddresses.Email1.EmailAddress = szstremail1;
                            m_contact.ElectronicAddresses.Email1.DisplayName = szstremail1;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstremail3))
                        {
                            m_contact.ElectronicAddresses.Email3.DisplayName = szstremail3;
                            m_contact.ElectronicAddresses.Email3.EmailAddress = szstremail3;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstremail2))
                        {
                            m_contact.ElectronicAddresses.Email2.DisplayName = szstremail2;
                            m_contact.ElectronicAddresses.Email2.EmailAddress = szstremail2;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrhomeStreet))
                        {
                            m_contact.PhysicalAddresses.HomeAddress.Address = szstrhomeStreet;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrGivenName))
                        {
                            m_contact.NameInfo.GivenName = szstrGivenName;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(sztTTYTDDPhone))
                        {
                            m_contact.Telephones.TtyTddPhoneNumber = sztTTYTDDPhone;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrPagenumber))
                        {
                            m_contact.Telephones.PagerTelephoneNumber = szstrPagenumber;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrAnniversary))
                        {
                            m_contact.Events.WeddingAnniversary = DateTime.Parse(szstrAnniversary);
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrMiddleName))
                        {
                            // MiddleName goes into Initials. The given name, initials and surname
                            // come from FirstName, MiddleName and LastName.
                            m_contact.NameInfo.Initials = szstrMiddleName;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrLastName))
                        {
                            m_contact.NameInfo.Surname = szstrLastName;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrOfficeStreet))
                        {
                            m_contact.PhysicalAddresses.WorkAddress.Street = szstrOfficeStreet;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrOfficeCity))
                        {
                            m_contact.PhysicalAddresses.WorkAddress.City = szstrOfficeCity;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrOfficeState))
                        {
                            m_contact.PhysicalAddresses.WorkAddress.StateOrProvince = szstrOfficeState;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrHomeStreet))
                        {
                            m_contact.PhysicalAddresses.HomeAddress.Street = szstrHomeStreet;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrHomeCity))
                        {
                            m_contact.PhysicalAddresses.HomeAddress.City = szstrHomeCity;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrHomeState))
                        {
                            m_contact.PhysicalAddresses.HomeAddress.StateOrProvince = szstrHomeState;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrFirstname))
                        {
                            m_contact.NameInfo.GivenName = szstrFirstname;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrMiddlename))
                        {
                            m_contact.NameInfo.Initials = szstrMiddlename;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrLastname))
                        {
                            m_contact.NameInfo.Surname = szstrLastname;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrofficeaddr))
                        {
                            m_contact.PhysicalAddresses.WorkAddress.Address = szstrofficeaddr;
                        }
                    }
                    catch { }
                    try
                    {
                        if (!string.IsNullOrEmpty(szstrBody))
                        {
                            m_contact.Body = szstrBody;
                        }
                    }
                    catch { }
                }
                catch { }
            }
            try
            {
                // Unlike the task and calendar converters, a save or reload failure returns null
                // here. convertMapiMessage checks for that and then returns null itself.
                m_contact.Save(filename, ContactSaveFormat.Msg);
                MapiMessage convertedMessage = MapiMessage.FromFile(filename);
                return convertedMessage;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a task from the collected item values and the document's recipients, saves it as
        /// an MSG file in the temp folder and returns it read back. Fields are set only when their
        /// items are non-empty.
        /// </summary>
        public MapiMessage convertMapiTask(List<NItems> lstItems, Domino.NotesDocument nsfDoc)
        {
            if (string.IsNullOrEmpty(GetTempFolder()))
            {
                SetTempFolder(System.IO.Path.GetTempPath());
            }
            string filename = GetAttachTempFolder(GetTempFolder(), GetUniqueFileName() + ".msg");
            MapiTask m_task = new MapiTask();
            if (m_task != null)
            {
                try
                {
                    // Due and start dates use the item names DUEDATE and STARTDATE, matched
                    // case-insensitively. Unparsable text becomes the current time through
                    // ConvertDate.
                    string szstrDueDate = GetValueFromItem(lstItems, "DUEDATE");
                    if (!String.IsNullOrEmpty(szstrDueDate))
                    {
                        m_task.DueDate = ConvertDate(szstrDueDate);
                    }
                    szstrDueDate = GetValueFromItem(lstItems, "STARTDATE");
                    if (!String.IsNullOrEmpty(szstrDueDate)) 
                    {
                        m_task.StartDate = ConvertDate(szstrDueDate);
                    }
                    string szsubject = GetValueFromItem(lstItems, "Subject");
                    if (!String.IsNullOrEmpty(szsubject))
                    {
                        m_task.Subject = szsubject;
                    }
                    string szbody = GetValueFromItem(lstItems, "Body");
                    if (!String.IsNullOrEmpty(szbody))
                    {
                        m_task.Body = szbody;
                    }
                    try
                    {
                        // Recipients come from sendto as To and copyto as Cc. Unlike the calendar,
                        // they are added straight to the task, so a null list or a failing add
                        // ends the block but keeps the recipients added before it.
                        List<NSFEmailAddress> attToList = getListRecipients(nsfDoc.GetItemValue("sendto"));
                        // To
                        foreach (NSFEmailAddress attendeeTo in attToList)
                        {
                            m_task.Recipients.Add(
                                attendeeTo.Address, attendeeTo.Name,
                                MapiRecipientType.MAPI_TO);
                        }
                        // Cc
                        attToList = getListRecipients(nsfDoc.GetItemValue("copyto"));
                        foreach (NSFEmailAddress attendeeCc in attToList)
                        {
                            m_task.Recipients.Add(
                                attendeeCc.Address, attendeeCc.Name,
                                MapiRecipientType.MAPI_CC);
                        }
                    }
                    catch { }
                }
                catch { }
            }
            // Save and reload are not caught here, and convertMapiMessage has no catch around this
            // call, so a failure propagates out of it.
            m_task.Save(filename, TaskSaveFormat.Msg);
            {
                MapiMessage convertedMessage = MapiMessage.FromFile(filename);
                return convertedMessage;
            }
        }

        /// <summary>
        /// Main conversion path. It writes an EML with the headers, extracts $FILE attachments into
        /// the temp folder and collects all item values. It then builds a contact, task,
        /// appointment or post MapiMessage chosen by words in the folder path, and finally attaches
        /// the extracted files. GetFolderPath must be non-null, because it is read without a check.
        /// </summary>
        public MapiMessage convertMapiMessage(Domino.NotesViewEntry m_objVE)
        {
            if (string.IsNullOrEmpty(GetTempFolder()))
            { 
                SetTempFolder(System.IO.Path.GetTempPath()); 
            }
            // This empty message is returned only when the view entry is null. Every other path
            // replaces it or returns null.
            MapiMessage mapMessage = new MapiMessage();            
            // A fresh EML stem is made on each call, so no file from an earlier call is reused.
            string filename = GetAttachTempFolder(GetTempFolder(), GetUniqueFileName() + ".eml");         
            NSFMessageBody nsfBody = null;
            Aspose.Email.MailMessage amessage = null;
            object objheader = null;
            List<NSFEmailAddress> listFrom = null;
            List<NSFEmailAddress> listTo = null;
            List<NSFEmailAddress> listBCC = null;
            List<NSFEmailAddress> listCC = null;
            List<AttachmentList> m_lstAttachments = new List<AttachmentList>();
            if (m_objVE != null)
            {
                Domino.NotesDocument m_objDoc = m_objVE.Document;                
                if (m_objDoc != null)
                {
                    // Recipient lists are built before the folder test, because the contact branch
                    // replaces listFrom.
                    listFrom = getListRecipients(m_objDoc.GetItemValue("from"));
                    listTo = getListRecipients(m_objDoc.GetItemValue("sendto"));
                    listCC = getListRecipients(m_objDoc.GetItemValue("copyto"));
                    listBCC = getListRecipients(m_objDoc.GetItemValue("blindcopyto"));
                    string szSubject = getStringFromObject(m_objDoc.GetItemValue("Subject"));
                    string szBody = getStringFromObject(m_objDoc.GetItemValue("Body"));
                    // When Body is empty, the subject text is used.
                    if (string.IsNullOrEmpty(szBody)) 
                    {
                        szBody = getStringFromObject(m_objDoc.GetItemValue("subject"));                    
                    }
                    if (string.IsNullOrEmpty(szBody)) 
                    {
                        szBody = getStringFromObject(m_objDoc.GetItemValue("Subj"));                    
                    }
                    // A substring test on the lowercase folder path, checked before the other
                    // kinds. Any path containing int anywhere, such as a folder named Print, takes
                    // the contact route.
                    if (GetFolderPath().ToLower().IndexOf("int") != -1)
                    {
                        // For contacts the sender is the first non-empty of NickName, FirstName
                        // and LastName, parsed like an address. A plain name without @ lands in
                        // both Name and Address through getListRecipients' fallback.
                        listFrom = getListRecipients(m_objDoc.GetItemValue("NickName"));
                        if (listFrom.Count == 0) 
                        {
                            listFrom = getListRecipients(m_objDoc.GetItemValue("FirstName"));
                        }
                        if (listFrom.Count == 0)
                        {
                            listFrom = getListRecipients(m_objDoc.GetItemValue("LastName"));
                        }
                        // The subject falls back in turn through Company, Email1DisplayName,
                        // MiddleName, BusinessPhoneNumber, Department, OfficeAddress,
                        // Email2DisplayName, FirstName and LastName, stopping at the first
                        // non-empty value.
                        if (string.IsNullOrEmpty(szSubject)) 
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("Company")); 
                        }
                        if (string.IsNullOrEmpty(szSubject))
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("Email1DisplayName"));
                        }
                        if (string.IsNullOrEmpty(szSubject))
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("MiddleName"));
                        }
                        if (string.IsNullOrEmpty(szSubject))
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("BusinessPhoneNumber"));
                        }
                        if (string.IsNullOrEmpty(szSubject)) 
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("Department")); 
                        }
                        if (string.IsNullOrEmpty(szSubject))
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("OfficeAddress"));
                        }
                        if (string.IsNullOrEmpty(szSubject))
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("Email2DisplayName"));
                        }
                        if (string.IsNullOrEmpty(szSubject))
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("FirstName"));
                        }
                        if (string.IsNullOrEmpty(szSubject))
                        {
                            szSubject = getStringFromObject(m_objDoc.GetItemValue("LastName"));
                        }
                    }
                    try
                    {
                        // Received text is optional. If the call throws, the EML is written
                        // without Received headers.
                        objheader = m_objDoc.GetReceivedItemText();
                    }
                    catch { }
                    // PostedDate is flattened by getStringFromObject before convertTextToEml
                    // parses it as the EML date.
                    convertTextToEml(filename, listFrom, listTo, listBCC, listCC, getStringFromObject(m_objDoc.GetItemValue("PostedDate")), szSubject, objheader);
                }
                else
                {
                    // A view entry without a document, such as a category row, gives no message.
                    return null;
                }
                // Each item named exactly $FILE has its first value taken as the attachment name.
                // The file is extracted to a path from GetAttachTempFolder, which keeps it inside
                // the temp folder, and recorded for attaching at the end. Extraction failures are
                // not caught here.
                if (m_objDoc.HasEmbedded)
                {
                    Object[] objItems = (Object[])m_objDoc.Items;
                    foreach (NotesItem objitem in objItems)
                    {
                        if (objitem.Name.Equals("$FILE"))
                        {
                            Object[] fileValues = (Object[])objitem.Values;
                            string szoutFilename = fileValues[0].ToString();
                            string szFilepath = GetAttachTempFolder(GetTempFolder(), fileValues[0].ToString());
                            AttachmentList objAttachment = new AttachmentList(); 
                            objAttachment.fileName = szoutFilename;
                            objAttachment.filepath = szFilepath;
                            m_lstAttachments.Add(objAttachment);
                            m_objDoc.GetAttachment(fileValues[0].ToString()).ExtractFile(szFilepath);
                        }
                    }
                }
                // getMessageBody reads the document again from the same entry, after the
                // attachments have been extracted.
                nsfBody = getMessageBody(m_objVE);
                
                List<NItems> listItems = new List<NItems>();
                {
                    // Every NotesItem of the document is recorded with its name and its flattened
                    // value. Multi-value items appear semicolon-joined, and non-NotesItem entries
                    // are skipped.
                    object[] tempItems = m_objDoc.Items as object[];
                    foreach (object item in tempItems)
                    {
                        NotesItem cItem = item as NotesItem;
                        if (cItem != null)
                        {
                            NItems itemA = new NItems();
                            itemA.Name = cItem.Name;
                            itemA.Value = getStringFromObject(m_objDoc.GetItemValue(cItem.Name));
                            listItems.Add(itemA);
                        }
                    }
                    
                    // If header writing failed, no EML exists, amessage stays null and no message
                    // is returned.
                    if (File.Exists(filename))
                    {
                        // The header fields come back by loading the written EML. The branches
                        // below either set its HTML body or build a separate message from an MSG
                        // file.
                        amessage = Aspose.Email.MailMessage.Load(filename);
                        if (amessage != null)
                        {
                            if (GetFolderPath().ToLower().IndexOf("int") != -1)
                            {
                                string szText = "";
                                foreach (NItems item in listItems)
                                {
                                    if (!string.IsNullOrEmpty(item.Value))
                                    {
                                        // Each non-empty item adds one line. For example, Subject
                                        // with value Hi adds &nbsp;Subject = Hi</br>.
                                        szText = szText + @"&nbsp;" + item.Name + " = " + item.Value + @"</br>";
                                    }
                                }
                                amessage.HtmlBody = szText;
                                amessage.HtmlBody = szText;
                                // The returned message is the MSG-based contact. Here amessage
                                // supplies only the Date copied at the end.
                                mapMessage = convertMapiContact(listItems, m_objDoc);
                                if (mapMessage != null) 
                                {
                                    // Sender fields are overwritten on each pass, so the last
                                    // entry of listFrom wins.
                                    foreach (NSFEmailAddress sender in listFrom)
                                    {
                                        mapMessage.SenderName = sender.Name;
                                        mapMessage.SenderEmailAddress = sender.Address;
                                    }
                                    mapMessage.MessageClass = "IPM.Contact";
                                }
                            }
                            else if (GetFolderPath().ToLower().Contains("dot") || GetFolderPath().ToLower().Contains("bot"))
                            {
                                string szBody = "";
                                foreach (NItems item in listItems)
                                {
                                    if (!string.IsNullOrEmpty(item.Value))
                                    {
                                        szBody = szBody + @"&nbsp;" + item.Name + " = " + item.Value + @"</br>";
                                    }
                                }
                                foreach (NItems item in listItems)
                                {
                                    if (!string.IsNullOrEmpty(item.Value))
                                    {
                                        szBody = szBody + @"&nbsp;" + item.Name + " = " + item.Value + @"</br>";
                                    }
                                }
                                amessage.HtmlBody = szBody;
                                // A path containing dot or bot, and no int, yields the MSG-based
                                // task with class IPM.Task and the last listFrom entry as sender.
                                mapMessage = convertMapiTask(listItems, m_objDoc);
                                if (mapMessage != null)
                                {
                                    foreach (NSFEmailAddress sender in listFrom)
                                    {
                                        mapMessage.SenderName = sender.Name;
                                        mapMessage.SenderEmailAddress = sender.Address;
                                    }
                                    mapMessage.MessageClass = "IPM.Task";
                                }
                            }
                            else if (GetFolderPath().ToLower().Contains("calend"))
                            {
                                string szBody = "";
                                foreach (NItems item in listItems)
                                {
                                    if (!string.IsNullOrEmpty(item.Value))
                                    {
                                        szBody = szBody + @"&nbsp;" + item.Name + " = " + item.Value + @"</br>";
                                    }
                                }
                                amessage.HtmlBody = szBody;
                                // A path containing calend, and none of the earlier substrings,
                                // yields the MSG-based appointment with class IPM.Appointment.
                                mapMessage = convertMapiCalendar(listItems, m_objDoc);
                                if (mapMessage != null)
                                {
                                    foreach (NSFEmailAddress sender in listFrom)
                                    {
                                        mapMessage.SenderName = sender.Name;
                                        mapMessage.SenderEmailAddress = sender.Address;
                                    }
                                    mapMessage.MessageClass = "IPM.Appointment";
                                }
                            } 
                            else if (GetFolderPath().ToLower().Contains("przem"))
                            {
                                string szBody = "";
                                foreach (NItems item in listItems)
                                {
                                    if (!string.IsNullOrEmpty(item.Value))
                                    {
                                        szBody = szBody + @"&nbsp;" + item.Name + " = " + item.Value + @"</br>";
                                    }
                                }
                                amessage.HtmlBody = szBody;
                                // This kind converts the EML with the item summary as HTML body.
                                // MessageClass is left as FromMailMessage sets it.
                                mapMessage = MapiMessage.FromMailMessage(amessage);
                            }
                            else
                            {
                                // The default post prefers the MIME HTML body. Plain text is
                                // escaped by replaceHTTPContentinString first. The last branch
                                // covers an empty but non-null text body, which goes through the
                                // same escaping.
                                if (!string.IsNullOrEmpty(nsfBody.HTMLBody))
                                {
                                    if (nsfBody.HTMLBody != null)
                                    {
                                        amessage.HtmlBody = nsfBody.HTMLBody;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(nsfBody.TextBody))
                                {
                                    if (nsfBody.TextBody != null)
                                    {
                                        amessage.Body = replaceHTTPContentinString(nsfBody.TextBody);
                                    }
                                }
                                else if (nsfBody.TextBody != null)
                                {
                                    amessage.Body = replaceHTTPContentinString(nsfBody.TextBody);
                                }
                                mapMessage = MapiMessage.FromMailMessage(amessage);
                                mapMessage.MessageClass = "IPM.Post";
                            }
                            // Attachments are read back from the files extracted earlier and added
                            // under the original $FILE name. A missing file or read error skips
                            // only that attachment. They are added to every kind, contacts and
                            // tasks included.
                            if (m_lstAttachments != null && m_lstAttachments.Count > 0)
                            {
                                foreach (AttachmentList objAttachment in m_lstAttachments)
                                {
                                    try
                                    {
                                        if (System.IO.File.Exists(objAttachment.filepath))
                                        {
                                            byte[] byteoutarray = System.IO.File.ReadAllBytes(objAttachment.filepath);
                                            mapMessage.Attachments.Add(objAttachment.fileName, byteoutarray);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                    // No EML, or a contact that could not be built, gives no message.
                    if (amessage == null || mapMessage == null)
                    {
                        return null;
                    }
                    // Both times come from the EML's Date, which was parsed from PostedDate when
                    // the EML was written.
                    mapMessage.DeliveryTime = amessage.Date;
                    mapMessage.ClientSubmitTime = amessage.Date;
                }
            }
            // With a null view entry this is the empty MapiMessage created at the start, not null.
            return mapMessage;
        }

        /// <summary>
        /// Fills the header record mObject for the entry and returns a light post message built
        /// from the EML alone, without body or attachments. The type written to mObject follows the
        /// folder path, but the returned message always has class IPM.Post. Any exception is
        /// swallowed, and mapMessage is returned as it stands, at worst the empty one created
        /// below.
        /// </summary>
        public MapiMessage convertMapiMessageFromMessageObject(Domino.NotesViewEntry m_objVE, clsMessageHeader mObject)
        {
            if (string.IsNullOrEmpty(GetTempFolder())) 
            { 
                SetTempFolder(System.IO.Path.GetTempPath()); 
            }
            MapiMessage mapMessage = new MapiMessage();
            string filename = GetAttachTempFolder(GetTempFolder(), GetUniqueFileName() + ".eml");
            Aspose.Email.MailMessage amessage = null;
            object objheader = null;
            if (m_objVE != null)
            {
                try
                {
                    Domino.NotesDocument m_objDoc = m_objVE.Document;
                    if (m_objDoc != null)
                    {
                        // mObject is written from here on, so it must be non-null when a document
                        // is present.
                        mObject.viewEntry = m_objVE;
                        mObject.szTYPE = "IPM.Post";
                        List<NSFEmailAddress> listFrom = getListRecipients(m_objDoc.GetItemValue("from"));
                        List<NSFEmailAddress> listTo = getListRecipients(m_objDoc.GetItemValue("sendto"));
                        List<NSFEmailAddress> listCC = getListRecipients(m_objDoc.GetItemValue("copyto"));
                        List<NSFEmailAddress> listBCC = getListRecipients(m_objDoc.GetItemValue("blindcopyto"));
                        string szSubject = getStringFromObject(m_objDoc.GetItemValue("Subject"));
                        string szBody = getStringFromObject(m_objDoc.GetItemValue("Body"));
                        if (string.IsNullOrEmpty(szBody))
                        {
                            szBody = getStringFromObject(m_objDoc.GetItemValue("subject"));
                        }
                        if (string.IsNullOrEmpty(szBody))
                        {
                            szBody = getStringFromObject(m_objDoc.GetItemValue("Subj"));
                        }
                        // Same contact test and sender and subject fallbacks as in
                        // convertMapiMessage. Here they change only the EML headers and szTYPE.
                        if (GetFolderPath().ToLower().IndexOf("int") != -1)
                        {
                            mObject.szTYPE = "IPM.Contact";
                            listFrom = getListRecipients(m_objDoc.GetItemValue("NickName"));
                            if (listFrom.Count == 0)
                            {
                                listFrom = getListRecipients(m_objDoc.GetItemValue("FirstName"));
                            }
                            if (listFrom.Count == 0)
                            {
                                listFrom = getListRecipients(m_objDoc.GetItemValue("LastName"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("Company"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("Email1DisplayName"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("MiddleName"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("BusinessPhoneNumber"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("Department"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("OfficeAddress"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("Email2DisplayName"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("FirstName"));
                            }
                            if (string.IsNullOrEmpty(szSubject))
                            {
                                szSubject = getStringFromObject(m_objDoc.GetItemValue("LastName"));
                            }
                        }
                        else if (GetFolderPath().ToLower().Contains("dot"))
                        {
                            mObject.szTYPE = "IPM.Task";
                        }
                        else if (GetFolderPath().ToLower().Contains("calend"))
                        {
                            mObject.szTYPE = "IPM.Appointment";
                        }
                        else if (GetFolderPath().ToLower().Contains("przem"))
                        {
                            mObject.szTYPE = "IPM.Appointment";
                        }
                        else if (GetFolderPath().ToLower().Contains("bot"))
                        {
                            mObject.szTYPE = "IPM.Task";
                        }
                        else
                        {
                            mObject.szTYPE = "IPM.Post";
                        }
                        try
                        {
                            objheader = m_objDoc.GetReceivedItemText();
                        }
                        catch { }

                        convertTextToEml(filename, listFrom, listTo, listBCC, listCC, getStringFromObject(m_objDoc.GetItemValue("PostedDate")), szSubject, objheader);
                        if (mObject != null)
                        {
                            // Attachment status reflects HasEmbedded only. Nothing is extracted by
                            // this method.
                            mObject.szATTSTAT = "NO_ATTACHMENT";
                            if (m_objDoc.HasEmbedded)
                            {
                                mObject.szATTSTAT = "HAS_ATTACHMENT";
                            }
                            try
                            {
                                // Display strings are appended to whatever szTO already holds,
                                // separated by semicolons, and the trailing semicolon is cut, so A
                                // and B give A;B. szCC and szBCC are built the same way, and a
                                // throw in any loop stops the remaining ones.
                                foreach (NSFEmailAddress recipient in listTo)
                                {
                                    mObject.szTO = mObject.szTO + recipient.DisplayString + ";";
                                }
                                if (mObject.szTO != null && mObject.szTO.Length > 0) 
                                {
                                    mObject.szTO = mObject.szTO.Substring(0, mObject.szTO.Length - 1);
                                }
                                foreach (NSFEmailAddress recipient in listCC)
                                {
                                    mObject.szCC = mObject.szCC + recipient.DisplayString + ";";
                                }
                                if (mObject.szCC != null && mObject.szCC.Length > 0) 
                                {
                                    mObject.szCC = mObject.szCC.Substring(0, mObject.szCC.Length - 1);
                                }
                                foreach (NSFEmailAddress recipient in listBCC)
                                {
                                    mObject.szBCC = mObject.szBCC + recipient.DisplayString + ";";
                                }
                                if (mObject.szBCC != null && mObject.szBCC.Length > 0)
                                {
                                    mObject.szBCC = mObject.szBCC.Substring(0, mObject.szBCC.Length - 1);
                                }
                            }
                            catch 
                            {
                            }
                        }
                    }
                    // When there was no document, no EML was written, so the empty message from
                    // the start is returned.
                    if (System.IO.File.Exists(filename))
                    {
                        amessage = Aspose.Email.MailMessage.Load(filename);
                        if (amessage != null)
                        {
                            mapMessage = MapiMessage.FromMailMessage(amessage);
                            mapMessage.MessageClass = "IPM.Post";
                            mapMessage.DeliveryTime = amessage.Date;
                            mapMessage.ClientSubmitTime = amessage.Date;
                        }
                    }
                }
                catch { }
            }
            return mapMessage;
        }

    }
}
