/*
 * Marks a class with an SQL statement string, kept in SQLCreate exactly as given; nothing here
 * runs or checks that statement.
 */
using System;

namespace SQLite
{
    /// <summary>
    /// Allow a custom constructor for the create table
    /// </summary>
	[AttributeUsage (AttributeTargets.Class)]
	public class CustomCreateTableAttribute : Attribute
	{
        public CustomCreateTableAttribute(string query)
        {
            SQLCreate = query;
        }
        /// <summary>
        /// Create table from an SQL query
        /// </summary>
        public string SQLCreate { get; set; }
	}
}
