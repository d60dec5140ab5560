/*
 * Part of the main form. It sets a state string, the window title and two controls from the result
 * of ikIl5DovkU, and shows an evaluation dialog only when that state string holds the value
 * assigned in the false branch. It also expands the tree and checks its top-level nodes, and
 * switches the tree, progress bar and status label on or off. Update_TreeSignerToolBar must run
 * before ShowEvaluationLeft, or ih8NiC383X will not have been set.
 */
#define TRACE

using System;
using System.Windows.Forms;




using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;


using Domino;

using Microsoft.Exchange.WebServices;

using BrightIdeasSoftware;

using MarkupConverter;
using SevenZip;

namespace braroNix
{
	public partial class braroNix : System.Windows.Forms.Form
	{
		private void Update_TreeSignerToolBar()
		{
            // The true branch disables both controls and the false branch enables them. In either
            // branch an exception is shown in a message box titled with eVmNdWSgnk.pd_title.
            if (ikIl5DovkU() == true)
            {
                try
                {
                    ih8NiC383X = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5368);
                    this.Text = PdName + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5380);

                    this.zrANvS8gn6.Enabled = false;
                    this.mMtNGRX6ns.Enabled = false;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, eVmNdWSgnk.pd_title);
                }
            }
            else
            {
                try
                {
                    ih8NiC383X = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(550);
                    this.Text = PdName + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28566);
                    this.zrANvS8gn6.Enabled = true;
                    this.mMtNGRX6ns.Enabled = true;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, eVmNdWSgnk.pd_title);
                }
            }
		}
		
		private void ShowEvaluationLeft()
        {
			// The dialog opens only in the state set by the false branch of
			// Update_TreeSignerToolBar, because both look up the same key, 550.
			if (ih8NiC383X == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(550))
            {
                EvaluationsDlg EvaluationsDlgOBJ = new EvaluationsDlg();

                EvaluationsDlgOBJ.Owner = this;

                EvaluationsDlgOBJ.pd = this.eVmNdWSgnk;

                EvaluationsDlgOBJ.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

                EvaluationsDlgOBJ.FormClosed += (sender, arg) => { };

                // ShowDialog blocks until the dialog closes.
                EvaluationsDlgOBJ.ShowDialog();
            }
		}
		
		private void ExpandedAll_TreeView(){
			
			
				try
				{
					tvwTree.ExpandAll();
					// Only root nodes are checked and selected, so the last root ends up selected.
					// Any exception here is swallowed.
					foreach (TreeNode node in tvwTree.Nodes)
					{
						node.Checked = true;
						tvwTree.SelectedNode = node;
					}
						
					
				}
				catch
				{
					
				}
			
		}
		
		private void ClearListView()
		{
            this.ovlMail.ClearObjects();
		}


        private void DisableControl()
        {
            this.tvwTree.Enabled = false;
            // EnableControl reverses these settings and resets the bar to Marquee.
            this.pbbAction.Style = ProgressBarStyle.Blocks;
            this.pbbAction.Visible = true;
            this.ovlMail.ClearObjects();
            lblStatus.Text = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18372);
        }


        private void EnableControl()
        {
            this.tvwTree.Enabled = true;
            pbbAction.Visible = false;
            pbbAction.Style = ProgressBarStyle.Marquee;
            lblStatus.Text = "";
        }
	}
}
