/*
 * Event handlers for the main form's menus and buttons, plus its Dispose override. Most handlers
 * create a child form, copy the main form's shared state into it and show it modally, so the main
 * form waits until that child closes. The shared state includes the tree view, source file list,
 * folder list, objSQLData, mailoutsettings, the temp folder and the eVmNdWSgnk, op5NbWsinf and
 * ih8NiC383X objects. The two migration handlers first run a login dialog when no client exists,
 * then check the connection state again before opening the migration form. Other handlers open
 * URLs held on eVmNdWSgnk.
 */
using System;
using System.Windows.Forms;

namespace braroNix
{
    public partial class braroNix : Form
    {
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void mnuRegister_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnActivation_Click(object sender, EventArgs e)
        {
            // Opens the activation dialog modally. ShowDialog blocks, so
            // frmActiveSoftware_FormClosed runs before this method returns.
            ActivateSoftware frmActiveSoftware = new ActivateSoftware();
            frmActiveSoftware.StartPosition = FormStartPosition.CenterParent;
            frmActiveSoftware.pd = eVmNdWSgnk;
            frmActiveSoftware.lc = op5NbWsinf;
            frmActiveSoftware.FormClosed += frmActiveSoftware_FormClosed;
            frmActiveSoftware.ShowDialog();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty tree means nothing has been loaded, so there is nothing to export.
            if (tvwTree.Nodes.Count == 0)
            {
                return;
            }

            // With an empty source file list the click does nothing and gives the user no message.
            if (sourceFilelist.Count > 0)
            {
                ExportData frmExportData = new ExportData();
                frmExportData.StartPosition = FormStartPosition.CenterParent;
                frmExportData.tempPath = tempFolder;
                frmExportData.treeView = tvwTree;
                frmExportData.pd = eVmNdWSgnk;
                frmExportData.SoftwareAs = ih8NiC383X;
                frmExportData.sourceFileListData = sourceFilelist;
                frmExportData.treeView = tvwTree;
                frmExportData.FolderList = folderList;
                // The export form gets references to the main form's list and tree objects, so it
                // works on the same instances the main form uses.
                frmExportData.sqldata = objSQLData;
                frmExportData.nscnList = mailoutsettings;
                frmExportData.FormClosed += frmExportData_FormClosed;
                frmExportData.ShowDialog();
            }
        }

        private void btnLoadFiles_Click_1(object sender, EventArgs e)
        {
            // Forwards to the load handler with null sender and event arguments, so that handler
            // must not depend on either of them.
            btnLoad_Click(null, null);
        }

        private void helpWebButton_Click(object sender, EventArgs e)
        {
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // The buy URL is launched only when it is non-empty. Process.Start hands the string to
            // the shell, which opens the default handler, usually the browser.
            if (eVmNdWSgnk.pd_buyurl != "")
            {
                System.Diagnostics.Process.Start(eVmNdWSgnk.pd_buyurl);
            }
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(eVmNdWSgnk.pd_helpurl);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(eVmNdWSgnk.pd_buyurl);
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(eVmNdWSgnk.pd_about_url);
        }

        private void InstallWebButton_Click(object sender, EventArgs e)
        {
            // Reuses the export handler with null arguments. That handler reads only form fields, so
            // the nulls are never touched.
            btnExport_Click(null, null);
        }

        private void btnRegister_Click_1(object sender, EventArgs e)
        {
            // Same steps as btnActivation_Click, reached from a different control.
            ActivateSoftware frmActiveSoftware = new ActivateSoftware();
            frmActiveSoftware.StartPosition = FormStartPosition.CenterParent;
            frmActiveSoftware.pd = eVmNdWSgnk;
            frmActiveSoftware.lc = op5NbWsinf;
            frmActiveSoftware.FormClosed += frmActiveSoftware_FormClosed;
            frmActiveSoftware.ShowDialog();
        }

        /// <summary>
        /// Counts checked leaf nodes under the given collection, recursing into any node that has
        /// children. A parent's own Checked flag is ignored. Only its descendants count. Example: a
        /// root with children A (checked) and B (unchecked, with two checked children) gives 1 + 2
        /// = 3. A null collection gives 0.
        /// </summary>
        private int GetChecked(TreeNodeCollection nodes)
        {
            int intCheckedNodesCount = 0;
            if (nodes != null)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Nodes.Count == 0 && node.Checked == true)
                        intCheckedNodesCount = intCheckedNodesCount + 1;
                    else if (node.Nodes.Count > 0)
                        intCheckedNodesCount = intCheckedNodesCount + GetChecked(node.Nodes);
                }
            }
            return intCheckedNodesCount;
        }

        private void btnMigrateToOffice365_Click(object sender, EventArgs e)
        {
            // A login dialog is shown only when no EWS client exists yet. Once exservices is set,
            // later clicks go straight to the migration form.
            if (exservices == null)
            {
                EWS_Office365Login loginform = null;
                if (loginform == null)
                {
                    loginform = new EWS_Office365Login();
                    loginform.isOffice365 = true;
                    loginform.StartPosition = FormStartPosition.CenterScreen;
                    loginform.FormClosed += (ss, ee) =>
                    {
                    };
                    loginform.ShowDialog();
                }
            }
            // This is evaluated after any login dialog has closed. If exservices is still null or
            // isConnected is false at that point, the click ends with no further message.
            if (isConnected && exservices != null)
            {
                MigrateToOffice365 frmMigrateToOffice365 = null;
                if (frmMigrateToOffice365 == null)
                {
                    frmMigrateToOffice365 = new MigrateToOffice365();
                    frmMigrateToOffice365.StartPosition = FormStartPosition.CenterParent;
                    frmMigrateToOffice365.tempPath = tempFolder;
                    frmMigrateToOffice365.sourceFileListData = sourceFilelist;
                    frmMigrateToOffice365.treeView = tvwTree;
                    frmMigrateToOffice365.pd = eVmNdWSgnk;
                    // Both the EWS client and exchange_client are passed on. The migration form
                    // receives isConnected as it stands at the moment of this click.
                    frmMigrateToOffice365.destination_exchange_client_ews = exservices;
                    frmMigrateToOffice365.destination_exchange_client = exchange_client;
                    frmMigrateToOffice365.MailBoxList = MailBoxList;
                    frmMigrateToOffice365.usertype = usertype;
                    frmMigrateToOffice365.defaultusername = defaultusername;
                    frmMigrateToOffice365.isConnected = isConnected;
                    frmMigrateToOffice365.SoftwareAs = ih8NiC383X;
                    frmMigrateToOffice365.treeView = tvwTree;
                    frmMigrateToOffice365.FolderList = folderList;
                    frmMigrateToOffice365.sqldata = objSQLData;
                    frmMigrateToOffice365.nscnList = mailoutsettings;
                    frmMigrateToOffice365.FormClosed += (ss, ee) =>
                    {
                    };
                    frmMigrateToOffice365.ShowDialog();
                }
            }
        }

        private void FolderMappingbutton_Click(object sender, EventArgs e)
        {
            FolderMapping frmFolderMapping = new FolderMapping();
            frmFolderMapping.StartPosition = FormStartPosition.CenterParent;
            frmFolderMapping.pd = eVmNdWSgnk;
            frmFolderMapping.lc = op5NbWsinf;
            frmFolderMapping.SoftwareAs = ih8NiC383X;
            // Closing this dialog runs frmActiveSoftware_CloseWindow rather than
            // frmActiveSoftware_FormClosed, which is the handler the activation dialogs use.
            frmFolderMapping.FormClosed += new FormClosedEventHandler(frmActiveSoftware_CloseWindow);
            frmFolderMapping.ShowDialog();
        }

        private void btnMigrateToGmail_Click(object sender, EventArgs e)
        {
            // Mirrors the Office 365 flow with imap_client in place of exservices. The login
            // dialog is shown only when no IMAP client exists.
            if (imap_client == null)
            {
                IMAPLogin loginform = null;
                if (loginform == null)
                {
                    loginform = new IMAPLogin();
                    // Setting Owner ties the login dialog to this form, so it stays above the main
                    // window.
                    loginform.Owner = this;
                    loginform.box_title = "Gmail Login";
                    loginform.StartPosition = FormStartPosition.CenterScreen;
                    loginform.FormClosed += (ss, ee) =>
                    {
                    };
                    loginform.ShowDialog();
                }
            }
            // Checked again after the login dialog closes. The Gmail form opens only if
            // isConnected is true and imap_client is non-null at that point.
            if (isConnected && imap_client != null)
            {
                MigrateToGmail frmMigrateToGmail = null;
                if (frmMigrateToGmail == null)
                {
                    frmMigrateToGmail = new MigrateToGmail();
                    frmMigrateToGmail.StartPosition = FormStartPosition.CenterParent;
                    frmMigrateToGmail.tempPath = tempFolder;
                    frmMigrateToGmail.sourceFileListData = sourceFilelist;
                    frmMigrateToGmail.treeView = tvwTree;
                    frmMigrateToGmail.pd = eVmNdWSgnk;
                    frmMigrateToGmail.imapclientservices = imap_client;
                    frmMigrateToGmail.MailBoxList = MailBoxList;
                    frmMigrateToGmail.usertype = usertype;
                    frmMigrateToGmail.defaultusername = defaultusername;
                    frmMigrateToGmail.isConnected = isConnected;
                    frmMigrateToGmail.SoftwareAs = ih8NiC383X;
                    frmMigrateToGmail.treeView = tvwTree;
                    frmMigrateToGmail.sqldata = objSQLData;
                    frmMigrateToGmail.nscnList = mailoutsettings;
                    frmMigrateToGmail.FolderList = folderList;
                    frmMigrateToGmail.FormClosed += (ss, ee) =>
                    {
                    };
                    frmMigrateToGmail.ShowDialog();
                }
            }
        }

        private void btnReview_Click(object sender, EventArgs e)
        {
            // Opens the review form modally with the same three objects that the activation and
            // folder-mapping dialogs receive.
            ReviewForm frmReviewer = new ReviewForm();
            frmReviewer.StartPosition = FormStartPosition.CenterParent;
            frmReviewer.pd = eVmNdWSgnk;
            frmReviewer.lc = op5NbWsinf;
            frmReviewer.SoftwareAs = ih8NiC383X;
            frmReviewer.FormClosed += (ss, ee) =>
            {
            };
            frmReviewer.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // components is the container for components added in the designer. It is disposed
            // only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not components exists, so the form's own handles are
            // always released.
            base.Dispose(disposing);
        }
    }
}
