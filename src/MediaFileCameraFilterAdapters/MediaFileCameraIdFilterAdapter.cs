using System;

namespace MediaFileCameraFilterAdapters
{
    using MetadataStore;
    using MetadataStore.FBDB;
    using MediaAnalyzerCore;
    using MediaFileCameraFilters;

    /// <summary>
    /// Wraps a media file camera filter so it can produce a CameraId IN (...) fragment for file
    /// queries.
    /// </summary>
    internal sealed class MediaFileCameraIdFilterAdapter : Filter<MediaFile>
    {
        private readonly IFilter<MediaFile> m_Filter;
        /// <summary>
        /// Initializes a new instance of the MediaFileCameraIdFilterAdapter class.
        /// </summary>
        /// <param name="filter">The wrapped filter.</param>
        internal MediaFileCameraIdFilterAdapter(IFilter<MediaFile> filter)
        {
            m_Filter = filter;
        }

        #region Overrides of Filter<MediaFile>

        /// <summary>
        /// Gets a column name for the filter.
        /// </summary>
        public override string ColumnName
        {
            // Must match the camera column of the file table, because it is written directly into
            // the SQL.
            get { return "CameraId"; } //$NON-NLS-1$
        }

        /// <summary>
        /// Cheks a given object against a condition.
        /// </summary>
        public override bool Check(MediaFile o)
        {
            return m_Filter.Check(o);
        }

        /// <summary>
        /// Gets a part of a query by a filter condition.
        /// </summary>
        public override string GetQueryCondition()
        {
            // With an empty id list the fragment matches no rows, which agrees with Check.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "({0} IN ( {1} ))", this.ColumnName, GetAllowedCodes()); //$NON-NLS-1$
        }

        /// <summary>
        /// Gets the allowed camera ids as a separated list.
        /// </summary>
        private string GetAllowedCodes()
        {
            var separator = ", ";
            // Only a wrapped MediaFileCameraIdFilter can produce SQL. Any other inner filter
            // throws here.
            var allowedCameraIds = ((MediaFileCameraIdFilter)m_Filter).GetCameraIds();
            return String.Join(separator, allowedCameraIds);
        }
        #endregion

    }
}
