using System;
using System.Collections.Generic;
using System.Globalization;

namespace Milerix.Harmonie
{
    /// <summary>
    /// Une colonne : son nom, le type .NET attendu (null : tel que lu) et, dans un résultat, sa valeur
    /// </summary>
    public class SimpleColumn
    {
        public SimpleColumn(string name, Type columnType)
        {
            Name = name;
            ColumnType = columnType;
        }

        public SimpleColumn(string name) : this(name, null) { }

        public string Name { get; }
        public Type ColumnType { get; }
        public object Value { get; set; }

        /// <summary>
        /// La valeur comme la synchro l'écrit : vide pour null, dates aaaaMMjjTHHmmss, nombres à l'anglaise, texte protégé
        /// </summary>
        public string ToHRTString()
        {
            switch (Value)
            {
                case null: return string.Empty;
                case DateTime date: return date.ToHRTString();
                case string text: return text.Protect();
                default: return Convert.ToString(Value, CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// Une ligne de résultat
    /// </summary>
    public class SimpleResultObj
    {
        public List<SimpleColumn> ColumnList { get; } = new List<SimpleColumn>();
    }
}
