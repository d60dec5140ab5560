/*
 * Checks and records the application's licence, loads Lotus Notes (Domino) source files into the
 * form's tree view, and provides a few helpers. The licence check reads a per-user registry subkey
 * and falls back to a download, or to a built-in XML text, when values are missing. It stores what
 * it got back in that subkey, fills product details from the XML, and accepts a decrypted key only
 * when its status and MD5-based signature match. The Load button shows a dialog and resets a
 * temporary folder, then queues loadData on the thread pool while a modal progress window blocks
 * the UI thread. loadData opens a Notes session and builds tree nodes through Invoke.
 */
using Domino;
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using MRG.Controls.UI;
using System.Threading;
using System.Management;
using System.Net;
using System.Xml.Linq;
using Microsoft.Win32;
using BrightIdeasSoftware;

namespace braroNix
{
    public partial class braroNix : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when the stored key decrypts to XML whose last licence element has the
        /// expected status and a matching signature. When the registry subkey does not exist yet,
        /// it still fetches and stores the product details, then always returns false.
        /// </summary>
        private bool _checkLisense()
        {
            string lisense_key = "";
            string status = "";

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(base64_d("U0VMRUNUIFNlcmlhbE51bWJlcixQcm9kdWN0S2V5IEZST00gU29mdHdhcmVMaWNlbnNpbmdTZXJ2aWNl"));
            foreach (ManagementObject wmi in searcher.Get())
            {
                wmi[base64_d("U2VyaWFsTnVtYmVy")].ToString();
            }

            object oValue;

            // The subkey path comes from a form field, and setlicensefilepath and setlicensekey
            // write to the same path, so reads and writes here always meet under
            // HKEY_CURRENT_USER.
            string key = this.I1ZNpKrNqG;
            RegistryKey K = Registry.CurrentUser.OpenSubKey(key);
            // OpenSubKey returns null when the subkey is absent, which happens before either
            // setter has ever run.
            if (K == null)
            {
                if (status == "")
                {
                    // The query string is an encoded prefix followed by the raw value of a form
                    // field.
                    string urlcheck = base64_d("aHR0cDovL2FjdGl2YXRpb24udGVjaGhlbHAtbWUuY29tL2tleWNoZWNrLnBocD9kYXRhPQ==") + this.p7EN7c2w4S;
                    byte[] bootstrapbytes = null;
                    // Any download failure is swallowed and leaves bootstrapbytes null, which
                    // selects the built-in fallback text below.
                    try
                    {
                        using (WebClient client = new WebClient())
                        {
                            bootstrapbytes = client.DownloadData(urlcheck);
                        }
                    }
                    catch { }
                    if (bootstrapbytes != null)
                        status = Encoding.GetEncoding(base64_d("dXRmLTg=")).GetString(bootstrapbytes);
                    else
                    {
                        // The fallback document is assembled by concatenating encoded fragments in
                        // order. Each fragment is only a piece of one XML text, so reordering them
                        // breaks parsing.
                        status = base64_d("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+");
                        status += base64_d("PExpc2Vuc2VzIHR5cGU9IkxpY2Vuc2VJbmZvIj4=");
                        status += base64_d("PExpY2Vuc2U+PFNUQVRVUz5CYWQ8L1NUQVRVUz4=");
                        status += base64_d("PG1hY2hpbmVfaWQ+MzQwPC9tYWNoaW5lX2lkPg==");
                        status += base64_d("PHNlcmlhbF9ubz41OVFaUVE4Wjwvc2VyaWFsX25vPg==");
                        status += base64_d("PHN0YXJ0X2RhdGU+MjAyMC0wNy0xMzwvc3RhcnRfZGF0ZT4=");
                        status += base64_d("PGV4cGlyZV9kYXRlPjIwMjAtMDctMTM8L2V4cGlyZV9kYXRlPg==");
                        status += base64_d("PFByb2R1Y3Q+SGltYWxheWEgTGljZW5zZSBNYW5hZ2VyPC9Qcm9kdWN0Pg==");
                        status += base64_d("PFBsYW4+RnJlZSBFZGl0aW9uPC9QbGFuPg==");
                        status += base64_d("PDwvTGljZW5zZT4=");
                        status += base64_d("PFNpZ25hdHVyZT5EQTI5M0QzMDhDRUNCRDM2RTI2MkFFRTZCNjE4OTZFOTwvU2lnbmF0dXJlPg==");
                        status += base64_d("PC9MaWNlbnNlcy4y");

                    }
                    // Saving the result creates the subkey, so on the next run the registry branch
                    // below is taken and the saved text is reused instead of downloaded.
                    setlicensefilepath(status);
                }
                if (status != "")
                {
                    try
                    {
                        // If any expected element is missing, Element returns null and reading
                        // Value throws. The catch swallows that, and fields assigned before the
                        // missing one keep their new values.
                        XDocument xDoc = XDocument.Parse(status);
                        if (xDoc != null)
                        {
                            // Elements on the document itself yields only the root element, and
                            // only when its name matches, so this loop runs zero or one time.
                            foreach (XElement xme in xDoc.Elements(base64_d("TGljZW5zZXMy")))
                            {
                                eVmNdWSgnk.pd_title = xme.Element(base64_d("cGRfdGl0bGU=")).Value.ToString();
                                eVmNdWSgnk.pd_version = xme.Element(base64_d("cGRfdmVyc2lvbg==")).Value.ToString();
                                eVmNdWSgnk.pd_buyurl = xme.Element(base64_d("cGRfYnV5dXJs")).Value.ToString();
                                eVmNdWSgnk.pd_sales = xme.Element(base64_d("cGRfc2FsZXM=")).Value.ToString();
                                eVmNdWSgnk.pd_support = xme.Element(base64_d("cGRfc3VwcG9ydA==")).Value.ToString();
                                eVmNdWSgnk.pd_helpurl = xme.Element(base64_d("cGRfaGVscHVybA==")).Value.ToString();
                                eVmNdWSgnk.pd_support_url = xme.Element(base64_d("cGRfc3VwcG9ydF91cmw=")).Value.ToString();
                                eVmNdWSgnk.pd_about_url = xme.Element(base64_d("cGRfYWJvdXRfdXJs")).Value.ToString();
                                eVmNdWSgnk.pd_contact_url = xme.Element(base64_d("cGRfY29udGFjdF91cmw=")).Value.ToString();
                                eVmNdWSgnk.pd_demo_url = xme.Element(base64_d("cGRfZGVtb191cmw=")).Value.ToString();
                            }
                        }
                    }
                    catch
                    {

                    }
                }
                return false;
            }
            // Only two value names matter: one is copied into the key field and the other into
            // status. A missing value leaves its target unchanged, so status stays empty and the
            // download path runs.
            string[] keys = K.GetValueNames();
            foreach (string ll in keys)
            {
                oValue = K.GetValue(ll);
                if (ll == base64_d("a2V5"))
                {
                    this.qwXRmQPInT = oValue.ToString();
                }
                if (ll == base64_d("bGljZW5zZWZpbGU="))
                {
                    status = oValue.ToString();
                }
            }
            try
            {
                lisense_key = this.qwXRmQPInT;
                // If decoding or decryption throws, lisense_key keeps the raw stored text assigned
                // just above. That text then fails XML parsing or the signature test, so the
                // method returns false.
                lisense_key = DecryptLicenseKey(DecodeLicenseKey(lisense_key));
            }
            catch { }
            // Same download-or-fallback sequence as the first-run branch, used only when the
            // registry held no saved licence text.
            if (status == "")
            {
                string urlcheck = base64_d("aHR0cDovL2FjdGl2YXRpb24udGVjaGhlbHAtbWUuY29tL2tleWNoZWNrLnBocD9kYXRhPQ==") + this.p7EN7c2w4S;
                byte[] bootstrapbytes = null;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        bootstrapbytes = client.DownloadData(urlcheck);
                    }
                }
                catch { }
                if (bootstrapbytes != null)
                    status = Encoding.GetEncoding(base64_d("dXRmLTg=")).GetString(bootstrapbytes);
                else
                {
                    status = base64_d("PD94bWwgdmVyc2lvbj0iMS4wIiBlbmNvZGluZz0idXRmLTgiID8+");
                    status += base64_d("PExpc2Vuc2VzIHR5cGU9IkxpY2Vuc2VJbmZvIj4=");
                    status += base64_d("PExpY2Vuc2U+PFNUQVRVUz5CYWQ8L1NUQVRVUz4=");
                    status += base64_d("PG1hY2hpbmVfaWQ+MzQwPC9tYWNoaW5lX2lkPg==");
                    status += base64_d("PHNlcmlhbF9ubz41OVFaUVE4Wjwvc2VyaWFsX25vPg==");
                    status += base64_d("PHN0YXJ0X2RhdGU+MjAyMC0wNy0xMzwvc3RhcnRfZGF0ZT4=");
                    status += base64_d("PGV4cGlyZV9kYXRlPjIwMjAtMDctMTM8L2V4cGlyZV9kYXRlPg==");
                    status += base64_d("PFByb2R1Y3Q+SGltYWxheWEgTGljZW5zZSBNYW5hZ2VyPC9Qcm9kdWN0Pg==");
                    status += base64_d("PFBsYW4+RnJlZSBFZGl0aW9uPC9QbGFuPg==");
                    status += base64_d("PDwvTGljZW5zZT4=");
                    status += base64_d("PFNpZ25hdHVyZT5EQTI5M0QzMDhDRUNCRDM2RTI2MkFFRTZCNjE4OTZFOTwvU2lnbmF0dXJlPg==");
                    status += base64_d("PC9MaWNlbnNlcy4y");

                }
                setlicensefilepath(status);
            }
            if (status != "")
            {
                try
                {
                    XDocument xDoc = XDocument.Parse(status);
                    if (xDoc != null)
                    {
                        foreach (XElement xme in xDoc.Elements(base64_d("TGljZW5zZXMy")))
                        {
                            eVmNdWSgnk.pd_title = xme.Element(base64_d("cGRfdGl0bGU=")).Value.ToString();
                            eVmNdWSgnk.pd_version = xme.Element(base64_d("cGRfdmVyc2lvbg==")).Value.ToString();
                            eVmNdWSgnk.pd_buyurl = xme.Element(base64_d("cGRfYnV5dXJs")).Value.ToString();
                            eVmNdWSgnk.pd_sales = xme.Element(base64_d("cGRfc2FsZXM=")).Value.ToString();
                            eVmNdWSgnk.pd_support = xme.Element(base64_d("cGRfc3VwcG9ydA==")).Value.ToString();
                            eVmNdWSgnk.pd_helpurl = xme.Element(base64_d("cGRfaGVscHVybA==")).Value.ToString();
                            eVmNdWSgnk.pd_support_url = xme.Element(base64_d("cGRfc3VwcG9ydF91cmw=")).Value.ToString();
                            eVmNdWSgnk.pd_about_url = xme.Element(base64_d("cGRfYWJvdXRfdXJs")).Value.ToString();
                            eVmNdWSgnk.pd_contact_url = xme.Element(base64_d("cGRfY29udGFjdF91cmw=")).Value.ToString();
                            eVmNdWSgnk.pd_demo_url = xme.Element(base64_d("cGRfZGVtb191cmw=")).Value.ToString();
                        }
                    }
                }
                catch
                {

                }
            }

            // An empty key goes straight to the final false. A null key skips parsing and reaches
            // the check below with signatureMatches false.
            if (lisense_key != "")
            {
                bool signatureMatches = false;
                if (lisense_key != null)
                {
                    try
                    {
                        XDocument xDoc = XDocument.Parse(lisense_key);
                        string mixstr = "";
                        if (xDoc != null)
                        {
                            // Each matching child overwrites the same fields on op5NbWsinf and
                            // resets signatureMatches, so when several are present the last one
                            // decides the result.
                            foreach (XElement xme in xDoc.Root.Elements("Lisense"))
                            {
                                op5NbWsinf.Product = xme.Element(base64_d("UHJvZHVjdA==")).Value.ToString();
                                op5NbWsinf.Plan = xme.Element(base64_d("UGxhbg==")).Value.ToString();
                                op5NbWsinf.email_id = xme.Element(base64_d("ZW1haWxfaWQ=")).Value.ToString();
                                op5NbWsinf.machine_id = xme.Element(base64_d("bWFjaGluZV9pZA==")).Value.ToString();
                                op5NbWsinf.serial_no = xme.Element(base64_d("c2VyaWFsX25v")).Value.ToString();
                                op5NbWsinf.start_date = xme.Element(base64_d("c3RhcnRfZGF0ZQ==")).Value.ToString();
                                op5NbWsinf.expire_date = xme.Element(base64_d("ZXhwaXJlX2RhdGU=")).Value.ToString();
                                op5NbWsinf.STATUS = xme.Element(base64_d("U1RBVFVT")).Value.ToString();
                                // These elements are optional. If any one is missing, the catch
                                // leaves the remaining fields with whatever values they held
                                // before, and the signature is still read below.
                                try
                                {
                                    op5NbWsinf.pd_type = xme.Element(base64_d("cGRfdHlwZQ==")).Value.ToString();
                                    if (op5NbWsinf.pd_type == base64_d("aGVscHZpZXcx"))
                                    {
                                        op5NbWsinf.fileSupportEDB = xme.Element(base64_d("ZmlsZVN1cHBvcnRFREI=")).Value.ToString();
                                        op5NbWsinf.fileSupportOST = xme.Element(base64_d("ZmlsZVN1cHBvcnRPU1Q=")).Value.ToString();
                                        op5NbWsinf.fileSupportPST = xme.Element(base64_d("ZmlsZVN1cHBvcnRQU1Q=")).Value.ToString();
                                        op5NbWsinf.fileSupportNSF = xme.Element(base64_d("ZmlsZVN1cHBvcnROU0Y=")).Value.ToString();
                                        op5NbWsinf.fileSupportMBOX = xme.Element(base64_d("ZmlsZVN1cHBvcnRNQk9Y")).Value.ToString();
                                        op5NbWsinf.fileSupportEML = xme.Element(base64_d("ZmlsZVN1cHBvcnRFTUw=")).Value.ToString();
                                        op5NbWsinf.fileSupportMSG = xme.Element(base64_d("ZmlsZVN1cHBvcnRNU0c=")).Value.ToString();
                                    }
                                }
                                catch { }
                                op5NbWsinf.signature = xme.Element(base64_d("c2lnbmF0dXJl")).Value.ToString();

                                // The hashed text is an encoded marker, then Product, serial_no,
                                // start_date and expire_date, then the marker again. For example,
                                // the parts "A", "B", "C", "D" give marker+"ABCD"+marker. That
                                // text is lowercased, hashed, and the hex is uppercased before
                                // comparing.
                                mixstr = base64_d("aGlnaERlY2tFeHBlcnQ=") + op5NbWsinf.Product + op5NbWsinf.serial_no + op5NbWsinf.start_date + op5NbWsinf.expire_date + base64_d("aGlnaERlY2tFeHBlcnQ=");
                                mixstr = mixstr.ToLower();
                                mixstr = GetMd5Hash(mixstr);
                                mixstr = mixstr.ToUpper();

                                // Reset for each element, so an earlier match cannot carry over to
                                // a later element that fails.
                                signatureMatches = false;
                                if (op5NbWsinf.STATUS == base64_d("R29vZA=="))
                                {
                                    if (op5NbWsinf.signature == mixstr)
                                    {
                                        signatureMatches = true;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
                // STATUS is a field, so it may still hold an older value if parsing stopped early.
                // signatureMatches is only true after a full, checked parse, so that stale value
                // cannot produce true.
                if (op5NbWsinf.STATUS == base64_d("R29vZA==") && signatureMatches)
                {
                    return true;
                }

                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Hashes the bytes of s1 in the system's default encoding, so non-ASCII text yields
        /// code-page-dependent bytes. Each of the 16 hash bytes is formatted with an encoded format
        /// string and appended in order.
        /// </summary>
        private string GetMd5Hash(string s1)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] hash = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(s1));
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString(base64_d("WC4y")));
            }
            return sb.ToString();
        }

        /// <summary>
        /// CreateSubKey opens the subkey, or creates it if missing, so this works on first run. The
        /// stored value is what _checkLisense later reads into status.
        /// </summary>
        private void setlicensefilepath(string val)
        {
            string key = this.I1ZNpKrNqG;
            RegistryKey rk_base = Registry.CurrentUser.CreateSubKey(key);
            rk_base.SetValue(base64_d("bGljZW5zZWZpbGU="), val, RegistryValueKind.String);
        }
        /// <summary>
        /// Writes the value that _checkLisense reads into the key field before decoding and
        /// decrypting it.
        /// </summary>
        private void setlicensekey(string val)
        {
            string key = this.I1ZNpKrNqG;
            RegistryKey rk_base = Registry.CurrentUser.CreateSubKey(key);
            rk_base.SetValue(base64_d("a2V5"), val, RegistryValueKind.String);
        }

        /// <summary>
        /// Autosizing runs first, but the fixed widths below then replace it for columns 0 to 5.
        /// The list view must have at least six columns.
        /// </summary>
        private void listview_autoresizelistview(FastObjectListView listView)
        {
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // The unit is one fifteenth of the width, with a minimum of 1. For a 300-pixel view
            // the unit is 20, giving 20, 40, 40, 80, 80, 80. That is 17 units in total, 340
            // pixels, which is wider than the view.
            int width = listView.Width / 15 == 0 ? 1 : listView.Width / 15;
            listView.Columns[0].Width = width;
            listView.Columns[1].Width = width * 2;
            listView.Columns[2].Width = width * 2;
            listView.Columns[3].Width = width * 4;
            listView.Columns[4].Width = width * 4;
            listView.Columns[5].Width = width * 4;

        }

        /// <summary>
        /// Returns false only when the folder does not exist or an unexpected outer exception
        /// occurs. Individual file or folder deletions that fail are ignored and still yield true.
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                    return false;

                try
                {
                    foreach (string file in Directory.GetFiles(folderPath))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                // With recursive false, subfolders are left alone, so the final Directory.Delete
                // fails silently whenever any exist.
                if (recursive)
                {
                    try
                    {
                        foreach (string subfolder in Directory.GetDirectories(folderPath))
                        {
                            try
                            {
                                EraseDirectory(subfolder, recursive);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // The non-recursive delete succeeds only if everything inside was removed
                    // above. Otherwise the folder remains and the failure is swallowed.
                    Directory.Delete(folderPath);
                }
                catch
                {
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            //create session object
            try
            {
                // Creating a session object is used as a probe. If the Notes COM class cannot be
                // created, the user is told and nothing else runs.
                new NotesSessionClass();
            }
            catch (Exception)
            {
                string testmessage = base64_d("UGxlYXNlIGNoZWNrIGxvdHVzIG5vdGVzIGlzIGluc3RhbGxlZCBpbiB5b3VyIG1hY2hpbmUu");
                MessageBox.Show(testmessage, braroNix.PdName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //show load dialog
            BrowseLoadDialog browseLoadDialog = new BrowseLoadDialog();
            browseLoadDialog.Owner = this;
            // The dialog receives the same sourceFilelist instance, so its edits are what loadData
            // iterates afterwards.
            browseLoadDialog.pd = this.eVmNdWSgnk;
            browseLoadDialog.StartPosition = FormStartPosition.CenterScreen;
            browseLoadDialog.sourceFileListData = this.sourceFilelist;
            browseLoadDialog.showpredefineFolder = this.showpredefineFolder;
            browseLoadDialog.FormClosed += (object sender2, FormClosedEventArgs e2) =>
            {
            };

            // ShowDialog blocks until the dialog closes. After that, the server, folder option and
            // temporary path are copied back unless it was cancelled.
            browseLoadDialog.ShowDialog();
            if (browseLoadDialog.CancelProcess)
            {
                return;
            }
            this.DominoServer = browseLoadDialog.DominoServer;
            this.showpredefineFolder = browseLoadDialog.showpredefineFolder;
            this.tempFolder = browseLoadDialog.tempPath;

            if (String.IsNullOrEmpty(this.tempFolder))
            {
                // Without a path from the dialog, a subfolder with an encoded name under the
                // system temp directory is used.
                tempFolder = Path.Combine(Path.GetTempPath(), base64_d("SEQxMk1PVl9OU0ZfVE9fUFNU"));
                System.IO.Directory.CreateDirectory(tempFolder);
            }
            try
            {
                // EraseDirectory removes the folder itself as well as its contents, so it is
                // recreated right after. The work starts with an empty temporary folder.
                EraseDirectory(tempFolder, true);
                System.IO.Directory.CreateDirectory(tempFolder);
            }
            catch { }

            // loadData sets isStopped true while it runs and false when it finishes, so a click
            // during a load skips starting a second one.
            if (!this.isStopped)
            {
                this.folderList = new List<clsFolderList>();
                this.tvwTree.Nodes.Clear();
                ProgressWindow progressWindow = new ProgressWindow();
                progressWindow.Text = base64_d("TG9hZGluZw==");
                // The progress window is passed as the work item's state, and loadData casts it to
                // IProgressCallback. ShowDialog then blocks the UI thread until loadData calls
                // End.
                ThreadPool.QueueUserWorkItem(new WaitCallback(loadData), progressWindow);

                progressWindow.ShowDialog(); //modal
            }
        }

        //update progress bar
        private void ProgressDisplay(object sender, ProgressChangedEventArgs e)
        {
            // Matches a BackgroundWorker ProgressChanged handler. The percentage is passed to
            // objFrm as text.
            try
            {
                this.objFrm.Message = base64_d("UGxlYXNlIHdhaXQuLi4=");
                this.objFrm.ProgressPercent = e.ProgressPercentage.ToString();
            }
            catch (Exception w)
            {
                MessageBox.Show(w.Message);
            }
        }
        /// <summary>
        /// Matches a BackgroundWorker RunWorkerCompleted handler. It restores the cursor and closes
        /// objFrm; any exception is shown rather than thrown.
        /// </summary>
        private void BackgroundProcessComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                //cursor to normal
                this.Cursor = Cursors.Default;

                this.objFrm.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Null or empty messages are ignored, so callers can pass exception text without checking
        /// it first.
        /// </summary>
        private void show_db_error(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                System.Windows.Forms.MessageBox.Show(message, base64_d("REIgRXJyb3I="), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns an initialized session, or null if initialization failed. A failure while
        /// setting up the DXL exporter is only reported, so the session is still returned and
        /// dxlExporter may keep its old value.
        /// </summary>
        private NotesSession CreateNotesSession(string password)
        {
            NotesSession session = null;
            try
            {
                session = new NotesSessionClass();
                ISession iSession = (ISession)session;
                iSession.Initialize(password);
                try
                {
                    iSession.ConvertMime = false;
                    iSession.CreateDXLExporter();
                    // The exporter stored in this field is the one loadData attaches to every
                    // source file, so the GIF conversion setting applies to all later exports.
                    this.dxlExporter = iSession.CreateDXLExporter();
                    ((IDXLExporter)this.dxlExporter).ConvertNotesbitmapsToGIF = true;
                }
                catch (Exception ex)
                {
                    show_db_error(ex.Message);
                }
            }
            catch (Exception x)
            {
                // A session that failed to initialize is not handed on.
                session = null;
                // The security case is detected by a substring of the exception message and gets a
                // longer, multi-line explanation. Every other failure shows the raw message.
                if (x.Message.Contains(base64_d("U2VjdXJpdHkgRXJyb3I=")))
                {
                    string fullmessage = base64_d("U2VjdXJpdHkgRXJyb3IgRmFpbGVkLg==") + Environment.NewLine;
                    fullmessage = fullmessage + base64_d("LSBDYW5ub3QgY29ubmVjdCB0byBMb3R1cyBOb3RlcyBTZXJ2ZXIgd2l0aCB0aGUgc2VjdXJpdHkgY3JlZGVudGlhbHMgaWF0IExvdHVzIE5vdGVzIExvY2FsIERhdGFiYXNlIE1hbmFnZXIu") + Environment.NewLine;
                    fullmessage = fullmessage + base64_d("LSBCeSBkZWZhdWx0LCBJQk0gTG90dXMgTm90ZXMgZG9lc25vdCBsZXQgY29ubmVjdCB0byBMb3R1cyBOb3RlcyBTZXJ2ZXIgYnkgTE5MRE0ocmVtb3RlIGFjY2VzcykgOyB0aGUgcmVtb3RlIGFjY2VzcyB0dXJuZWQgb2ZmKGRpc2FibGVkKS4=") + Environment.NewLine;
                    fullmessage = fullmessage + base64_d("Y2xpY2sgYnRuIHJlbW90ZSBzZXJ2ZXIgc2VydmljZSBoZWxwIHZpZXcgZm9yIGRldGFpbC4=") + Environment.NewLine;
                    show_db_error(fullmessage);
                }
                else
                {
                    show_db_error(x.Message);
                }
            }

            return session;
        }

        /// <summary>
        /// Runs on a thread-pool thread. Every change to tvwTree goes through Invoke when required,
        /// because the control belongs to the UI thread.
        /// </summary>
        private void loadData(object callback)
        {
            int i;
            isStopped = true;
            // An empty password is passed, so Initialize relies on the current Notes client
            // identity.
            this.session = CreateNotesSession("");
            // A null session ends the progress window at once, which releases the modal ShowDialog
            // in btnLoad_Click.
            if (this.session == null)
            {
                ((IProgressCallback)callback).End();
            }
            else
            {
                progressCallback = callback as IProgressCallback;
                try
                {
                    TreeNode rootnode = null;
                    i = 0;
                    foreach (sourceFileList sl in sourceFilelist)
                    {
                        try
                        {
                            i = i + 1;
                            int treeNodeIconIndex = 0;
                            // A file without a root node gets a new node keyed and labelled by its
                            // path. A file that already has one, from an earlier load on the
                            // shared list, has its cached node re-added.
                            if (sl.RootNode == null)
                            {
                                try
                                {
                                    if (this.tvwTree.InvokeRequired)
                                    {
                                        this.tvwTree.Invoke((MethodInvoker)delegate
                                        {
                                            progressCallback.SetText("Loading view information...");
                                            // Invoke is synchronous, so rootnode and sl.RootNode
                                            // are set before GetDominoFolder uses them a few lines
                                            // below.
                                            rootnode = tvwTree.Nodes.Add(sl.FilePath, sl.FilePath, treeNodeIconIndex, treeNodeIconIndex);
                                            sl.RootNode = rootnode;
                                        });
                                    }
                                    else
                                    {
                                        progressCallback.SetText(base64_d("TG9hZGluZyB2aWV3IGluZm9ybWF0aW9uLi4u"));
                                        rootnode = tvwTree.Nodes.Add(sl.FilePath, sl.FilePath, treeNodeIconIndex, treeNodeIconIndex);
                                        sl.RootNode = rootnode;
                                    }
                                }
                                catch { }

                                try
                                {
                                    // Errors for one file are swallowed so the remaining files
                                    // still load.
                                    GetDominoFolder(sl, rootnode);
                                    sl.exporter = dxlExporter;
                                }
                                catch { }
                            }
                            else
                            {
                                try
                                {
                                    if (tvwTree.InvokeRequired)
                                    {
                                        this.tvwTree.Invoke((MethodInvoker)delegate
                                        {
                                            // The tree was cleared before this load, so the
                                            // existing node is added back before its folders are
                                            // read again.
                                            tvwTree.Nodes.Add(sl.RootNode);
                                        });
                                    }
                                    else
                                    {
                                        tvwTree.Nodes.Add(sl.RootNode);
                                    }
                                    GetDominoFolder(sl, sl.RootNode);
                                    sl.exporter = dxlExporter;
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }

                    if (this.tvwTree.InvokeRequired)
                    {
                        this.tvwTree.Invoke((MethodInvoker)delegate
                        {
                            try
                            {
                                tvwTree.ExpandAll();
                                // Every root is checked, and each in turn becomes SelectedNode, so
                                // the last root is selected at the end.
                                foreach (TreeNode node in tvwTree.Nodes)
                                {
                                    node.Checked = true;
                                    tvwTree.SelectedNode = node;
                                }
                            }
                            catch { }
                        });
                    }
                    else
                    {
                        try
                        {
                            tvwTree.ExpandAll();
                            foreach (TreeNode node in tvwTree.Nodes)
                            {
                                node.Checked = true;
                                tvwTree.SelectedNode = node;
                            }
                        }
                        catch { }
                    }

                    // End is called on both the normal and the error path, so the modal progress
                    // window always closes.
                    progressCallback.End();
                    progressCallback = null;
                }
                catch
                {
                    progressCallback.End();
                    progressCallback = null;
                }
            }

            // Reached on every path, including a null session, so a later Load click can start
            // again.
            isStopped = false;
        }
    }
}
