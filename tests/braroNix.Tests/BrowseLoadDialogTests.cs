using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace braroNix.Tests
{
    /// <summary>File > Open's dialog, as the main window opens it.</summary>
    public class BrowseLoadDialogTests
    {
        [Fact]
        public void ChecksTheChoicesAndKeepsTheCallersList()
        {
            // The handler is registered before the menu click, so it runs while the modal dialog
            // is up. The click below returns only after Cancel closes the dialog.
            Ui.Run(() =>
            {
                // A fresh folder per run, so the folder holds only these two files.
                string folder = Path.Combine(Path.GetTempPath(), "open-" + Path.GetRandomFileName());
                Directory.CreateDirectory(folder);
                File.Copy(Ui.SampleDb, Path.Combine(folder, "Anna.NSF"));
                File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
                var main = MainWindowTests.Start();
                var messages = Ui.CatchMessages();
                List<string> seen = null;
                Ui.WhenShown<BrowseLoadDialog>(d =>
                {
                    Assert.True(Ui.Get<CheckBox>(d, "chkCreateDefaultFolders").Checked);
                    Button ok = Ui.Get<Button>(d, "btnOK");
                    ok.PerformClick();
                    Ui.Until(() => messages.Count == 1);

                    // Adding the same folder twice, with a .txt beside the NSF, must still list
                    // Anna.NSF once, as "anna".
                    Ui.Call(d, "AddFilesFromDirectory", folder);
                    Ui.Call(d, "AddFilesFromDirectory", folder);
                    seen = d.sourceFileListData.Select(f => f.FileName).ToList();
                    Ui.Get<CheckBox>(d, "chkDominoServer").Checked = true;
                    ok.PerformClick();
                    Ui.Until(() => messages.Count == 2);
                    // A failed check leaves the dialog open.
                    Assert.True(d.Visible);

                    Ui.Get<Button>(d, "btnRemoveAll").PerformClick();
                    Ui.Get<Button>(d, "btnCancel").PerformClick();
                });
                Ui.Click(main, "mnuFileOpen");
                Assert.Contains("Please select NSF files", messages[0]);
                Assert.Contains("valid server name", messages[1]);
                Assert.Equal(new[] { "anna" }, seen);
                // Cancel after Remove All must leave the main window's own list empty.
                Assert.Empty(Ui.Get<List<sourceFileList>>(main, "sourceFilelist"));
                main.Close();
            });
        }

        [Fact]
        public void OpeningAgainKeepsTheDefaultFoldersChoice()
        {
            Ui.Run(() =>
            {
                var main = MainWindowTests.OpenSample(defaultFolders: false);
                // Starts true so the assert fails if the dialog never showed.
                bool ticked = true;
                Ui.WhenShown<BrowseLoadDialog>(d =>
                {
                    ticked = Ui.Get<CheckBox>(d, "chkCreateDefaultFolders").Checked;
                    Ui.Get<Button>(d, "btnOK").PerformClick();
                });
                Ui.Click(main, "mnuFileOpen");
                // The tree is read only after the ProgressWindow of the load has closed.
                Ui.Until(() => !Application.OpenForms.OfType<ProgressWindow>().Any());
                Assert.False(ticked);
                Assert.NotNull(MainWindowTests.Node(main, "Internal contacts"));
                main.Close();
            });
        }
    }
}
