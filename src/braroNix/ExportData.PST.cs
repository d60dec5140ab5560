/*
 * Builds Outlook PST files with Aspose.Email and fills them with messages, and also handles the
 * export form's buttons. getPSTPath picks the file path and sets pstStoreName, and initPST then
 * opens or creates personalStorage under that name. CreateCategoryFolder walks or creates a
 * backslash-separated folder path and stores the result in currentPSTFolder, and AddEmailToPST
 * parses a MIME message into a MapiMessage and adds it to that folder. CreateMessageFile goes the
 * other way: it builds a MIME message from flat address, body and attachment strings and writes it
 * to a file. Nearly every step swallows its exceptions, so one failure usually drops one address,
 * attachment or folder instead of stopping the export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using System.ComponentModel;

using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using Aspose.Email;


namespace braroNix
{
    public partial class ExportData : Form
    {
        /// <summary>
        /// While the stop button shows the running-state text, a click only sets isStopped and
        /// leaves the form open; any other time it closes the form.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            if (btnStop.Text == Lng.Get(238))
            {
                isStopped = true;
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Opens the PST at pstFilePath, or creates it if missing, and keeps it in personalStorage
        /// for all later folder and message calls. The display name comes from pstStoreName, which
        /// getPSTPath sets, so getPSTPath should run first.
        /// </summary>
        private void initPST(string pstFilePath, string storeDisplayName)
        {
            if (ckh_maximize_file_size.Checked)
            {
                storeDisplayName = pstStoreName;
            }
            else
            {
                storeDisplayName = pstStoreName;
            }

            // A file that exists but cannot be opened is left as it is; the error reaches the
            // caller.
            if (!File.Exists(pstFilePath))
            {
                personalStorage = PersonalStorage.Create(pstFilePath, 0);
            }
            else
            {
                personalStorage = PersonalStorage.FromFile(pstFilePath, true);
            }

            // Renaming the store and creating the standard folders happen only when the name is
            // non-empty.
            if (storeDisplayName != "")
            {
                personalStorage.Store.ChangeDisplayName(storeDisplayName);
                // All seven folders share one try, so if one CreatePredefinedFolder call throws,
                // the ones after it are skipped without any notice.
                try
                {
                    personalStorage.CreatePredefinedFolder(Lng.Get(12256), StandardIpmFolder.Appointments);
                    personalStorage.CreatePredefinedFolder(Lng.Get(12236), StandardIpmFolder.Contacts);
                    personalStorage.CreatePredefinedFolder(Lng.Get(12364), StandardIpmFolder.DeletedItems);
                    personalStorage.CreatePredefinedFolder(Lng.Get(368), 0);
                    personalStorage.CreatePredefinedFolder(Lng.Get(85172), StandardIpmFolder.Journal);
                    personalStorage.CreatePredefinedFolder(Lng.Get(12464), StandardIpmFolder.Notes);
                    personalStorage.CreatePredefinedFolder(Lng.Get(12220), StandardIpmFolder.Tasks);
                }
                catch { }
            }
        }

        /// <summary>
        /// Any exception is swallowed, including the NullReferenceException thrown when
        /// personalStorage was never set.
        /// </summary>
        private void DisposePST()
        {
            try
            {
                personalStorage.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Counts checked leaf nodes in the whole subtree, recursing into every node that has
        /// children; the Checked state of inner nodes is ignored. Example: a leaf that is checked,
        /// plus an inner node whose three leaves have two checked, gives 1 + 2 = 3. A null
        /// collection gives 0.
        /// </summary>
        private int getAllCheckedLeaves(TreeNodeCollection TNC)
        {
            int ret = 0;
            if (TNC != null)
            {
                foreach (TreeNode tn in TNC)
                {
                    if (tn.Nodes.Count == 0)
                    {
                        if (tn.Checked == true)
                        {
                            ret = ret + 1;
                        }
                    }
                    else if (tn.Nodes.Count > 0)
                    {
                        ret = ret + getAllCheckedLeaves(tn.Nodes);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Makes the backslash-separated path CategoryName exist under the PST root, reusing
        /// folders that match by display name and adding the rest. It then makes the last folder
        /// currentPSTFolder, which AddEmailToPST writes into. If anything throws before that
        /// assignment, currentPSTFolder keeps its earlier value and that folder's path is returned.
        /// </summary>
        private string CreateCategoryFolder(string CategoryName)
        {
            try
            {
                // Replace removes every occurrence in one pass, but the removal can join text into
                // a new occurrence, so the loop repeats until none is left. Example: removing "ab"
                // from "aabb" leaves "ab", and a second pass leaves "".
                while (CategoryName.Contains(Lng.Get(85188)))
                {
                    CategoryName = CategoryName.Replace(Lng.Get(85188), "");
                }
                // Empty sections, from a leading, trailing or doubled backslash, are looked up and
                // added like any other name.
                string[] Sections = CategoryName.Split('\\');
                FolderInfo NewFolder = personalStorage.RootFolder;
                foreach (string Section in Sections)
                {
                    if (personalStorage != null)
                    {
                        // If enumerating or adding throws, NewFolder stays at the last folder
                        // reached and the walk goes on, so later sections are nested one level
                        // higher than asked.
                        try
                        {
                            {
                                bool bFound = false;
                                // The loop does not break, so if two subfolders share the name,
                                // the last one enumerated is used.
                                foreach (FolderInfo lstInfo in NewFolder.EnumerateFolders())
                                {
                                    if (lstInfo.DisplayName == Section)
                                    {
                                        bFound = true;
                                        NewFolder = lstInfo;
                                    }
                                }
                                if (bFound == false)
                                {
                                    NewFolder = NewFolder.AddSubFolder(Section);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                currentPSTFolder = NewFolder;
            }
            catch { }
            return currentPSTFolder.RetrieveFullPath();
        }
        /// <summary>
        /// Like CreateCategoryFolder, but newly created folders get a container class derived from
        /// the source type or from the section name. Unlike it, the target folder is not changed;
        /// the last folder's path is returned.
        /// </summary>
        private string MapFolder(string currentFolder, string containerClassName)
        {
            // Strips the same text that CreateCategoryFolder strips, repeating until none is left.
            while (currentFolder.Contains(Lng.Get(85188)))
            {
                currentFolder = currentFolder.Replace(Lng.Get(85188), "");
            }
            string[] Sections = currentFolder.Split('\\');

            // Turns the source type name into a container class by exact match or by a substring
            // of its lower-cased form. The branches are tested in order and the first match wins.
            // A name that matches none is passed on unchanged, and a null name throws here,
            // outside any try.
            if (containerClassName == Lng.Get(49688) || containerClassName.ToLower().Contains(Lng.Get(11520)) || containerClassName.ToLower().Contains(Lng.Get(24632)))
            {
                containerClassName = Lng.Get(5030);
            }
            else if (containerClassName == Lng.Get(49714) || containerClassName == Lng.Get(11620) || containerClassName.ToLower().Contains(Lng.Get(11620)) || containerClassName.ToLower().Contains(Lng.Get(85196)))
            {
                containerClassName = Lng.Get(49734);
            }
            else if (containerClassName == Lng.Get(17924) || containerClassName == Lng.Get(5266) || containerClassName.ToLower().Contains(Lng.Get(5266)))
            {
                containerClassName = Lng.Get(5226);
            }
            else if (containerClassName == Lng.Get(12530) || containerClassName == Lng.Get(18050) || containerClassName.ToLower().Contains(Lng.Get(85216)))
            {
                containerClassName = Lng.Get(5278);
            }
            else if (containerClassName == Lng.Get(18398) || containerClassName == Lng.Get(20584) || containerClassName.ToLower().Contains(Lng.Get(20584)))
            {
                containerClassName = Lng.Get(5108);
            }

            // RootFolder is read before any null check, so a missing personalStorage throws to the
            // caller here.
            FolderInfo @NewFolder = personalStorage.RootFolder;
            foreach (string Section in Sections)
            {
                if (personalStorage != null)
                {
                    try
                    {
                        {
                            bool bFound = false;
                            foreach (FolderInfo lstInfo in NewFolder.EnumerateFolders())
                            {
                                if (lstInfo.DisplayName == Section)
                                {
                                    bFound = true;
                                    NewFolder = lstInfo;
                                }
                            }
                            // The container class is used only when a folder is created. Folders
                            // that already exist keep their own class.
                            if (bFound == false)
                            {
                                // This one section name always gets the same class, whatever was
                                // passed in.
                                if (Section == Lng.Get(85240))
                                {
                                    containerClassName = Lng.Get(790);
                                }
                                else if (containerClassName == "")
                                {
                                    if (Section == Lng.Get(368))
                                    {
                                        containerClassName = Lng.Get(790);
                                    }
                                    else if (Section == Lng.Get(12236))
                                    {
                                        containerClassName = Lng.Get(5108);
                                    }
                                    else if (Section == Lng.Get(12256))
                                    {
                                        containerClassName = Lng.Get(5030);
                                    }
                                    else if (Section == Lng.Get(12364))
                                    {
                                        containerClassName = Lng.Get(49734);
                                    }
                                    else if (Section == Lng.Get(12530))
                                    {
                                        containerClassName = Lng.Get(5278);
                                    }
                                    else if (Section == Lng.Get(12488))
                                    {
                                        containerClassName = Lng.Get(5226);
                                    }
                                    else
                                    {
                                        containerClassName = Lng.Get(790);
                                    }
                                }
                                NewFolder = NewFolder.AddSubFolder(Section, containerClassName);
                            }
                        }
                    }
                    catch { }
                }
            }
            // Returns the path of the deepest folder reached, which is short of the full request
            // if an add failed.
            return NewFolder.RetrieveFullPath();
        }

        /// <summary>
        /// Only a non-empty selected path is copied into the text box; exportLocationPath itself
        /// takes whatever the dialog returned on OK.
        /// </summary>
        private void btnchooseexportpath_Click(object sender, EventArgs e)
        {
            DialogResult result;
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            result = fbd.ShowDialog();
            if (result == DialogResult.OK)
            {
                exportLocationPath = fbd.SelectedPath;

                if (exportLocationPath != "")
                {
                    this.txtExportLocationPath.Text = exportLocationPath;
                }
            }
            fbd.Dispose();
        }

        /// <summary>
        /// Refuses to start without an export path. Work begins only while the export button shows
        /// its start text.
        /// </summary>
        private void btnstart_Click(object sender, EventArgs e)
        {
            if (exportLocationPath == "")
            {
                MessageBox.Show(Lng.Get(85280), dialogTitle);
                return;
            }

            if (btn_export.Text == Lng.Get(61636))
            {
                // The message only informs the user; the export starts anyway.
                if (SoftwareAs != Lng.Get(5368))
                {
                    MessageBox.Show(Lng.Get(85406), dialogTitle);
                }
                olv_export_response.ClearObjects();
                fndisablectrl();
                // Only DoWork is attached, so backgroundWorker_Export_DoWork runs on a thread-pool
                // thread and no progress or completion event is raised here.
                var BGWExtract = new BackgroundWorker();
                BGWExtract.DoWork += new DoWorkEventHandler(backgroundWorker_Export_DoWork);
                BGWExtract.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Builds a multipart/mixed MIME message from flat strings and writes it to m_filename.
        /// Each address list is split into items by a regex, and each item is split again into a
        /// display name and an address. Every failure is swallowed, so the same file name is
        /// returned even when nothing was written.
        /// </summary>
        private string CreateMessageFile(
            string m_filename,
            string m_Unused,
            string m_Body,
            string m_BodyType,
            string m_AttachmentNames,
            string m_FromList,
            string m_ToListSimple,
            string m_CCListSimple,
            string m_BCCListSimple,
            string CreatedDate,
            string Subject)
        {
            try
            {
                Mime m = new Mime();
                MimeEntity me = m.MainEntity;
                // To always gets an AddressList, even an empty one. From, Cc and Bcc get one only
                // when their input is non-empty.
                me.To = new AddressList();

                m_ToListSimple.Trim();
                if (m_ToListSimple != "")
                {
                    try
                    {
                        // A throw on any item ends this list at that point. The items already
                        // added stay.
                        string[] tokens = System.Text.RegularExpressions.Regex.Split(m_ToListSimple, Lng.Get(31154));

                        foreach (string item in tokens)
                        {
                            if (item != "")
                            {
                                // With one part, the whole item is the address. With two or more,
                                // the first part is the display name, the second is the address
                                // after a text replacement, and any further parts are dropped. If
                                // the name equals the address, only the address is stored.
                                // Example: for the parts "a@x" and "a@x", one single-argument
                                // MailboxAddress is added.
                                string[] nameParts = System.Text.RegularExpressions.Regex.Split(item, Lng.Get(18186));
                                int len = 0;
                                string displayName = "";
                                string emailAddress = "";
                                len = nameParts.Length;
                                if (len == 1)
                                {
                                    me.To.Add(new MailboxAddress(item));
                                }
                                else
                                {
                                    if (len > 1)
                                    {
                                        displayName = nameParts[0];
                                        emailAddress = nameParts[1];

                                        emailAddress = emailAddress.Replace(Lng.Get(18192), Lng.Get(5524));
                                    }
                                    if (displayName == emailAddress)
                                    {
                                        me.To.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        me.To.Add(new MailboxAddress(displayName, emailAddress));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                if (m_FromList != "")
                {
                    try
                    {
                        me.From = new AddressList();
                        m_FromList.Trim();

                        string[] tokens = System.Text.RegularExpressions.Regex.Split(m_FromList, Lng.Get(31154));

                        foreach (string item in tokens)
                        {
                            if (item != "")
                            {
                                string[] nameParts = System.Text.RegularExpressions.Regex.Split(item, Lng.Get(18186));
                                int len = 0;
                                len = nameParts.Length;
                                if (len == 1)
                                {
                                    me.From.Add(new MailboxAddress(item));
                                }
                                else
                                {
                                    string displayName = "";
                                    string emailAddress = "";
                                    if (len > 1)
                                    {
                                        displayName = nameParts[0];
                                        emailAddress = nameParts[1];

                                        emailAddress = emailAddress.Replace(Lng.Get(18192), Lng.Get(5524));
                                    }
                                    if (displayName == emailAddress)
                                    {
                                        me.From.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        me.From.Add(new MailboxAddress(displayName, emailAddress));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                if (m_CCListSimple != "")
                {
                    try
                    {
                        me.Cc = new AddressList();
                        m_CCListSimple.Trim();

                        string[] tokens = System.Text.RegularExpressions.Regex.Split(m_CCListSimple, Lng.Get(31154));

                        foreach (string item in tokens)
                        {
                            if (item != "")
                            {
                                string[] nameParts = System.Text.RegularExpressions.Regex.Split(item, Lng.Get(18186));
                                int len = 0;
                                len = nameParts.Length;
                                if (len == 1)
                                {
                                    me.Cc.Add(new MailboxAddress(item));
                                }
                                else
                                {
                                    string displayName = "";
                                    string emailAddress = "";
                                    if (len > 1)
                                    {
                                        displayName = nameParts[0];
                                        emailAddress = nameParts[1];

                                        emailAddress = emailAddress.Replace(Lng.Get(18192), Lng.Get(5524));
                                    }
                                    if (displayName == emailAddress)
                                    {
                                        me.Cc.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        me.Cc.Add(new MailboxAddress(displayName, emailAddress));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                if (m_BCCListSimple != "")
                {
                    try
                    {
                        me.Bcc = new AddressList();
                        m_BCCListSimple.Trim();

                        string[] tokens = System.Text.RegularExpressions.Regex.Split(m_BCCListSimple, Lng.Get(31154));

                        foreach (string item in tokens)
                        {
                            if (item != "")
                            {
                                string[] nameParts = System.Text.RegularExpressions.Regex.Split(item, Lng.Get(18186));
                                int len = 0;
                                len = nameParts.Length;
                                if (len == 1)
                                {
                                    me.Bcc.Add(new MailboxAddress(item));
                                }
                                else
                                {
                                    string displayName = "";
                                    string emailAddress = "";
                                    if (len > 1)
                                    {
                                        displayName = nameParts[0];
                                        emailAddress = nameParts[1];
                                        emailAddress = emailAddress.Replace(Lng.Get(18192), Lng.Get(5524));
                                    }
                                    if (displayName == emailAddress)
                                    {
                                        me.Bcc.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        me.Bcc.Add(new MailboxAddress(displayName, emailAddress));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                // DateTime.Parse uses the current culture. A string it cannot read leaves the date
                // unset.
                if (CreatedDate != null)
                {
                    if (CreatedDate != "")
                    {
                        try
                        {
                            me.Date = DateTime.Parse(CreatedDate);
                        }
                        catch { }
                    }
                }

                if (Subject != null)
                {
                    me.Subject = Subject;
                }

                try
                {
                    me.ContentType = MediaType_enum.Multipart_mixed;

                    // Each item is a file path read from disk with DataFromFile and named by its
                    // file-name part. A read failure skips that attachment and all the ones after
                    // it, but the body below is still added.
                    if (m_AttachmentNames != "")
                    {
                        string[] attachments = System.Text.RegularExpressions.Regex.Split(m_AttachmentNames, Lng.Get(18630));
                        foreach (string item in attachments)
                        {
                            if (item != "")
                            {
                                string attachmentName = Path.GetFileName(item);

                                MimeEntity attachmentEntity = me.ChildEntities.Add();
                                attachmentEntity.ContentType = MediaType_enum.Application_octet_stream;
                                attachmentEntity.ContentDisposition = ContentDisposition_enum.Attachment;
                                attachmentEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;

                                attachmentEntity.ContentDisposition_FileName = attachmentName;
                                attachmentEntity.DataFromFile(item);
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    // The body entity is added after the attachments, so it is always the last
                    // child. It is created before the type test, so a body type matching neither
                    // value leaves an empty child entity.
                    MimeEntity bodyEntity = me.ChildEntities.Add();
                    if (m_BodyType == Lng.Get(85594))
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_plain;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                        bodyEntity.DataText = m_Body;
                    }
                    else if (m_BodyType == Lng.Get(20158))
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_html;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                        bodyEntity.DataText = m_Body;
                    }
                }
                catch { }

                m.ToFile(m_filename);
            }
            catch
            {
            }
            return m_filename;
        }

        /// <summary>
        /// Removes two fixed strings from an address or name. A null input throws
        /// NullReferenceException, and ParseMimeMessage catches it and skips that address.
        /// </summary>
        private string FixAccentsEmail(string emailCode)
        {
            emailCode = emailCode.Replace(Lng.Get(28624), "");
            emailCode = emailCode.Replace(Lng.Get(28646), "");
            return emailCode;
        }
        /// <summary>
        /// Copies the sender, recipients, subject and dates from every entity of mimeMessage into
        /// message. For sender and subject the last non-null value wins, while recipients are
        /// appended. An address that appears in several entities is therefore added once per
        /// entity, in the order Cc, Bcc, then To.
        /// </summary>
        private void ParseMimeMessage(Mime mimeMessage, MapiMessage message)
        {
            MimeEntity[] mimeMessageEntities = mimeMessage.MimeEntities;
            if (mimeMessageEntities != null)
            {
                int count = mimeMessageEntities.Length;
                for (int i = 0; i < count; i++)
                {
                    if (mimeMessageEntities[i].From != null)
                    {
                        try
                        {
                            AddressList FromList = mimeMessageEntities[i].From;
                            for (int j = 0; j < FromList.Count; j++)
                            {
                                if (FromList[j] != null)
                                {
                                    try
                                    {
                                        // An entry that is not a MailboxAddress fails the cast,
                                        // and the catch skips it.
                                        MailboxAddress Address = ((MailboxAddress)FromList[j]);
                                        if (Address != null)
                                        {
                                            // Each From address overwrites all five sender fields,
                                            // so the last one read ends up as the sender.
                                            message.SenderName = FixAccentsEmail(Address.DisplayName);
                                            message.SenderEmailAddress = FixAccentsEmail(Address.EmailAddress);
                                            message.SenderSmtpAddress = FixAccentsEmail(Address.EmailAddress);
                                            message.SentRepresentingName = FixAccentsEmail(Address.DisplayName);
                                            message.SentRepresentingEmailAddress = FixAccentsEmail(Address.EmailAddress);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    if (mimeMessageEntities[i].Cc != null)
                    {
                        try
                        {
                            AddressList CCList = mimeMessageEntities[i].Cc;
                            for (int j = 0; j < CCList.Count; j++)
                            {
                                if (CCList[j] != null)
                                {
                                    try
                                    {
                                        MailboxAddress Address = ((MailboxAddress)CCList[j]);
                                        if (Address != null)
                                        {
                                            message.Recipients.Add(FixAccentsEmail(Address.EmailAddress), FixAccentsEmail(Address.DisplayName), MapiRecipientType.MAPI_CC);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    if (mimeMessageEntities[i].Bcc != null)
                    {
                        try
                        {
                            AddressList BCCList = mimeMessageEntities[i].Bcc;
                            for (int j = 0; j < BCCList.Count; j++)
                            {
                                if (BCCList[j] != null)
                                {
                                    try
                                    {
                                        MailboxAddress Address = ((MailboxAddress)BCCList[j]);
                                        if (Address != null)
                                        {
                                            message.Recipients.Add(FixAccentsEmail(Address.EmailAddress), FixAccentsEmail(Address.DisplayName), MapiRecipientType.MAPI_BCC);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    if (mimeMessageEntities[i].To != null)
                    {
                        try
                        {
                            AddressList ToList = mimeMessageEntities[i].To;
                            for (int j = 0; j < ToList.Count; j++)
                            {
                                if (ToList[j] != null)
                                {
                                    try
                                    {
                                        MailboxAddress Address = ((MailboxAddress)ToList[j]);
                                        if (Address != null)
                                        {
                                            message.Recipients.Add(FixAccentsEmail(Address.EmailAddress), FixAccentsEmail(Address.DisplayName), MapiRecipientType.MAPI_TO);
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    if (mimeMessageEntities[i].Subject != null)
                    {
                        message.Subject = mimeMessageEntities[i].Subject;
                    }
                }

                // Both times come from the main entity's Date and are set only when the entity
                // array is non-null.
                message.DeliveryTime = mimeMessage.MainEntity.Date;
                message.ClientSubmitTime = mimeMessage.MainEntity.Date;
            }
        }
        /// <summary>
        /// Decodes the bytes as text with StreamReader's defaults: UTF-8 unless a byte-order mark
        /// names another encoding. A null array throws.
        /// </summary>
        private static string ReadStreamToEnd(byte[] data)
        {
            using (var fileStream = new MemoryStream(data))
            {
                using (var streamReader = new StreamReader(fileStream))
                {
                    return streamReader.ReadToEnd();
                }
            }

        }
        /// <summary>
        /// Does nothing until CreateCategoryFolder has set currentPSTFolder. A Mime.Parse failure
        /// is not caught and reaches the caller. When the entity array is null, an empty
        /// MapiMessage is still added to the folder.
        /// </summary>
        private void AddEmailToPST(string emlfile)
        {
            byte[] byteData;

            if (currentPSTFolder != null)
            {
                Mime mimeMessage = Mime.Parse(emlfile);
                MimeEntity[] mimeMessageEntities = mimeMessage.MimeEntities;

                MapiMessage message = new MapiMessage();

                if (mimeMessageEntities != null)
                {
                    try
                    {
                        ParseMimeMessage(mimeMessage, message);
                        // Every imported message is marked read. If ParseMimeMessage throws, the
                        // flag is not set.
                        message.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                    }
                    catch
                    {
                    }

                    // Only parts with a file name are copied. If adding the decoded Data throws,
                    // the raw DataEncoded is tried once, and if that also fails the part is
                    // dropped.
                    int len = mimeMessage.Attachments.Length;
                    for (var jj = 0; jj < len; jj++)
                    {
                        if (mimeMessage.Attachments[jj].ContentDisposition_FileName != null)
                        {
                            try
                            {
                                message.Attachments.Add(mimeMessage.Attachments[jj].ContentDisposition_FileName, mimeMessage.Attachments[jj].Data);
                            }
                            catch
                            {
                                try
                                {
                                    message.Attachments.Add(mimeMessage.Attachments[jj].ContentDisposition_FileName, mimeMessage.Attachments[jj].DataEncoded);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }

                    try
                    {
                        // Order of preference: HTML body, then text body, then raw entity data.
                        // Text that contains the marker string is stored as RTF, and any other
                        // text is stored as plain text.
                        if (mimeMessage.BodyHtml != null)
                        {
                            message.SetBodyContent(mimeMessage.BodyHtml, BodyContentType.Html);
                        }
                        else if (mimeMessage.BodyText != null)
                        {
                            if (mimeMessage.BodyText.Contains(Lng.Get(85604)))
                            {
                                message.SetBodyContent(mimeMessage.BodyText, BodyContentType.Rtf);
                            }
                            else
                            {
                                message.SetBodyContent(mimeMessage.BodyText, BodyContentType.PlainText);
                            }
                        }
                        else
                        {
                            int entityCount = mimeMessage.MimeEntities.Length;
                            if (entityCount > 0)
                            {
                                // Each entity with data that is no attachment overwrites the body,
                                // so the last one wins; attachments stay attachments.
                                for (int eq = 0; eq < entityCount; eq++)
                                {
                                    MimeEntity entity = mimeMessage.MimeEntities[eq];
                                    if (entity.Data != null && entity.ContentDisposition != ContentDisposition_enum.Attachment)
                                    {
                                        byteData = entity.Data;
                                        message.SetBodyContent(ReadStreamToEnd(byteData), BodyContentType.Rtf);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // The message goes into whatever folder was current when this call began.
                currentPSTFolder.AddMessage(message);
            }
        }
        /// <summary>
        /// Creates each level of FolderName in turn, with the text from Lng.Get(400) added after
        /// every section. Example: the sections "A" and "B" check "A"+sep and then "A"+sep+"B"+sep.
        /// Relative paths resolve against the process's current directory.
        /// </summary>
        private void CreateFolder(string FolderName)
        {
            string[] Sections = FolderName.Split('\\');
            string folder = "";
            for (int i = 0; i < Sections.Length; i++)
            {
                folder = folder + Sections[i] + Lng.Get(400);
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
            }
        }

        /// <summary>
        /// When splitting is on, each call builds a numbered store name from DestinationStoreName
        /// and raises splitPSTNumber, so calls one after another give numbers n, n+1 and so on. If
        /// the file already exists, the current time is added to the name, using DateTime.ToString
        /// in the current culture with four separator strings removed. The chosen path and store
        /// name are kept in pstPathFilePath and pstStoreName for initPST.
        /// </summary>
        public string getPSTPath(string SelectedFolder)
        {
            if (ckh_maximize_file_size.Checked)
            {
                pstStoreName = DestinationStoreName;
                pstStoreName = pstStoreName.Replace(Lng.Get(85620), "");
                pstStoreName = pstStoreName.Replace(Lng.Get(85632), "");
                pstStoreName = pstStoreName + Lng.Get(442) + splitPSTNumber.ToString() + Lng.Get(448);
                splitPSTNumber++;
            }
            else
            {
                pstStoreName = DestinationStoreName;
            }

            string fullPath = SelectedFolder + Lng.Get(400) + pstStoreName + Lng.Get(85644);

            if (File.Exists(fullPath))
            {
                string NewAppendName;
                DateTime now = DateTime.Now;
                NewAppendName = now.ToString();
                NewAppendName = NewAppendName.Replace(Lng.Get(31366), "");
                NewAppendName = NewAppendName.Replace(Lng.Get(400), "");
                NewAppendName = NewAppendName.Replace(Lng.Get(406), "");
                NewAppendName = NewAppendName.Replace(Lng.Get(31422), "");
                fullPath = SelectedFolder + Lng.Get(400) + pstStoreName + NewAppendName + Lng.Get(85644);
            }

            pstPathFilePath = fullPath;
            return fullPath;
        }

        #region BuildTreeNodeList
        /// <summary>
        /// Appends every descendant of Node in depth-first pre-order, but not Node itself. Example:
        /// children A (with child A1) and B give A, A1, B.
        /// </summary>
        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {
            foreach (TreeNode subnode in Node.Nodes)
            {
                Nodes.Add(subnode);
                BuildTreeNodeList(Nodes, subnode);
            }
        }
        #endregion

        /// <summary>
        /// Checks only the first node in Nodelist whose FullPath equals foldername. It returns
        /// false when no node matches, and when the match is unchecked, even if a later duplicate
        /// is checked.
        /// </summary>
        private bool isFolderChecked(string foldername)
        {
            bool ret = false;
            foreach (TreeNode Node in Nodelist)
            {
                if (Node.FullPath == foldername)
                {
                    if (Node.Checked == true)
                    {
                        ret = true;
                        break;
                    }
                    else
                    {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns 0 for a missing or unreadable file, because FileInfo.Length throws and the catch
        /// keeps 0; an empty file also gives 0.
        /// </summary>
        private long getFileSize(string filePath)
        {
            long filesize = 0;
            try
            {
                FileInfo fi = new FileInfo(filePath);
                filesize = fi.Length;
            }
            catch { }
            return filesize;
        }

        /// <summary>
        /// Appends each non-empty backslash-separated part of DesfileName to destpath. Example:
        /// "D:\\out" and "\\Inbox\\m.eml" give "D:\\out\\Inbox\\m.eml". A rooted part, such as a
        /// drive like "C:", makes Path.Combine drop everything before it.
        /// </summary>
        private string JoinDestinationFileName(string destpath, string DesfileName)
        {
            if (!string.IsNullOrEmpty(DesfileName))
            {
                string[] FileNameparts = DesfileName.Split('\\');
                foreach (string Fileparts in FileNameparts)
                {
                    if (!string.IsNullOrEmpty(Fileparts))
                    {
                        destpath = Path.Combine(destpath, Fileparts);
                    }
                }
            }
            return destpath;
        }
    }
}
