namespace MetadataStore.FBDB
{
    /// <summary>
    /// A filter that can also be written as a fragment of an SQLite WHERE clause.
    /// </summary>
    public abstract class Filter<T> : IFilter<T>
    {
        /// <summary>
        /// Gets the column name that the filter's condition is on.
        /// </summary>
        public abstract string ColumnName { get; }

        /// <summary>
        /// Checks a given object against the condition.
        /// </summary>
        public abstract bool Check(T o);

        /// <summary>
        /// Gets the condition as a fragment of a WHERE clause.
        /// </summary>
        public abstract string GetQueryCondition();
    }
}
