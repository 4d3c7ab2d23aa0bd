namespace MetadataStore
{
    /// <summary>
    /// A logical operator that joins two filters, in memory and in SQL.
    /// </summary>
    public interface IOperator<T>
    {
        /// <summary>
        /// Joins the results of the two filters for a given object.
        /// </summary>
        bool Check(IFilter<T> firstFilter, IFilter<T> secondFilter, T o);

        /// <summary>
        /// Joins the two filters' WHERE fragments into one.
        /// </summary>
        string GetQueryCondition(string firstCondition, string secondCondition);
    }
}
