using MetadataStore.FBDB;

namespace MediaAnalyzerCore.CustomFileStoreFilter
{
    using MetadataStore;

    /// <summary>
    /// Defines operators for filter composition.
    /// </summary>
    public static class FilterExtensions
    {
        /// <summary>
        /// The shared factory is resolved once, when the class is first used, and reused by every
        /// operator method.
        /// </summary>
        private static readonly FilterFactory<MediaFile> s_filterFactory = FilterFactory<MediaFile>.GetInstance();
        /// <summary>
        /// The operator factory is cached the same way, and each call asks it for a new operator.
        /// </summary>
        private static readonly OperatorFactory<MediaFile> s_operatorFactory = OperatorFactory<MediaFile>.GetInstance();

        /// <summary>
        /// Returns a composite filter which matches objects logically by the AND operator.
        /// </summary>
        /// <param name="firstFilter">A filter.</param>
        /// <param name="secondFilter">A filter.</param>
        /// <returns>A composite filter.</returns>
        public static IFilter<MediaFile> AndWith(this IFilter<MediaFile> firstFilter, IFilter<MediaFile> secondFilter)
        {
            // Nesting works because the result is itself a filter: a.AndWith(b).OrWith(c) means (a
            // AND b) OR c.
            return s_filterFactory.CreateCompositeFilter(firstFilter, secondFilter, s_operatorFactory.CreateAndOperator());
        }


        /// <summary>
        /// Returns a composite filter which matches objects logically by the OR operator.
        /// </summary>
        /// <param name="firstFilter">A filter.</param>
        /// <param name="secondFilter">A filter.</param>
        /// <returns>A composite filter.</returns>
        public static IFilter<MediaFile> OrWith(this IFilter<MediaFile> firstFilter, IFilter<MediaFile> secondFilter)
        {
            // Matches when either filter matches. Combining follows the order of the calls.
            return s_filterFactory.CreateCompositeFilter(firstFilter, secondFilter, s_operatorFactory.CreateOrOperator());
        }


        /// <summary>
        /// Returns a composite filter which matches objects logically by the XOR operator.
        /// </summary>
        /// <param name="firstFilter">A filter.</param>
        /// <param name="secondFilter">A filter.</param>
        /// <returns>A composite filter.</returns>
        public static IFilter<MediaFile> XorWith(this IFilter<MediaFile> firstFilter, IFilter<MediaFile> secondFilter)
        {
            // Matches when exactly one of the two filters matches.
            return s_filterFactory.CreateCompositeFilter(firstFilter, secondFilter, s_operatorFactory.CreateXorOperator());
        }


        
    }
}
