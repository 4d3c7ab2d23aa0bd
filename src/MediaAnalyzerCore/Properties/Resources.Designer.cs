using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace MediaAnalyzerCore.Properties {
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources {
    private static global::System.Resources.ResourceManager resourceManager;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Resources() {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ManagedResourceManager {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        if (object.ReferenceEquals(resourceManager, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MediaAnalyzerCore.Properties.Resources", typeof(Resources).Assembly);
          resourceManager = temp;
        }
        return resourceManager;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo ResourceCulture {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return resourceCulture;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        resourceCulture = value;
      }
    }
  }
}
