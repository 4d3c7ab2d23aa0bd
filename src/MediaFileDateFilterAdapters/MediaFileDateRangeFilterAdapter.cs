using System;

namespace MediaFileDateFilterAdapters
{
    using MetadataStore;
    using MetadataStore.FBDB;
    using MediaAnalyzerCore;
    using MetadataFiltering;

    /// <summary>
    /// Turns a date range filter into a string comparison on FileCreationDateTime.
    /// </summary>
    internal sealed class MediaFileDateRangeFilterAdapter : Filter<MediaFile>
    {
        private readonly IDateRangeFilter<MediaFile> m_Filter;
        /// <summary>
        /// Initializes a new instance of the MediaFileDateRangeFilterAdapter class.
        /// </summary>
        /// <param name="filter">The wrapped date range filter.</param>
        internal MediaFileDateRangeFilterAdapter(IDateRangeFilter<MediaFile> filter)
        {
            
            m_Filter = filter;
        }

        #region Overrides of Filter<MediaFile>

        
        /// <summary>
        /// Gets a column name for the filter.
        /// </summary>
        public override string ColumnName
        {
            // Must match the creation time column, because it is used without quoting.
            get { return "FileCreationDateTime"; } //$NON-NLS-1$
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
            // Whole days on both ends, as in Check: the start is truncated to midnight and the end
            // runs to the last millisecond of its day. K adds the offset only for Local or Utc
            // kinds, which affects how the text compares.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "({0} >= '{1}' AND {0} <= '{2}')", this.ColumnName, m_Filter.AllowedStartDate.Date.ToString("yyyy-MM-ddTHH:mm:ss.fffK", System.Globalization.CultureInfo.InvariantCulture), m_Filter.AllowedEndDate.Date.AddTicks(TimeSpan.TicksPerDay - 1).ToString("yyyy-MM-ddTHH:mm:ss.fffK", System.Globalization.CultureInfo.InvariantCulture)) + " COLLATE NOCASE"; //$NON-NLS-1$
        }
        #endregion

    }
}
