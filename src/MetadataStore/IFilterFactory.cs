namespace MetadataStore
{
    /// <summary>
    /// Builds filters over objects of type T.
    /// </summary>
    public interface IFilterFactory<T>
    {
        /// <summary>
        /// Gets a filter that joins two filters by a logical operator.
        /// </summary>
        IFilter<T> CreateCompositeFilter(IFilter<T> firstFilter, IFilter<T> secondFilter, IOperator<T> @operator);
    }
}
