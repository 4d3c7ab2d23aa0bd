using System;

namespace CameraRecordFilterAdapters
{
    using MetadataStore;
    using MetadataStore.FBDB;
    using MediaAnalyzerCore;
    using CameraRecordFilters;

    /// <summary>
    /// Wraps a camera id filter so it can take part in the store's Filter base and produce a WHERE
    /// fragment.
    /// </summary>
    internal sealed class CameraRecordFilterAdapter : Filter<MediaAnalyzerCameraTableRecord>
    {
        private readonly IFilter<MediaAnalyzerCameraTableRecord> m_Filter;
        /// <summary>
        /// Initializes a new instance of the CameraRecordFilterAdapter class.
        /// </summary>
        /// <param name="filter">The wrapped filter.</param>
        internal CameraRecordFilterAdapter(IFilter<MediaAnalyzerCameraTableRecord> filter)
        {
            m_Filter = filter;
        }

        #region Overrides of Filter<MediaAnalyzerCameraTableRecord>

        /// <summary>
        /// Gets a column name for the filter.
        /// </summary>
        public override string ColumnName
        {
            // This name is placed directly into the SQL, so it must match the column name in the
            // store.
            get { return "CameraId"; } //$NON-NLS-1$
        }

        /// <summary>
        /// Cheks a given object against a condition.
        /// </summary>
        public override bool Check(MediaAnalyzerCameraTableRecord o)
        {
            return m_Filter.Check(o);
        }

        /// <summary>
        /// Gets a part of a query by a filter condition.
        /// </summary>
        public override string GetQueryCondition()
        {
            // An empty id list gives "(CameraId IN (  ))", and SQLite matches no row for that,
            // just as Check returns false for every record.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "({0} IN ( {1} ))", this.ColumnName, GetAllowedCodes()); //$NON-NLS-1$
        }

        /// <summary>
        /// Gets the allowed camera ids as a separated list.
        /// </summary>
        private string GetAllowedCodes()
        {
            var separator = ", ";
            // This cast throws InvalidCastException unless the wrapped filter is a
            // CameraRecordIdFilter. Check alone would work with any filter.
            var allowedCameraIds = ((CameraRecordIdFilter)m_Filter).GetCameraIds();
            // Ids are integers, so no quoting is needed. For example, {3, 7} gives "3, 7".
            return String.Join(separator, allowedCameraIds);
        }
        #endregion

    }
}
