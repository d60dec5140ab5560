using System;
using System.Windows.Forms;
using braroNix;

#nullable disable
namespace Launcher
{
  internal static class StartupHelper
  {
    /// <summary>
    /// Windows Forms needs a single-threaded apartment for COM-based dialogs, clipboard and
    /// drag-drop.
    /// </summary>
    [STAThread]
    private static void Main()
    {
      Application.EnableVisualStyles();
      // Has to be called before any window is created.
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new braroNix.braroNix());
    }
  }
}
