using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace braroNix.Tests
{
    public class MainWindowTests
    {
        /// <summary>Starts the window, closes the evaluation dialog, opens the sample database through File > Open.</summary>
        internal static braroNix OpenSample()
        {
            var main = new braroNix();
            bool evaluationShown = false;
            Ui.WhenShown<EvaluationsDlg>(d => { evaluationShown = true; d.Close(); });
            main.Show();
            Ui.Until(() => evaluationShown);
            Ui.WhenShown<BrowseLoadDialog>(d =>
            {
                d.sourceFileListData.Add(new sourceFileList { FilePath = Ui.SampleDb, FileName = "sample" });
                Ui.Get<Button>(d, "btnOK").PerformClick();
            });
            Ui.Click(main, "mnuFileOpen");
            Ui.Until(() => !Application.OpenForms.OfType<ProgressWindow>().Any());
            return main;
        }

        [Fact]
        public void OpenShowsTheDatabaseFoldersAsTree()
        {
            Ui.Run(() =>
            {
                var main = OpenSample();
                TreeView tree = Ui.Get<TreeView>(main, "tvwTree");
                Assert.Single(tree.Nodes);
                var names = new System.Collections.Generic.List<string>();
                void Walk(TreeNodeCollection nodes) { foreach (TreeNode n in nodes) { names.Add(n.FullPath); Walk(n.Nodes); } }
                Walk(tree.Nodes);
                System.Console.WriteLine(string.Join("\n", names));
                Assert.Contains(names, n => n.EndsWith("2024"));
                main.Close();
            });
        }

        [Fact]
        public void StartsInEvaluationModeAndShowsTheEvaluationDialog()
        {
            Ui.Run(() =>
            {
                var main = new braroNix();
                bool evaluationShown = false;
                Ui.WhenShown<EvaluationsDlg>(d => { evaluationShown = true; d.Close(); });
                main.Show();
                Ui.Until(() => evaluationShown);
                Assert.Equal("#550", Ui.Get(main, "ih8NiC383X"));
                Assert.True(Ui.Get<ToolStripItem>(main, "zrANvS8gn6").Enabled);
                main.Close();
            });
        }
    }
}
