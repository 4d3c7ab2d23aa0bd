using System;

namespace MetadataStore.FBDB
{
    /// <summary>
    /// Names the store column that a property is kept in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ColumnNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the ColumnNameAttribute class.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        public ColumnNameAttribute(string columnName)
        {
            ColumnName = columnName;
        }

        /// <summary>
        /// Gets the column name.
        /// </summary>
        public string ColumnName { get; private set; }
    }
}
