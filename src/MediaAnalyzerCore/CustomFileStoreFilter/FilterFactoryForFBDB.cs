using System;
using System.Collections.Generic;

using MetadataStore;
using MetadataStore.FBDB;
using MediaFileDateFilters;
using MediaFileDateFilterAdapters;
using MediaFileCameraFilters;
using MediaFileCameraFilterAdapters;
using FilterMetrics;
using MediaFilterQueries;
using MediaFileIdFilters;
using MediaFileIdFilterAdapters;


namespace MediaAnalyzerCore.CustomFileStoreFilter
{
    /// <summary>
    /// Class describes a filter class.
    /// </summary>
    public sealed class FilterFactoryForFBDB : IFilterFactory<MediaFile>
    {
        /**************************************************************************
        * Publics
        **************************************************************************/

        /// <summary>
        /// Gets an single instance of the file table filter factory class.
        /// </summary>
        public static IFilterFactory<MediaFile> Instance
        {
            // The same factory instance is returned to every caller.
            get { return _lazyInstance.Value; }
        }


        /**************************************************************************
        * Privates
        **************************************************************************/
        private static readonly Lazy<FilterFactoryForFBDB> _lazyInstance = new Lazy<FilterFactoryForFBDB>(() => new FilterFactoryForFBDB());
        /// <summary>
        /// Initializes a new instance of the FilterFactoryForFBDB class.
        /// </summary>
        private FilterFactoryForFBDB()
        {


        }
        /// <summary>
        /// Gets a composite filter.
        /// </summary>
        /// <param name="firstFilter">A filter.</param>
        /// <param name="secondFilter">A filter.</param>
        /// <param name="objOperator">A logical operator.</param>
        /// <returns>A filter.</returns>
        public IFilter<MediaFile> CreateCompositeFilter(IFilter<MediaFile> firstFilter, IFilter<MediaFile> secondFilter, IOperator<MediaFile> objOperator)
        {
            // Composite building is handed to the generic MediaFile factory.
            return FilterFactory<MediaFile>.GetInstance().CreateCompositeFilter(firstFilter, secondFilter, objOperator);
        }


        /// <summary>
        /// Create Date Filter
        /// </summary>
        /// <param name="allowedStartDate">The first allowed date.</param>
        /// <param name="allowedEndDate">The last allowed date.</param>
        /// <returns>A filter.</returns>
        public static IFilter<MediaFile> CreateDateFilter(DateTime allowedStartDate,
                                                    DateTime allowedEndDate)
        {

            // The date filter is wrapped so that its range can also be written as SQL.
            return new MediaFileDateRangeFilterAdapter(new MediaFileDateRangeFilter(allowedStartDate, allowedEndDate));
        }

        /// <summary>
        /// Create Camera Filter
        /// </summary>
        /// <param name="allowedCameraIds">The allowed camera ids.</param>
        /// <returns>A filter.</returns>
        public static IFilter<MediaFile> CreateCameraFilter(ICollection<int> allowedCameraIds)
        {
            // The id collection is shared by reference with the filter that is returned.
            return new MediaFileCameraIdFilterAdapter(new MediaFileCameraIdFilter(allowedCameraIds));
        }



        /// <summary>
        /// Create Media Type Filter
        /// </summary>
        /// <param name="allowedMediaType">The allowed media type.</param>
        /// <returns>A filter.</returns>
        public static IFilter<MediaFile>  CreateMediaTypeFilter(MediaType allowedMediaType)
        {
            // MediaFileFilterAdapter decides how the media type appears in the SQL. Here the type
            // only sets the in-memory check.
            return new MediaFileFilterAdapter(new MediaTypeFilter(allowedMediaType));
        }

        /// <summary>
        /// Create File Id Filter
        /// </summary>
        /// <param name="fileIds">The allowed file ids.</param>
        /// <returns>A filter.</returns>
        public static IFilter<MediaFile> CreateFileFilter(ICollection<long> fileIds)
        {
            // File ids are long, which matches MediaFile.FileId.
            return new MediaFileIdFilterAdapter(new MediaFileIdFilter(fileIds));
        }
    }
}
