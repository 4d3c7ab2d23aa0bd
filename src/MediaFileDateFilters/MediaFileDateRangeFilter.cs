/*
 * Accepts media files whose creation date falls within an inclusive range of whole days.
 * MediaFileDateRangeFilterAdapter reads the same two properties to build its matching query range.
 */
using System;

namespace MediaFileDateFilters
{
    using MetadataStore;
    using MediaAnalyzerCore;
    using MetadataFiltering;

    internal sealed class MediaFileDateRangeFilter : IDateRangeFilter<MediaFile>, IFilter<MediaFile>
    {

        /// <summary>
        /// Get and Set AllowedStartDate property Values
        /// </summary>
        public DateTime AllowedStartDate { get; set; }

        
        /// <summary>
        /// Get and Set AllowedEndDate property Values
        /// </summary>
        public DateTime AllowedEndDate { get; set; }

        public MediaFileDateRangeFilter(DateTime allowedStartDate, DateTime allowedEndDate)
        {

            this.AllowedStartDate = allowedStartDate;
            this.AllowedEndDate = allowedEndDate;
        }


        /// <summary>
        /// Check MediaFile
        /// </summary>
        bool IFilter<MediaFile>.Check(MediaFile o)
        {
            if (o == null)
            {
                throw new ArgumentNullException("o"); //$NON-NLS-1$
            }

            // Only the date parts are compared, so times are ignored. With start and end on the
            // same day, a file created at 23:59 that day passes. If the start day is after the end
            // day, no file passes.
            return (o.FileCreationDateTime.Date >= AllowedStartDate.Date &&
                    o.FileCreationDateTime.Date <= AllowedEndDate.Date);
        }
    }
}
