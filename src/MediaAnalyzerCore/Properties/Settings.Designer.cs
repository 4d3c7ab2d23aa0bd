using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace MediaAnalyzerCore.Properties {
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
  internal sealed class Settings : ApplicationSettingsBase {
    private static Settings defaultInstance;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Settings() {
    }

    public static Settings Default {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return defaultInstance;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Settings() {
      Settings.defaultInstance = ((Settings)(Synchronized(new Settings())));
    }
  }
}
