namespace MetadataStore
{
    /// <summary>
    /// Checks objects against a condition; contravariant, so a filter for a base class also serves
    /// derived types.
    /// </summary>
    public interface IFilter<in T>
    {
        /// <summary>
        /// Checks a given object against the condition.
        /// </summary>
        bool Check(T o);
    }
}
