using System.Globalization;
using System.Runtime.CompilerServices;
using FilterMetrics;
using MediaAnalyzerCore;
using MetadataStore;

namespace MediaFilterQueries {
  /// <summary>
  /// Wraps another MediaFile filter so it can take part in query building; matching is delegated
  /// and only the query text is built here.
  /// </summary>
  internal sealed class MediaFileFilterAdapter : MetadataStore.FBDB.Filter<MediaAnalyzerCore.MediaFile> {
    private readonly MetadataStore.IFilter<MediaAnalyzerCore.MediaFile> innerFilter;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MediaFileFilterAdapter(MetadataStore.IFilter<MediaAnalyzerCore.MediaFile> filter) {
      this.innerFilter = filter;
    }

    public override string ColumnName {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return StringResources.StringResources.GetString(318);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool Check(MediaAnalyzerCore.MediaFile o) {
      return this.innerFilter.Check(o);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string GetQueryCondition() {
      // The cast assumes the wrapped filter is a MediaTypeFilter; any other filter throws
      // InvalidCastException when a condition is requested.
      // Invariant culture keeps the media type number formatted the same on every machine locale.
      return string.Format(CultureInfo.InvariantCulture, StringResources.StringResources.GetString(340), this.ColumnName, (int)((MediaTypeFilter)this.innerFilter).GetMediaType());
    }
  }
}
