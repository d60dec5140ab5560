/*
 * Event handlers for the export form keep the option list down to one checked row, record the
 * chosen format key and switch controls on and off around an export. A checked or selected row
 * becomes the only checked one. The selected ExportDataOption's lowercased ExportOption is stored
 * in exportFormatKey, and grpPSTSplit is enabled only when that key equals one decoded string. The
 * SMTP link opens a dialog that shares sourceFileListData and sqldata and hands back nscnList.
 * fndisablectrl and fnenablectrl lock and restore the same set of controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Aspose.Email.Mapi;

using SevenZip;

using BrightIdeasSoftware;
namespace braroNix
{
    public partial class ExportData : Form
    {
        private void FormatOption10_Click(object sender, EventArgs e)
        {
            // The key is set straight from a decoded string and the split group is always
            // disabled, unlike button2_Click, which takes the key from the selected row.
            exportFormatKey = EncodingCode.ExportwTpSt.itidSMUDqF(87844);
            this.grpPSTSplit.Enabled = false;
        }

        private void pnlExportoption_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lstExportOptionList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The as-cast gives null for items that are not OLVListItem, and those are ignored.
            OLVListItem item = e.Item as OLVListItem;
            if (item != null)
            {
                // Only checking runs the exclusive logic; unchecking a row leaves the other rows
                // as they are.
                if (e.Item.Checked == true)
                {
                    this.lstExportOptionList.SelectedItem = item;
                    // All row objects are gathered, the checked one is removed and the rest are
                    // unchecked. With rows A, B and C and B checked, A and C are unchecked.
                    ArrayList arrayList = ObjectListView.EnumerableToArray(this.lstExportOptionList.Objects, true);
                    arrayList.Remove(item.RowObject);
                    this.lstExportOptionList.UncheckObjects(arrayList);
                }
            }
        }

        /// <summary>
        /// Forces the selected row to be the only checked one, then reads the option from
        /// SelectedObject; with no selection the method returns before touching grpPSTSplit.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            OLVListItem item = (OLVListItem)this.lstExportOptionList.SelectedItem;
            if (item != null)
            {
                {
                    item.Checked = true;
                    ArrayList arrayList = ObjectListView.EnumerableToArray(this.lstExportOptionList.Objects, true);
                    arrayList.Remove(item.RowObject);
                    this.lstExportOptionList.UncheckObjects(arrayList);
                }
            }
            object obj = this.lstExportOptionList.SelectedObject;
            if (obj == null)
            {
                return;
            }

            ExportDataOption od = (ExportDataOption)obj;
            // Lowercasing the option means the decoded string on the next comparison must itself
            // be lowercase to match.
            exportFormatKey = od.ExportOption.ToLower();

            if (exportFormatKey == EncodingCode.ExportwTpSt.itidSMUDqF(60104))
            {

                this.grpPSTSplit.Enabled = true;
            }
            else
            {

                this.grpPSTSplit.Enabled = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

        }


        private void lnkSMTPMapping_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SMTPConfigration smtpConfiguration = new SMTPConfigration();
            smtpConfiguration.sourceFileListData = this.sourceFileListData;
            smtpConfiguration.sqldata = sqldata;
            smtpConfiguration.StartPosition = FormStartPosition.CenterParent;

            // nscnList is copied back only when the dialog produced a non-empty list. A null or
            // empty result keeps this form's previous nscnList.
            smtpConfiguration.FormClosed += delegate (object arg, FormClosedEventArgs e1)
            {
                if (smtpConfiguration.nscnList != null)
                {
                    if (smtpConfiguration.nscnList.Count > 0)
                    {
                        this.nscnList = smtpConfiguration.nscnList;
                    }


                }

            };
            // ShowDialog blocks until the dialog closes, so the FormClosed handler has already run
            // when Dispose is called.
            smtpConfiguration.ShowDialog();
            smtpConfiguration.Dispose();

        }
        private void chkUploadSMTP_CheckedChanged(object sender, EventArgs e)
        {

            // The mapping link is usable only while the upload box is checked.
            if (chkUploadSMTP.Checked == true)
            {
                lnkSMTPMapping.Enabled = true;
                return;
            }
            else
            {
                lnkSMTPMapping.Enabled = false;
                return;
            }


        }

        /// <summary>
        /// Locks the option list and related controls while an export runs, and records the upload
        /// checkbox state in uploadSMTP at that moment, so later toggling does not change the
        /// running export.
        /// </summary>
        private void fndisablectrl()
        {
            // The format group and the option list are locked, so exportFormatKey cannot change
            // mid-run.
            this.grpExportFormat.Enabled = false;

            this.lstExportOptionList.Enabled = false;
            lnkSMTPMapping.Enabled = false;
            this.grpOptions.Enabled = false;
            if (chkUploadSMTP.Checked == true)
            {
                uploadSMTP = true;
                return;
            }
            else
            {
                uploadSMTP = false;
                return;
            }
        }

        /// <summary>
        /// Restores the controls, resets the progress value to 0 and opens the folder in exportLocationPath
        /// through the shell, so that path must be set before this runs.
        /// </summary>
        private void fnenablectrl()
        {
            this.grpOptions.Enabled = true;
            this.grpExportFormat.Enabled = true;
            this.progressBar_export.Value = 0;

            // The stop button text and, below, the progress label are reset from decoded strings.
            btnStop.Text = EncodingCode.ExportwTpSt.itidSMUDqF(778);

            btn_export.Enabled = true;
            this.lstExportOptionList.Enabled = true;
            lnkSMTPMapping.Enabled = true;
            // If Process.Start throws here, the progress label update below is skipped.
            System.Diagnostics.Process.Start(exportLocationPath);

            lbl_progress_status.Text = EncodingCode.ExportwTpSt.itidSMUDqF(85834);
        }


        private void lv_RecivestatusIn_ItemActivate()
        {
            // Only the option list is re-enabled; the other groups keep their current state.
            this.lstExportOptionList.Enabled = true;
        }

        private void btnExit_Click()
        {
            // Close raises the form's usual FormClosing and FormClosed events.
            this.Close();
        }
    }
}
