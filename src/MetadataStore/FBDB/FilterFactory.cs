namespace MetadataStore.FBDB
{
    /// <summary>
    /// Creates composite store filters.
    /// </summary>
    public sealed class FilterFactory<T> : IFilterFactory<T>
    {
        /// <summary>
        /// One factory for each T.
        /// </summary>
        private static readonly FilterFactory<T> s_instance = new FilterFactory<T>();

        private FilterFactory()
        {
        }

        /// <summary>
        /// Gets the single instance of the filter factory.
        /// </summary>
        public static FilterFactory<T> GetInstance()
        {
            return s_instance;
        }

        /// <summary>
        /// Gets a filter that joins two store filters by a logical operator.
        /// </summary>
        public IFilter<T> CreateCompositeFilter(IFilter<T> firstFilter, IFilter<T> secondFilter, IOperator<T> @operator)
        {
            return new CompositeFilter<T>(firstFilter, secondFilter, @operator);
        }
    }
}
