using System;
using System.Globalization;

namespace MetadataStore.FBDB
{
    /// <summary>
    /// A logical operator given by its in-memory join and its SQL pattern.
    /// </summary>
    internal sealed class LogicalOperator<T> : IOperator<T>
    {
        private readonly Func<IFilter<T>, IFilter<T>, T, bool> m_Check;
        private readonly string m_QueryFormat;

        /// <summary>
        /// Initializes a new instance of the LogicalOperator class.
        /// </summary>
        /// <param name="check">Joins the two filters' results for an object.</param>
        /// <param name="queryFormat">Joins the two conditions, {0} and {1}.</param>
        internal LogicalOperator(Func<IFilter<T>, IFilter<T>, T, bool> check, string queryFormat)
        {
            m_Check = check;
            m_QueryFormat = queryFormat;
        }

        /// <summary>
        /// Joins the results of the two filters for a given object.
        /// </summary>
        public bool Check(IFilter<T> firstFilter, IFilter<T> secondFilter, T o)
        {
            return m_Check(firstFilter, secondFilter, o);
        }

        /// <summary>
        /// Joins the two filters' WHERE fragments into one.
        /// </summary>
        public string GetQueryCondition(string firstCondition, string secondCondition)
        {
            return String.Format(CultureInfo.InvariantCulture, m_QueryFormat, firstCondition, secondCondition);
        }
    }
}
