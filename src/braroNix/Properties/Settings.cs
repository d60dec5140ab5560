using System.CodeDom.Compiler;
using System.Configuration;

#nullable disable
namespace braroNix.Properties
{
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
  internal sealed class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance;

    public static Settings Default => Settings.defaultInstance;

    static Settings()
    {
      Settings.defaultInstance = (Settings) SettingsBase.Synchronized(new Settings());
    }
  }
}
