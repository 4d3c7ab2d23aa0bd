namespace MetadataStore.FBDB
{
    /// <summary>
    /// Creates the logical operators that join store filters.
    /// </summary>
    public sealed class OperatorFactory<T>
    {
        /// <summary>
        /// One factory for each T.
        /// </summary>
        private static readonly OperatorFactory<T> s_instance = new OperatorFactory<T>();

        private OperatorFactory()
        {
        }

        /// <summary>
        /// Gets the single instance of the operator factory.
        /// </summary>
        public static OperatorFactory<T> GetInstance()
        {
            return s_instance;
        }

        /// <summary>
        /// Gets an operator that matches when both filters match.
        /// </summary>
        public IOperator<T> CreateAndOperator()
        {
            return new LogicalOperator<T>((first, second, o) => first.Check(o) && second.Check(o), "(({0}) AND ({1}))"); //$NON-NLS-1$
        }

        /// <summary>
        /// Gets an operator that matches when either filter matches.
        /// </summary>
        public IOperator<T> CreateOrOperator()
        {
            return new LogicalOperator<T>((first, second, o) => first.Check(o) || second.Check(o), "(({0}) OR ({1}))"); //$NON-NLS-1$
        }

        /// <summary>
        /// Gets an operator that matches when exactly one filter matches. SQLite has no XOR, so
        /// the two conditions' truth values are compared.
        /// </summary>
        public IOperator<T> CreateXorOperator()
        {
            return new LogicalOperator<T>((first, second, o) => first.Check(o) != second.Check(o), "(({0}) <> ({1}))"); //$NON-NLS-1$
        }
    }
}
