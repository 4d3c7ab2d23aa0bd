namespace MetadataStore.FBDB
{
    /// <summary>
    /// Joins two filters by a logical operator. Both parts must be store filters for the condition
    /// to be written as SQL; a composite is one too, so composites nest.
    /// </summary>
    internal sealed class CompositeFilter<T> : Filter<T>
    {
        private readonly IFilter<T> m_FirstFilter;
        private readonly IFilter<T> m_SecondFilter;
        private readonly IOperator<T> m_Operator;

        /// <summary>
        /// Initializes a new instance of the CompositeFilter class.
        /// </summary>
        internal CompositeFilter(IFilter<T> firstFilter, IFilter<T> secondFilter, IOperator<T> @operator)
        {
            m_FirstFilter = firstFilter;
            m_SecondFilter = secondFilter;
            m_Operator = @operator;
        }

        /// <summary>
        /// A composite spans the columns of both parts, so it has no single column name.
        /// </summary>
        public override string ColumnName
        {
            get { return null; }
        }

        /// <summary>
        /// Checks a given object against both parts, joined by the operator.
        /// </summary>
        public override bool Check(T o)
        {
            return m_Operator.Check(m_FirstFilter, m_SecondFilter, o);
        }

        /// <summary>
        /// Gets both parts' conditions, joined by the operator.
        /// </summary>
        public override string GetQueryCondition()
        {
            return m_Operator.GetQueryCondition(((Filter<T>)m_FirstFilter).GetQueryCondition(), ((Filter<T>)m_SecondFilter).GetQueryCondition());
        }
    }
}
