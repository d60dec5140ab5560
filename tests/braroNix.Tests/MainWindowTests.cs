using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace braroNix.Tests
{
    public class MainWindowTests
    {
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
