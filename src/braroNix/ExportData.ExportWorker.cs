/*
 * Runs the export as a BackgroundWorker DoWork handler. It locks the form's controls, then walks
 * each loaded NSF source and each checked folder in that source's tree. Every view entry is
 * converted to a MapiMessage by a new converter made for each folder, and written to a PST store,
 * to one file per message (msg, eml, emlx, html, mhtml, vcard, ical, pdf) or to one mbox file per
 * folder. UI changes go through Invoke whenever InvokeRequired is true, since the handler may run
 * off the UI thread. Per-file and per-folder state lives in form fields (DestinationStoreName,
 * selectedNsfFile, dominoLink, status, storageWriter) that the helpers read, so these are set
 * before each folder is processed. Each folder adds a savingLogProgress row to the result list,
 * and failures are swallowed at message, folder and file level so the export carries on; at the
 * end the controls are re-enabled and, if isStopped is set, the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Domino;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using BrightIdeasSoftware;


namespace braroNix
{
    public partial class ExportData : Form
    {

        /// <summary>
        /// This method is used to DO working.
        /// </summary>
        /// <param name="sender">This is a sender reference</param>
        /// <param name="e">This is a object e reference</param>
        private void backgroundWorker_Export_DoWork(object sender, DoWorkEventArgs e)
        {
            // The four controls are disabled on either path, so the user cannot change the format,
            // the options, the target folder or start a second export while this one runs.
            // InvokeRequired is tested on progressBar_export only, but every control touched is a
            // control of this form, so one Invoke covers them all.
            if (this.progressBar_export.InvokeRequired)
            {
                // Invoke blocks the worker until the delegate has finished, so removeDuplicateMail
                // already holds the checkbox state when the first converter is configured further
                // down.
                this.progressBar_export.Invoke(new MethodInvoker(delegate
                {

                    this.grpExportFormat.Enabled = false;
                    this.grpOptions.Enabled = false;
                    this.cmd_save_location_path.Enabled = false;
                    this.btn_export.Enabled = false;
                    // removeDuplicateMail is read once here and copied into each converter, so
                    // toggling the checkbox during an export has no effect until the next run.
                    if (this.ckh_advance_option.Checked)
                    {
                        removeDuplicateMail = true;
                    }
                    else
                    {
                        removeDuplicateMail = false;
                    }
                }));
            }
            else
            {
                // Direct path for a call already on the UI thread; it does the same work as the
                // Invoke block, including the removeDuplicateMail choice taken from
                // ckh_advance_option.
                this.grpExportFormat.Enabled = false;
                this.grpOptions.Enabled = false;
                this.cmd_save_location_path.Enabled = false;
                this.btn_export.Enabled = false;
                if (this.ckh_advance_option.Checked)
                {
                    removeDuplicateMail = true;
                }
                else
                {
                    removeDuplicateMail = false;
                }
            }

            // The 1 GB start value is replaced by cmbSplitSize.Text for every source file whose
            // FolderList is set, and the size table is only reached for such files, so this value
            // never decides a split size.
            string maxSize = "1 GB";
            // With an empty source list nothing is exported and the ready-state block at the end
            // of this if is skipped as well; only cmd_save_location_path is turned back on, so the
            // format group, the options group and the export button stay disabled.
            if (sourceFileListData.Count > 0)
            {
                // Every source file is exported in turn into the same exportLocationPath. An
                // exception anywhere in one file's work is caught by the catch at the end of the
                // loop body, and the loop moves on to the next file.
                foreach (sourceFileList nsf in sourceFileListData)
                {
                    // Per-file state is reset here because the fields below are shared by the
                    // whole loop; the later helpers read DestinationStoreName and selectedNsfFile
                    // rather than taking parameters.
                    mailCount = new List<savingLogProgress>();
                    // DestinationStoreName is first taken from nsf.FileName and then overwritten
                    // with the stripped file name, so the stripped name is what initPST, the
                    // status rows and the PST split see.
                    DestinationStoreName = nsf.FileName;
                    this.FolderList = nsf.FolderList;
                    selectedNsfFile = nsf;
                    // filename is the NSF name without its directory; it becomes the store name
                    // and the top directory for file and mbox exports. The removal of ".nsf" is
                    // case sensitive and removes every occurrence: "Archive.nsf" becomes
                    // "Archive", while "Archive.NSF" keeps its extension.
                    string filename = System.IO.Path.GetFileName(nsf.FilePath);
                    filename = filename.Replace(".nsf", "");
                    DestinationStoreName = filename;
                    // Declared once per source file and shared by all three export branches; each
                    // folder's view replaces it.
                    IViewEntryCollection folderEntries = null;
                    try
                    {
                        // A source file without a FolderList is passed over entirely: the progress
                        // bar is not reset, no split size is worked out and, in PST mode, no store
                        // is opened or disposed.
                        if (FolderList != null)
                        {
                            if (this.progressBar_export.InvokeRequired)
                            {
                                this.progressBar_export.Invoke(new MethodInvoker(delegate
                                {
                                    // The progress bar is reset and btn_cancel disabled for the
                                    // duration of this file; btn_cancel stays disabled until the
                                    // ready-state block after the last file turns it back on.
                                    this.progressBar_export.Value = 0;
                                    this.lbl_progress_status.Text = LanguageSupport.Download_Progress_Status;
                                    this.btn_cancel.Enabled = false;
                                    // maxSize is read inside the Invoke because cmbSplitSize belongs
                                    // to the UI thread; Invoke is synchronous, so the value is set
                                    // before the size table below runs.
                                    maxSize = cmbSplitSize.Text;
                                    this.cmd_save_location_path.Enabled = false;
                                }));
                            }
                            else
                            {
                                this.progressBar_export.Value = 0;
                                this.lbl_progress_status.Text = LanguageSupport.Download_Progress_Status;
                                this.btn_cancel.Enabled = false;
                                maxSize = cmbSplitSize.Text;
                                this.cmd_save_location_path.Enabled = false;
                            }
                            

                            // The 200 MB default (1048576 bytes per MB × 200 = 209715200) applies
                            // when the combo text matches none of the listed entries, for example
                            // an empty or typed-in value.
                            long splitSizeBytes = 1048576 * 200;
                            // The texts are compared exactly, so "100MB" or "1 gb" falls through
                            // to the 200 MB default. MB entries are 1048576 × n and GB entries
                            // 1073741824 × n; for example 3 GB = 3 × 1073741824 = 3221225472.
                            if (maxSize == "100 MB")
                            {
                                splitSizeBytes = 1048576 * 100;
                            }
                            else if (maxSize == "200 MB")
                            {
                                splitSizeBytes = 1048576 * 200;
                            }
                            else if (maxSize == "500 MB")
                            {
                                splitSizeBytes = 1048576 * 500;
                            }
                            else if (maxSize == "1 GB")
                            {
                                // The values from 1 GB up are written as literals; 2147483648 and
                                // larger exceed int and only compile as long, which splitSizeBytes is.
                                splitSizeBytes = 1073741824;
                            }
                            else if (maxSize == "2 GB")
                            {
                                splitSizeBytes = 2147483648;
                            }
                            else if (maxSize == "3 GB")
                            {
                                splitSizeBytes = 3221225472;
                            }
                            else if (maxSize == "4 GB")
                            {
                                splitSizeBytes = 4294967296;
                            }
                            else if (maxSize == "5 GB")
                            {
                                splitSizeBytes = 5368709120;
                            }
                            else if (maxSize == "6 GB")
                            {
                                splitSizeBytes = 6442450944;
                            }
                            else if (maxSize == "7 GB")
                            {
                                splitSizeBytes = 7516192768;
                            }
                            else if (maxSize == "8 GB")
                            {
                                splitSizeBytes = 8589934592;
                            }
                            else if (maxSize == "9 GB")
                            {
                                splitSizeBytes = 9663676416;
                            }
                            else if (maxSize == "10 GB")
                            {
                                splitSizeBytes = 10737418240;
                            }
                            else if (maxSize == "15 GB")
                            {
                                // 15 GB is 15 × 1073741824 = 16106127360 bytes; the table has no
                                // entry between 10 GB and 15 GB.
                                splitSizeBytes = 16106127360;
                            }

                            // exportToType picks the output. MAPMailDTOPST writes a PST store, the
                            // listed file formats write one file per message, and MBOXRD writes
                            // one mbox file per folder. Any other value writes nothing for this
                            // source file.
                            if (this.FolderList != null)
                            {
                                // One store is opened per source file before its folders are
                                // walked, and DisposePST closes it after the folder loop. Every
                                // checked folder of this NSF goes into that store unless the size
                                // split starts a new one.
                                if (exportToType == MAPMailDTOPST)
                                {
                                    // Outlook PST file
                                    initPST(getPSTPath(exportLocationPath), DestinationStoreName);
                                    // isStopped is read before each folder and again before each
                                    // message, so a stop takes effect at the next message while
                                    // the current one still finishes.
                                    foreach (clsFolderList clsTree in this.FolderList)
                                    {
                                        if (isStopped)
                                        {
                                            break;
                                        }
                                        try
                                        {
                                            // Only folders selected in the tree are exported;
                                            // isFolderChecked is matched on the tree node path, not on
                                            // clsTree.FullPath.
                                            if (clsTree.TreeNode != null && isFolderChecked(clsTree.TreeNode.FullPath))
                                            {
                                                // A new converter is created per folder so that
                                                // its folder path and duplicate state start fresh
                                                // for each folder.
                                                dominoLink = new NsfToPstConversion.NSFMessageConverter();
                                                // The converter gets the open Notes database, the
                                                // DXL exporter and the body-extraction flag of the
                                                // selected source, then tempPath, the raw folder
                                                // path, removeDuplicateMail and nscnList. All of
                                                // these are set before the first convertMapiMessage
                                                // call for this folder.
                                                dominoLink.SetDatabase(selectedNsfFile.notesDatabase);
                                                dominoLink.SetDXLExporter(selectedNsfFile.exporter);
                                                dominoLink.SetConvertStandardEmailtoHTML(selectedNsfFile.extactBodyByDXL);
                                                dominoLink.SetTempFolder(tempPath);
                                                dominoLink.SetFolderPath(clsTree.FullPath);
                                                dominoLink.SetRemoveCN(removeDuplicateMail);
                                                dominoLink.UseListCNToSMTP(nscnList);


                                                string currentFolderPath = clsTree.FullPath;
                                                // The folder path loses the NSF path, doubled
                                                // backslashes are collapsed and outer ones trimmed,
                                                // so nested folders stay "Inbox\Sub".
                                                currentFolderPath = currentFolderPath.Replace(selectedNsfFile.FilePath, "");
                                                currentFolderPath = currentFolderPath.Replace(@"\\", @"\");
                                                currentFolderPath = currentFolderPath.Trim('\\');


                                                // A folder whose path is empty after the cleanup,
                                                // for example when its FullPath equals the NSF
                                                // FilePath, is skipped with no status row and no
                                                // messages read.
                                                if (!string.IsNullOrEmpty(currentFolderPath))
                                                {
                                                    // MapFolder is called with the cleaned relative path
                                                    // and then CreateCategoryFolder, both before any
                                                    // AddMessage, which writes into currentPSTFolder.
                                                    MapFolder(currentFolderPath, "");

                                                    int entryCount = 0;

                                                    // currentNotesFolderPath is a form field set to the
                                                    // raw tree path; the Notes view is opened by that
                                                    // raw path, not by the cleaned one used for the PST.
                                                    currentNotesFolderPath = clsTree.FullPath;
                                                    // If GetView returns null, entryCount stays 0 and
                                                    // the message loop is skipped, so an earlier
                                                    // folder's entries are never read again; the folder
                                                    // still gets a status row showing 0 loaded.
                                                    NotesView view = selectedNsfFile.notesDatabase.GetView(clsTree.FullPath);
                                                    if (view != null)
                                                    {
                                                        // folderEntries is declared per source file and reused
                                                        // across folders, so it must be reassigned for every
                                                        // folder before the message loop reads it.
                                                        folderEntries = view.AllEntries;
                                                        if (folderEntries != null)
                                                        {
                                                            entryCount = folderEntries.Count;
                                                        }
                                                    }

                                                    //Begin Screen action
                                                    CreateCategoryFolder(currentFolderPath);

                                                    // Each folder gets a new status object, which is its
                                                    // row in olv_export_response. loaded_message_count
                                                    // is the view's entry count and saved_message_count
                                                    // rises as messages are stored. status is a form
                                                    // field, so the UI delegates read the row of the
                                                    // folder now being processed.
                                                    status = new savingLogProgress();

                                                    status.mailbox_name = DestinationStoreName;
                                                    status.folder_path = currentFolderPath;
                                                    status.loaded_message_count = entryCount;
                                                    status.saved_message_count = 0;
                                                    try
                                                    {
                                                        if (this.progressBar_export.InvokeRequired) // If the calling thread is different from the thread that created the control.
                                                        {
                                                            this.progressBar_export.Invoke(new MethodInvoker(delegate
                                                            {
                                                                // Maximum is entryCount + 1, so it is at least 1
                                                                // even for an empty folder; a folder with 250
                                                                // entries gives a Maximum of 251.
                                                                this.progressBar_export.Maximum = (entryCount + 1);
                                                                this.lbl_Read_Mail.Text = "Processing Folder - " + currentFolderPath;

                                                                if (status != null)
                                                                {
                                                                    // AddObject appends this folder's row, RefreshObject
                                                                    // redraws it, and EnsureVisible scrolls to the last
                                                                    // item so the newest folder stays in view.
                                                                    this.olv_export_response.AddObject(status);
                                                                    this.olv_export_response.RefreshObject(status);
                                                                    this.olv_export_response.EnsureVisible(this.olv_export_response.GetItemCount() - 1);
                                                                }

                                                            }));
                                                        }
                                                        else // This is the UI thread, so the controls can be used directly.
                                                        {
                                                            // Direct path for the UI thread, doing the same
                                                            // Maximum, label and row updates as the Invoke
                                                            // block.
                                                            this.progressBar_export.Maximum = (entryCount + 1);
                                                            this.lbl_Read_Mail.Text = "Processing Folder - " + currentFolderPath;

                                                            if (status != null)
                                                            {
                                                                this.olv_export_response.AddObject(status);
                                                                this.olv_export_response.RefreshObject(status);
                                                                this.olv_export_response.EnsureVisible(this.olv_export_response.GetItemCount() - 1);
                                                            }
                                                        }


                                                        // Entries are read by position from 1 to entryCount
                                                        // inclusive, the positions GetNthEntry is called
                                                        // with.
                                                        if (entryCount > 0)
                                                        {
                                                            // count is declared per folder, so it starts at 0
                                                            // for each folder, tracks messages since the last
                                                            // size check apart from i, and is reset after every
                                                            // check.
                                                            int count = 0;
                                                            for (int i = 1; i <= entryCount; i++)
                                                            {
                                                                count++;
                                                                // The size check runs only when the maximize option
                                                                // is ticked and splitSizeBytes is positive, and then
                                                                // once every 31 iterations: count reaches 31 at i =
                                                                // 31, is reset to 0, and reaches 31 again at i = 62
                                                                // and then at 93. A folder with 30 or fewer entries
                                                                // is never checked, so a store can grow past the
                                                                // limit before it is split.
                                                                if (this.ckh_maximize_file_size.Checked && splitSizeBytes != 0 && splitSizeBytes > 0)
                                                                {
                                                                    if (count > 30)
                                                                    {
                                                                        try
                                                                        {
                                                                            // When the file at pstPathFilePath has reached
                                                                            // splitSizeBytes, the current store is disposed and
                                                                            // a new one is opened through getPSTPath and initPST
                                                                            // with the same DestinationStoreName. The current
                                                                            // folder is mapped and created again in that new
                                                                            // store, so the rest of this folder's messages go
                                                                            // there. Any failure here is ignored and count is
                                                                            // still reset, so the next check comes 31 iterations
                                                                            // later.
                                                                            long fsize = getFileSize(pstPathFilePath);
                                                                            if (fsize >= splitSizeBytes)
                                                                            {
                                                                                DisposePST();

                                                                                initPST(getPSTPath(exportLocationPath), DestinationStoreName);
                                                                                MapFolder(currentFolderPath, "");
                                                                                CreateCategoryFolder(currentFolderPath);
                                                                            }
                                                                        }
                                                                        catch { }
                                                                        count = 0;
                                                                    }
                                                                }

                                                                // A stop leaves the loop before the next entry is
                                                                // read. The folder loop then breaks as well, and
                                                                // DisposePST still closes the store after it.
                                                                if (isStopped)
                                                                {
                                                                    break;
                                                                }

                                                                try
                                                                {
                                                                    // Each entry is converted by this folder's
                                                                    // converter; an exception from GetNthEntry, the
                                                                    // conversion or AddMessage is swallowed and the loop
                                                                    // moves on to the next position.
                                                                    var viewEntry = folderEntries.GetNthEntry(i);
                                                                    MapiMessage mapiMessage = dominoLink.convertMapiMessage(viewEntry);
                                                                    if (mapiMessage != null)
                                                                    {
                                                                        // When SoftwareAs differs from premium (compared
                                                                        // case-insensitively here), the loop ends at the
                                                                        // first converted message past position 29, after it
                                                                        // has been converted but before it is stored. So at
                                                                        // most entries 1 to 29 are added; entry 30 is
                                                                        // converted and then dropped. The file formats and
                                                                        // mbox instead stop before reading position 31.
                                                                        if (SoftwareAs.ToLower() != premium.ToLower() && i > 29)
                                                                        {
                                                                            break;
                                                                        }

                                                                        // A message that convertMapiMessage returns null for,
                                                                        // such as a duplicate or an unreadable entry, is
                                                                        // skipped silently but still counts toward i.
                                                                        currentPSTFolder.AddMessage(mapiMessage);
                                                                        // The count rises only after AddMessage has
                                                                        // returned, so in PST mode it counts messages
                                                                        // actually added.
                                                                        status.saved_message_count++;

                                                                        // The label and row refresh happen only when the
                                                                        // subject is not null; a message without a subject
                                                                        // is still stored and counted but does not update
                                                                        // the display.
                                                                        if (this.lbl_Progress_Percent.InvokeRequired)
                                                                        {
                                                                            this.lbl_Progress_Percent.Invoke(new MethodInvoker(delegate
                                                                            {
                                                                                if (mapiMessage.Subject != null)
                                                                                {
                                                                                    this.lbl_Read_Mail.Text = "Saving " + i + " of " + entryCount + " (" + mapiMessage.Subject + ")";
                                                                                    if (status != null)
                                                                                    {
                                                                                        this.olv_export_response.RefreshObject(status);
                                                                                    }
                                                                                }
                                                                            }));
                                                                        }
                                                                        else if (mapiMessage.Subject != null)
                                                                        {
                                                                            this.lbl_Read_Mail.Text = "Saving " + i + " of " + entryCount + " (" + mapiMessage.Subject + ")";
                                                                            if (status != null)
                                                                            {
                                                                                this.olv_export_response.RefreshObject(status);
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                catch
                                                                {
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch { }
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                } //MAPI MAIL to Outlook Complete


                                else if (exportToType == "msg" || exportToType == "mhtml" || exportToType == "html" || exportToType == "eml" || exportToType == "emlx" || exportToType == "vcard" || exportToType == "ical" || exportToType == "pdf")
                                {
                                    // One PDFCreator is made per source file and reused by all its
                                    // folders; it is given tempPath before any PDF is made.
                                    PDFCreator objCreatePDF = new PDFCreator();
                                    objCreatePDF.tempPath = tempPath;
                                    foreach (clsFolderList clsTree in this.FolderList)
                                    {

                                        if (isStopped)
                                        {
                                            break;
                                        }

                                        try
                                        {
                                            // Same folder selection and converter setup as the PST
                                            // branch, with a new converter per checked folder.
                                            if (clsTree.TreeNode != null && isFolderChecked(clsTree.TreeNode.FullPath))
                                            {
                                                dominoLink = new NsfToPstConversion.NSFMessageConverter();
                                                dominoLink.SetDatabase(selectedNsfFile.notesDatabase);
                                                dominoLink.SetDXLExporter(selectedNsfFile.exporter);
                                                dominoLink.SetConvertStandardEmailtoHTML(selectedNsfFile.extactBodyByDXL);
                                                dominoLink.SetTempFolder(tempPath);
                                                dominoLink.SetFolderPath(clsTree.FullPath);
                                                dominoLink.SetRemoveCN(removeDuplicateMail);
                                                dominoLink.UseListCNToSMTP(nscnList);

                                                string currentFolderPath = clsTree.FullPath;
                                                // The same cleanup as in the PST branch, so a folder
                                                // maps to the same relative path in every export
                                                // type.
                                                currentFolderPath = currentFolderPath.Replace(selectedNsfFile.FilePath, "");
                                                currentFolderPath = currentFolderPath.Replace(@"\\", @"\");
                                                currentFolderPath = currentFolderPath.Trim('\\');

                                                if (!string.IsNullOrEmpty(currentFolderPath))
                                                {
                                                    // The target directory is built from the export
                                                    // location, the NSF name and the converted folder
                                                    // path. Every double backslash after the first
                                                    // character is then collapsed to one, so a share's
                                                    // leading \\ stays.
                                                    string outputPath = JoinDestinationFileName(exportLocationPath, filename);
                                                    // The cleaned folder path goes through
                                                    // RemoveInvalidFileNameChars and is joined under
                                                    // exportLocationPath and the NSF name, so each
                                                    // folder gets its own output directory.
                                                    outputPath = JoinDestinationFileName(outputPath, RemoveInvalidFileNameChars(currentFolderPath));
                                                    while (outputPath.IndexOf(@"\\", 1) > 0)
                                                    {
                                                        // The loop is needed because one Replace pass can
                                                        // leave a pair: three backslashes in a row become
                                                        // two, and the next pass makes them one. Keeping the
                                                        // first character out of the replace keeps a leading
                                                        // pair intact.
                                                        outputPath = outputPath.Substring(0, 1) + outputPath.Substring(1).Replace(@"\\", @"\");
                                                    }


                                                    // The directory is created before any file is saved
                                                    // into it; CreateDirectory also creates any missing
                                                    // parent directories.
                                                    if (!Directory.Exists(outputPath))
                                                    {
                                                        Directory.CreateDirectory(outputPath);
                                                    }

                                                    int entryCount = 0;
                                                    // If GetView returns null, entryCount stays 0, the
                                                    // loop is skipped and the folder shows a row with 0
                                                    // loaded.
                                                    NotesView view = selectedNsfFile.notesDatabase.GetView(clsTree.FullPath);
                                                    if (view != null)
                                                    {
                                                        folderEntries = view.AllEntries;
                                                        if (folderEntries != null)
                                                        {
                                                            entryCount = folderEntries.Count;
                                                        }
                                                    }

                                                    //Begin Screen action
                                                    status = new savingLogProgress();

                                                    // The status row is filled the same way as in PST
                                                    // mode and added to the list before the first
                                                    // message is read.
                                                    status.mailbox_name = DestinationStoreName;
                                                    status.folder_path = currentFolderPath;
                                                    status.loaded_message_count = entryCount;
                                                    status.saved_message_count = 0;

                                                    try
                                                    {
                                                        if (this.progressBar_export.InvokeRequired) // If the calling thread is different from the thread that created the control.
                                                        {
                                                            this.progressBar_export.Invoke(new MethodInvoker(delegate
                                                            {
                                                                // Same Maximum, label and row updates as in PST
                                                                // mode, made through Invoke when off the UI thread.
                                                                this.progressBar_export.Maximum = (entryCount + 1);
                                                                this.lbl_Read_Mail.Text = "Processing Folder - " + currentFolderPath;

                                                                if (status != null)
                                                                {
                                                                    this.olv_export_response.AddObject(status);
                                                                    this.olv_export_response.RefreshObject(status);
                                                                    this.olv_export_response.EnsureVisible(this.olv_export_response.GetItemCount() - 1);
                                                                }
                                                            }));
                                                        }
                                                        else // This is the UI thread, so the controls can be used directly.
                                                        {
                                                            this.progressBar_export.Maximum = (entryCount + 1);
                                                            this.lbl_Read_Mail.Text = "Processing Folder - " + currentFolderPath;

                                                            if (status != null)
                                                            {
                                                                this.olv_export_response.AddObject(status);
                                                                this.olv_export_response.RefreshObject(status);
                                                                this.olv_export_response.EnsureVisible(this.olv_export_response.GetItemCount() - 1);
                                                            }
                                                        }


                                                        if (entryCount > 0)
                                                        {
                                                            int count = 0;
                                                            for (int i = 1; i <= entryCount; i++)
                                                            {
                                                                count++;
                                                                // Stop and trial limit are checked before the entry
                                                                // is read. When SoftwareAs is not equal to premium
                                                                // (an exact, case-sensitive comparison here),
                                                                // positions 1 to 30 are processed and the loop ends
                                                                // at i = 31.
                                                                if (isStopped || (SoftwareAs != premium && i > 30 ))
                                                                {
                                                                    break;
                                                                }
                                                                
                                                                try
                                                                {
                                                                    // Each entry is converted as in PST mode; an
                                                                    // exception from the read, the conversion or any
                                                                    // step not wrapped in its own try ends that entry
                                                                    // only.
                                                                    var viewEntry = folderEntries.GetNthEntry(i);
                                                                    MapiMessage mapiMessage = dominoLink.convertMapiMessage(viewEntry);
                                                                    if (mapiMessage != null)
                                                                    {
                                                                        // The file name is the entry's position in the view,
                                                                        // so entry 7 exported as eml becomes 7.eml in
                                                                        // outputPath. Names repeat between folders, but each
                                                                        // folder has its own directory.
                                                                        string messageFileName = string.Format("{0}", i);
                                                                        if (string.IsNullOrEmpty(messageFileName))
                                                                        {
                                                                            messageFileName = "";
                                                                        }

                                                                        messageFileName = messageFileName.Replace("'", "");
                                                                        messageFileName = messageFileName.Replace(";", "");
                                                                        messageFileName = messageFileName.Replace("/", "");
                                                                        messageFileName = messageFileName.Replace("'", "");
                                                                        messageFileName = messageFileName.Replace("~", "");
                                                                        messageFileName = messageFileName.Replace(")", "");
                                                                        messageFileName = messageFileName.Replace("(", "");
                                                                        messageFileName = messageFileName.Replace("@", "");
                                                                        messageFileName = messageFileName.Replace(",", "");
                                                                        messageFileName = messageFileName.Replace("&", "");

                                                                        // The extension is exportToType itself, so vCard
                                                                        // output ends in .vcard and iCal output in .ical;
                                                                        // entry 5 exported as msg becomes 5.msg in
                                                                        // outputPath.
                                                                        string filePath = Path.Combine(outputPath, messageFileName + "." + exportToType);

                                                                        // Each format has its own try, so a failed save is
                                                                        // swallowed and the progress update below still runs
                                                                        // for that entry.
                                                                        if (exportToType == "pdf")
                                                                        {
                                                                            try
                                                                            {
                                                                                // Only a PDF that was made is counted.
                                                                                objCreatePDF.CreatePDFFromHTMLFile(mapiMessage, filePath);
                                                                                status.saved_message_count++;
                                                                            }
                                                                            catch
                                                                            {
                                                                            }

                                                                        }
                                                                        else if (exportToType == "eml")
                                                                        {
                                                                            try
                                                                            {
                                                                                // For eml, emlx, html, mhtml and msg the count is
                                                                                // set to the position i before Save, not raised
                                                                                // after it. It shows the furthest position reached
                                                                                // even if this save throws or earlier entries were
                                                                                // skipped: with entries 1 to 10 where entry 4
                                                                                // returns null, it still ends at 10.
                                                                                status.saved_message_count = i;
                                                                                // MailMessageSaveType.EmlFormat picks the Aspose EML
                                                                                // writer; the other branches differ only in the save
                                                                                // type given.
                                                                                mapiMessage.Save(filePath, SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlFormat));
                                                                            }
                                                                            catch
                                                                            {
                                                                            }

                                                                        }
                                                                        else if (exportToType == "emlx")
                                                                        {
                                                                            try
                                                                            {
                                                                                status.saved_message_count = i;
                                                                                mapiMessage.Save(filePath, SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlxFormat));
                                                                            }
                                                                            catch
                                                                            {

                                                                            }
                                                                        }
                                                                        else if (exportToType == "html")
                                                                        {
                                                                            try
                                                                            {
                                                                                // HTML and MHTML skip items whose message class
                                                                                // contains any of the ipm names, so only mail is
                                                                                // written in these formats.
                                                                                if (!mapiMessage.MessageClass.ToLower().Contains(ipmContact) && !mapiMessage.MessageClass.ToLower().Contains(ipmNote) && !mapiMessage.MessageClass.ToLower().Contains(ipmAppointment) && !mapiMessage.MessageClass.ToLower().Contains(ipmTask))
                                                                                {
                                                                                    // A skipped item writes no file and leaves the count
                                                                                    // as it was, so saved_message_count can lag behind i
                                                                                    // until the next saved item sets it to that item's
                                                                                    // position.
                                                                                    status.saved_message_count = i;
                                                                                    mapiMessage.Save(filePath, SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));
                                                                                }


                                                                            }
                                                                            catch
                                                                            {

                                                                            }
                                                                        }
                                                                        else if (exportToType == "mhtml")
                                                                        {
                                                                            try
                                                                            {
                                                                                if (!mapiMessage.MessageClass.ToLower().Contains(ipmContact) && !mapiMessage.MessageClass.ToLower().Contains(ipmNote) && !mapiMessage.MessageClass.ToLower().Contains(ipmAppointment) && !mapiMessage.MessageClass.ToLower().Contains(ipmTask))
                                                                                {
                                                                                    status.saved_message_count = i;
                                                                                    mapiMessage.Save(filePath, SaveOptions.CreateSaveOptions(MailMessageSaveType.MHtmlFormat));
                                                                                }
                                                                            }
                                                                            catch
                                                                            {

                                                                            }
                                                                        }
                                                                        else if (exportToType == "msg")
                                                                        {
                                                                            try
                                                                            {
                                                                                status.saved_message_count = i;
                                                                                // OutlookMessageFormat writes the item as an Outlook
                                                                                // .msg file at filePath.
                                                                                mapiMessage.Save(filePath, SaveOptions.CreateSaveOptions(MailMessageSaveType.OutlookMessageFormat));
                                                                            }
                                                                            catch
                                                                            {

                                                                            }
                                                                        }
                                                                        else if (exportToType == "vcard")
                                                                        {
                                                                            // Only items whose lowercased class contains
                                                                            // ipmContact are written. The converted item is cast
                                                                            // to MapiContact and saved as vCard.
                                                                            // saved_message_count is not changed in this branch,
                                                                            // so the row keeps showing 0 saved for vCard
                                                                            // exports.
                                                                            if (mapiMessage.MessageClass.ToLower().Contains(ipmContact))
                                                                            {
                                                                                try
                                                                                {
                                                                                    MapiContact contactSave = (MapiContact)mapiMessage.ToMapiMessageItem();
                                                                                    contactSave.Save(filePath, ContactSaveFormat.VCard);
                                                                                }
                                                                                catch
                                                                                {
                                                                                }

                                                                            }

                                                                        }
                                                                        else if (exportToType == "ical")
                                                                        {
                                                                            // iCal output writes appointments.
                                                                            if (mapiMessage.MessageClass.ToLower().Contains(ipmAppointment))
                                                                            {
                                                                                try
                                                                                {
                                                                                    // Appointments are cast to MapiCalendar and saved in
                                                                                    // ICS format; a cast or save failure is swallowed.
                                                                                    // As with vCard, the count is not updated in the
                                                                                    // iCal branch.
                                                                                    MapiCalendar calendarSave = (MapiCalendar)mapiMessage.ToMapiMessageItem();
                                                                                    calendarSave.Save(filePath, Aspose.Email.Calendar.AppointmentSaveFormat.Ics);
                                                                                }
                                                                                catch (Exception)
                                                                                {
                                                                                }
                                                                            }
                                                                            else if (mapiMessage.MessageClass.ToLower().Contains(ipmNote))
                                                                            {
                                                                                // For a note class, iCal mode extracts images
                                                                                // instead of writing the item. It loads the message
                                                                                // file at lastExportLocation, if that file exists,
                                                                                // and writes that message's attachments next to the
                                                                                // entry's output; nothing is written from
                                                                                // mapiMessage itself here.
                                                                                if (File.Exists(lastExportLocation))
                                                                                {
                                                                                    {
                                                                                        // An exception from MailMessage.Load is not caught
                                                                                        // by the inner handlers but by the per-entry catch,
                                                                                        // so the progress update for this entry is skipped.
                                                                                        MailMessage outlookmail = MailMessage.Load(lastExportLocation);
                                                                                        if (outlookmail.Attachments != null)
                                                                                        {
                                                                                            if (outlookmail.Attachments.Count > 0)
                                                                                            {
                                                                                                int attachmentcount = 0;
                                                                                                foreach (Attachment att in outlookmail.Attachments)
                                                                                                {
                                                                                                    attachmentcount++;
                                                                                                    try
                                                                                                    {
                                                                                                        // Attachments are numbered from 1 in four digits
                                                                                                        // after the entry index, so the second attachment of
                                                                                                        // entry 12 is saved as 12_0002.eml in outputPath.
                                                                                                        string attachmentBaseName = messageFileName + "_" + attachmentcount.ToString("0000");
                                                                                                        string attachmentEmlPath = Path.Combine(outputPath, attachmentBaseName) + ".eml";
                                                                                                        att.Save(attachmentEmlPath);
                                                                                                        if (File.Exists(attachmentEmlPath))
                                                                                                        {
                                                                                                            // The saved attachment is read back twice, as a Mime
                                                                                                            // object for the entity scan and as a MailMessage
                                                                                                            // for its own attachments; only .jpg images are
                                                                                                            // pulled out of it.
                                                                                                            Mime ms = Mime.Parse(attachmentEmlPath);
                                                                                                            string subj = ms.MainEntity.Subject;
                                                                                                            MailMessage attachedMessage = MailMessage.Load(attachmentEmlPath);
                                                                                                            if (attachedMessage.Attachments != null)
                                                                                                            {
                                                                                                                if (attachedMessage.Attachments.Count > 0)
                                                                                                                {
                                                                                                                    int innerattachmentcount = 0;
                                                                                                                    foreach (Attachment innerAttachment in attachedMessage.Attachments)
                                                                                                                    {
                                                                                                                        try
                                                                                                                        {
                                                                                                                            innerattachmentcount++;
                                                                                                                            if (innerAttachment != null)
                                                                                                                            {
                                                                                                                                // Attachments whose name contains ".jpg" in any case
                                                                                                                                // are saved. innerattachmentcount rises before
                                                                                                                                // naming and for every attachment, so a third
                                                                                                                                // attachment named photo.jpg inside 12_0002.eml
                                                                                                                                // becomes 12_0002_0003_photo.jpg; Path.GetFileName
                                                                                                                                // drops any directory part of the name.
                                                                                                                                if (innerAttachment.Name.ToLower().Contains(".jpg"))
                                                                                                                                {
                                                                                                                                    string filenameOfSave = attachmentBaseName + "_" + innerattachmentcount.ToString("0000") + "_" + Path.GetFileName(innerAttachment.Name);
                                                                                                                                    string savepath = Path.Combine(outputPath, filenameOfSave);
                                                                                                                                    innerAttachment.Save(savepath);
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                        catch
                                                                                                                        {
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // When the attached message has no attachments, its
                                                                                                                    // MIME entities are scanned instead, and each entity
                                                                                                                    // whose ContentType_Name contains ".jpg" has its
                                                                                                                    // Data written to a file.
                                                                                                                    if (ms != null)
                                                                                                                    {
                                                                                                                        try
                                                                                                                        {
                                                                                                                            if (ms.MimeEntities != null)
                                                                                                                            {
                                                                                                                                if (ms.MimeEntities.Count() > 0)
                                                                                                                                {
                                                                                                                                    int innerattachmentcount = 0;
                                                                                                                                    foreach (MimeEntity entity in ms.MimeEntities)
                                                                                                                                    {
                                                                                                                                        try
                                                                                                                                        {

                                                                                                                                            if (!string.IsNullOrEmpty(entity.ContentType_Name))
                                                                                                                                            {

                                                                                                                                                if (entity.ContentType_Name.ToLower().Contains(".jpg"))
                                                                                                                                                {
                                                                                                                                                    // Here the counter rises after naming and only for
                                                                                                                                                    // entities with a ContentType_Name, so numbering
                                                                                                                                                    // starts at 0000: the first named entity, if it is
                                                                                                                                                    // pic.jpg, becomes 12_0002_0000_pic.jpg, and an
                                                                                                                                                    // entity without a name does not move the number on.
                                                                                                                                                    string filenameOfSave = attachmentBaseName + "_" + innerattachmentcount.ToString("0000") + "_" + Path.GetFileName(entity.ContentType_Name);
                                                                                                                                                    string savepath = Path.Combine(outputPath, filenameOfSave);
                                                                                                                                                    File.WriteAllBytes(savepath, entity.Data);
                                                                                                                                                }
                                                                                                                                                innerattachmentcount++;
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                       catch { }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                        catch  { }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                            // The .eml copy is deleted after extraction whether
                                                                                                            // or not any image was found; a failed delete is
                                                                                                            // ignored and leaves the .eml in outputPath.
                                                                                                            try
                                                                                                            {
                                                                                                                File.Delete(attachmentEmlPath);
                                                                                                            }
                                                                                                             catch { }
                                                                                                        }

                                                                                                    }

                                                                                                    catch
                                                                                                    {
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // The label and row refresh run after every format
                                                                        // branch, including vCard and iCal items that wrote
                                                                        // nothing, but only when the subject is not null.
                                                                        if (this.lbl_Progress_Percent.InvokeRequired) // If the calling thread is different from the thread that created the control.
                                                                        {
                                                                            this.lbl_Progress_Percent.Invoke(new MethodInvoker(delegate
                                                                            {
                                                                                if (mapiMessage.Subject != null)
                                                                                {
                                                                                    this.lbl_Read_Mail.Text = "Saving " + i + " of " + entryCount + " (" + mapiMessage.Subject + ")";
                                                                                    if (status != null)
                                                                                    {
                                                                                        this.olv_export_response.RefreshObject(status);
                                                                                    }
                                                                                }
                                                                            }));
                                                                        }
                                                                        else if (mapiMessage.Subject != null) // This is the UI thread, so the controls can be used directly.
                                                                        {
                                                                            this.lbl_Read_Mail.Text = "Saving " + i + " of " + entryCount + " (" + mapiMessage.Subject + ")";
                                                                            if (status != null)
                                                                            {
                                                                                this.olv_export_response.RefreshObject(status);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                else if (exportToType == MBOXRD)
                                {
                                    // nsf to mbox
                                    foreach (clsFolderList clsTree in this.FolderList)
                                    {

                                        if (isStopped)
                                        {
                                            break;
                                        }
                                        try
                                        {
                                            if (clsTree.TreeNode != null && isFolderChecked(clsTree.TreeNode.FullPath))
                                            {
                                                // Same converter setup and path cleanup as the other
                                                // branches, with a new converter per checked folder.
                                                dominoLink = new NsfToPstConversion.NSFMessageConverter();
                                                dominoLink.SetDatabase(selectedNsfFile.notesDatabase);
                                                dominoLink.SetDXLExporter(selectedNsfFile.exporter);
                                                dominoLink.SetConvertStandardEmailtoHTML(selectedNsfFile.extactBodyByDXL);
                                                dominoLink.SetTempFolder(tempPath);
                                                dominoLink.SetFolderPath(clsTree.FullPath);
                                                dominoLink.SetRemoveCN(removeDuplicateMail);
                                                dominoLink.UseListCNToSMTP(nscnList);



                                                string currentFolderPath = clsTree.FullPath;
                                                currentFolderPath = currentFolderPath.Replace(selectedNsfFile.FilePath, "");
                                                currentFolderPath = currentFolderPath.Replace(@"\\", @"\");
                                                currentFolderPath = currentFolderPath.Trim('\\');

                                                if (!string.IsNullOrEmpty(currentFolderPath))
                                                {
                                                    // The folder's directory is built as for the file
                                                    // formats, with the same collapsing of doubled
                                                    // backslashes after the first character.
                                                    string outputPath = JoinDestinationFileName(exportLocationPath, filename);
                                                    outputPath = JoinDestinationFileName(outputPath, RemoveInvalidFileNameChars(currentFolderPath));
                                                    while (outputPath.IndexOf(@"\\", 1) > 0)
                                                    {
                                                        outputPath = outputPath.Substring(0, 1) + outputPath.Substring(1).Replace(@"\\", @"\");
                                                    }
                                                    // Any ".pstpth" in the joined path is replaced with
                                                    // ".mboxdata" before the directory is created, so
                                                    // the directory made is the one with the replaced
                                                    // text.
                                                    outputPath = outputPath.Replace(".pstpth", ".mboxdata");



                                                    int entryCount = 0;

                                                    // If GetView returns null, entryCount stays 0 and
                                                    // the writer still creates an mbox file with no
                                                    // messages.
                                                    NotesView view = selectedNsfFile.notesDatabase.GetView(clsTree.FullPath);
                                                    if (view != null)
                                                    {
                                                        folderEntries = view.AllEntries;
                                                        if (folderEntries != null)
                                                        {
                                                            entryCount = folderEntries.Count;
                                                        }
                                                    }
                                                    //Begin Screen action
                                                    status = new savingLogProgress();
                                                    status.mailbox_name = DestinationStoreName;
                                                    status.folder_path = currentFolderPath;
                                                    status.loaded_message_count = entryCount;
                                                    status.saved_message_count = 0;



                                                    if (!Directory.Exists(outputPath))
                                                    {
                                                        Directory.CreateDirectory(outputPath);
                                                    }

                                                    // GetLastPathSegment supplies the mbox file name
                                                    // from the cleaned folder path; the file goes inside
                                                    // outputPath with a .mbox extension.
                                                    string lastfolder = GetLastPathSegment(currentFolderPath);

                                                    string mboxFilePath = JoinDestinationFileName(outputPath, lastfolder + ".mbox");

                                                    try
                                                    {
                                                        // leaveOpen is false, so Dispose closes the file.
                                                        // The writer is disposed only after the loop ends
                                                        // normally; an exception before Dispose leaves it open.
                                                        storageWriter = new MboxrdStorageWriter(mboxFilePath, false);
                                                        if (this.progressBar_export.InvokeRequired) // If the calling thread is different from the thread that created the control.
                                                        {
                                                            this.progressBar_export.Invoke(new MethodInvoker(delegate
                                                            {
                                                                // Same Maximum, label and row updates as the other
                                                                // branches, made once the writer is open.
                                                                this.progressBar_export.Maximum = (entryCount + 1);
                                                                this.lbl_Read_Mail.Text = "Processing Folder - " + currentFolderPath;

                                                                if (status != null)
                                                                {
                                                                    this.olv_export_response.AddObject(status);
                                                                    this.olv_export_response.RefreshObject(status);
                                                                    this.olv_export_response.EnsureVisible(this.olv_export_response.GetItemCount() - 1);
                                                                }

                                                            }));
                                                        }
                                                        else // This is the UI thread, so the controls can be used directly.
                                                        {
                                                            this.progressBar_export.Maximum = (entryCount + 1);
                                                            this.lbl_Read_Mail.Text = "Processing Folder - " + currentFolderPath;

                                                            if (status != null)
                                                            {
                                                                this.olv_export_response.AddObject(status);
                                                                this.olv_export_response.RefreshObject(status);
                                                                this.olv_export_response.EnsureVisible(this.olv_export_response.GetItemCount() - 1);
                                                            }
                                                        }


                                                        if (entryCount > 0)
                                                        {
                                                            int count = 0;
                                                            for (int i = 1; i <= entryCount; i++)
                                                            {
                                                                count++;
                                                                // Same stop and trial limit as the file formats:
                                                                // without premium, positions 1 to 30 are processed.
                                                                if (isStopped || (SoftwareAs != premium && i > 30 ))
                                                                {
                                                                    break;
                                                                }
                                                                // The count is set to i before the entry is read, so
                                                                // it counts positions attempted, including entries
                                                                // that return null or fail to write.
                                                                status.saved_message_count = i;

                                                                try
                                                                {
                                                                    var viewEntry = folderEntries.GetNthEntry(i);
                                                                    MapiMessage mapiMessage = dominoLink.convertMapiMessage(viewEntry);
                                                                    if (mapiMessage != null)
                                                                    {
                                                                        try
                                                                        {
                                                                            // Each MapiMessage is turned into a MailMessage with
                                                                            // default MailConversionOptions before WriteMessage
                                                                            // appends it; a failure skips this message and its
                                                                            // progress update.
                                                                            storageWriter.WriteMessage(mapiMessage.ToMailMessage(new MailConversionOptions()));



                                                                            if (this.lbl_Progress_Percent.InvokeRequired) // If the calling thread is different from the thread that created the control.
                                                                            {
                                                                                this.lbl_Progress_Percent.Invoke(new MethodInvoker(delegate
                                                                                {
                                                                                    if (mapiMessage.Subject != null)
                                                                                    {
                                                                                        this.lbl_Read_Mail.Text = "Saving " + i + " of " + entryCount + " (" + mapiMessage.Subject + ")";
                                                                                    }
                                                                                    // Unlike the other branches, the row is refreshed
                                                                                    // even when the subject is null.
                                                                                    if (status != null)
                                                                                    {
                                                                                        this.olv_export_response.RefreshObject(status);
                                                                                    }
                                                                                }));
                                                                            }
                                                                            else // This is the UI thread, so the controls can be used directly.
                                                                            {
                                                                                if (mapiMessage.Subject != null)
                                                                                {
                                                                                    this.lbl_Read_Mail.Text = "Saving " + i + " of " + entryCount + " (" + mapiMessage.Subject + ")";
                                                                                }
                                                                                if (status != null)
                                                                                {
                                                                                    this.olv_export_response.RefreshObject(status);
                                                                                }
                                                                            }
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

                                                        }
                                                        // Dispose is also reached after a stop or the
                                                        // trial-limit break, because those only leave the
                                                        // for loop.
                                                        storageWriter.Dispose();
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                            }

                            // The store for this source file is disposed after all its folders,
                            // including after a stop. An exception from getPSTPath or initPST goes
                            // to the file-level catch and skips this call.
                            if (exportToType == MAPMailDTOPST)
                            {
                                DisposePST();
                            }

                        }
                    }


                    catch
                    {
                    }
                }
                // After the last source file the form returns to its ready state: both groups,
                // both buttons and btn_cancel are enabled again and the progress bar is reset.
                // This also runs after a stop.
                if (this.progressBar_export.InvokeRequired) // If the calling thread is different from the thread that created the control.
                {
                    this.progressBar_export.Invoke(new MethodInvoker(delegate
                    {
                        this.grpExportFormat.Enabled = true;
                        this.grpOptions.Enabled = true;
                        // The progress value is reset here while Maximum keeps the value of the
                        // last folder.
                        this.progressBar_export.Value = 0;
                        this.lbl_progress_status.Text = LanguageSupport.Progress_Status_Ready;
                        this.btn_cancel.Enabled = true;
                        this.cmd_save_location_path.Enabled = true;
                        this.btn_export.Enabled = true;
                        // Mono cannot shell-open a folder (xdg-open is never run), so only on Windows.
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        System.Diagnostics.Process.Start(exportLocationPath);
                        // "Finished.." is shown even when the run was stopped or files failed,
                        // since every failure is swallowed.
                        this.lbl_Read_Mail.Text = "Finished..";
                    }));
                }
                else
                {
                    // Direct path for the UI thread, with the same ready-state changes and the
                    // same Windows-only opening of exportLocationPath.
                    this.grpExportFormat.Enabled = true;
                    this.grpOptions.Enabled = true;
                    this.progressBar_export.Value = 0;
                    this.lbl_progress_status.Text = LanguageSupport.Progress_Status_Ready;
                    this.btn_cancel.Enabled = true;
                    this.cmd_save_location_path.Enabled = true;
                    this.btn_export.Enabled = true;
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    System.Diagnostics.Process.Start(exportLocationPath);
                    this.lbl_Read_Mail.Text = "Finished..";
                }
            }

            // cmd_save_location_path is enabled again whether or not any source file existed; this
            // is the only control the empty-list case restores.
            if (this.progressBar_export.InvokeRequired) // If the calling thread is different from the thread that created the control.
            {
                this.progressBar_export.Invoke(new MethodInvoker(delegate
                {
                    this.cmd_save_location_path.Enabled = true;
                }));
            }
            else
            {
                this.cmd_save_location_path.Enabled = true;
            }

            // When the export ended by a stop, the form is closed once the work is done. Off the
            // UI thread Close runs through Invoke and the method returns at once; on the UI thread
            // Close is called directly.
            if (isStopped)
            {
                if (this.progressBar_export.InvokeRequired) // If the calling thread is different from the thread that created the control.
                {
                    this.progressBar_export.Invoke(new MethodInvoker(delegate
                    {
                        //stop thread 
                        Close();
                    }));
                    return;
                }
                Close();
            }
        }

    }
}
