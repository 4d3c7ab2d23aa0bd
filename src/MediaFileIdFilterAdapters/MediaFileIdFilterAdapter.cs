using System;

namespace MediaFileIdFilterAdapters
{
    using MetadataStore;
    using MetadataStore.FBDB;
    using MediaAnalyzerCore;
    using MediaFileIdFilters;

    /// <summary>
    /// Wraps a file id filter to produce a FileId IN (...) fragment.
    /// </summary>
    internal sealed class MediaFileIdFilterAdapter : Filter<MediaFile>
    {
        private readonly IFilter<MediaFile> m_Filter;
        /// <summary>
        /// Initializes a new instance of the MediaFileIdFilterAdapter class.
        /// </summary>
        /// <param name="filter">The wrapped filter.</param>
        internal MediaFileIdFilterAdapter(IFilter<MediaFile> filter)
        {
            m_Filter = filter;
        }

        #region Overrides of Filter<MediaFile>

        /// <summary>
        /// Gets a column name for the filter.
        /// </summary>
        public override string ColumnName
        {
            // Must match the file id column, because it is used directly in the SQL.
            get { return "FileId"; } //$NON-NLS-1$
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
            // An empty id list matches no rows, which agrees with Check.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "({0} IN ( {1} ))", this.ColumnName, GetAllowedCodes()); //$NON-NLS-1$
        }

        /// <summary>
        /// Gets the allowed file ids as a separated list.
        /// </summary>
        private string GetAllowedCodes()
        {
            var separator = ", ";
            // Throws unless the wrapped filter is a MediaFileIdFilter.
            var allowedFileIds = ((MediaFileIdFilter)m_Filter).GetFileIds();
            // For example, {10, 42} gives "10, 42". Numbers are written with the invariant format
            // and no quotes.
            return String.Join<long>(separator, allowedFileIds);
        }
        #endregion

    }
}
