using System;
using System.Collections.Generic;

using MetadataStore;
using MetadataStore.FBDB;
using CameraRecordFilters;
using CameraRecordFilterAdapters;


namespace MediaAnalyzerCore.CustomCameraStoreFilter
{
    /// <summary>
    /// Class describes a filter class.
    /// </summary>
    public sealed class FilterFactoryForFBDB : IFilterFactory<MediaAnalyzerCameraTableRecord>
    {

        /// <summary>
        /// Gets an single instance of the camera table filter factory class.
        /// </summary>
        public static IFilterFactory<MediaAnalyzerCameraTableRecord> Instance
        {
            // The factory is created on first access and the same instance is returned for every
            // later call.
            get { return _lazyInstance.Value; }
        }

        /// <summary>
        /// Lazy&lt;T&gt; with default settings is thread-safe, so concurrent first calls still
        /// build only one factory.
        /// </summary>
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
        /// <param name="operator">A logical operator.</param>
        /// <returns>A filter.</returns>
        public IFilter<MediaAnalyzerCameraTableRecord> CreateCompositeFilter(IFilter<MediaAnalyzerCameraTableRecord> firstFilter, IFilter<MediaAnalyzerCameraTableRecord> secondFilter, IOperator<MediaAnalyzerCameraTableRecord> @operator)
        {
            // Composition is handed to the generic factory, so camera filters combine the same way
            // as any other filter of this record type.
            return FilterFactory<MediaAnalyzerCameraTableRecord>.GetInstance().CreateCompositeFilter(firstFilter, secondFilter, @operator);
        }


        /// <summary>
        /// Create Camera Filter
        /// </summary>
        /// <param name="cameraIds">The allowed camera ids.</param>
        /// <returns>A filter.</returns>
        public static IFilter<MediaAnalyzerCameraTableRecord> CreateCameraFilter(ICollection<int> cameraIds)
        {
            // The adapter supplies the SQL fragment, and the inner filter does the in-memory
            // check. The collection is kept by reference, so later changes to it affect both.
            return new CameraRecordFilterAdapter(new CameraRecordIdFilter(cameraIds));
        }
        
    }
}
