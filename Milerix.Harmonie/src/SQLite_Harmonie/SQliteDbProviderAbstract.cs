/*
 * Runs the sync's SQL through sqlite-net for writes and through raw SQLitePCL calls for reads;
 * subclasses supply how the connection is made and opened. BeginTransaction, ExecuteNonQuery and
 * ExecuteSelect call OpenDBInternal first, and CloseDB drops the connection. All writes funnel
 * into ExecuteNonQuery, which turns any exception into -1 plus LastException, and the bool
 * wrappers test for a non-negative count. ExecuteSelect prepares, binds and steps the statement
 * itself, converting each cell to the type requested for its column name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Milerix.Harmonie;
using Milerix.Harmonie.Interfaces;
using SQLite;
using SQLitePCL;

namespace SQLite_Harmonie
{
    /// <summary>
    /// Exécute les requêtes de la synchro (valeurs en paramètres "?") sur une connexion ouverte à la première requête.
    /// Les écritures rendent false ou 0 en cas d'erreur et gardent l'exception dans LastException ;
    /// les lectures la laissent passer.
    /// </summary>
    internal abstract class SQliteDbProviderAbstract : IDataProvider
    {
        protected SQLiteConnection DbConn { get; set; }

        /// <summary>
        /// Only ExecuteNonQuery failures set this and nothing clears it, so it can still hold an
        /// older error after later successes.
        /// </summary>
        public Exception LastException { get; private set; }

        public bool InsertOrReplaceAvailable => true;

        public bool UpsertAvailable => true;

        public abstract bool ConnectToDB(string connectionString, bool storeDateTimeAsTicks);

        public abstract bool OpenDB();

        protected abstract bool OpenDBInternal();

        /// <summary>
        /// A second call does nothing, since DbConn is already null.
        /// </summary>
        public void CloseDB()
        {
            DbConn?.Close();
            DbConn = null;
        }

        public void BeginTransaction()
        {
            OpenDBInternal();
            DbConn.BeginTransaction();
        }

        /// <summary>
        /// Commit uses DbConn directly, so the connection must already have been opened, as
        /// BeginTransaction does.
        /// </summary>
        public void Commit() => DbConn.Commit();

        /// <summary>
        /// Returns sqlite-net's affected row count, or -1 on any exception, including one raised
        /// while opening; the query text is logged with the error.
        /// </summary>
        public int ExecuteNonQuery(string query, params object[] values)
        {
            try
            {
                OpenDBInternal();
                return DbConn.Execute(query, values);
            }
            catch (Exception e)
            {
                LastException = e;
                LogManager.Logger.Error(e, query);
                return -1;
            }
        }

        /// <summary>
        /// Any count of zero or more counts as success, so a statement touching no row still
        /// returns true.
        /// </summary>
        public bool Insert(string queryInsert, IEnumerable<object> enumerable) => ExecuteNonQuery(queryInsert, enumerable.ToArray()) >= 0;

        public bool InsertOrReplace(string queryInsertorReplace, IEnumerable<object> enumerable) => Insert(queryInsertorReplace, enumerable);

        public bool Upsert(string queryUpsert, IEnumerable<object> enumerable) => Insert(queryUpsert, enumerable);

        /// <summary>
        /// SET values are bound before WHERE values, so the query's ? placeholders must follow that
        /// order: set {a, b} and where {id} bind as ?1=a, ?2=b, ?3=id.
        /// </summary>
        public bool Update(string queryUpdate, IEnumerable<object> set, IEnumerable<object> where) => Insert(queryUpdate, set.Concat(where));

        public int Delete(string queryDelete, IEnumerable<object> where) => ExecuteNonQuery(queryDelete, where.ToArray());

        /// <summary>
        /// Returns null when there is no row, no column, or a SQL NULL; read errors propagate from
        /// ExecuteSelect.
        /// </summary>
        public object ExecuteScalar(string query, params object[] values) =>
            ExecuteSelect(query, values).FirstOrDefault()?.ColumnList.FirstOrDefault()?.Value;

        public List<SimpleResultObj> ExecuteSelect(string select, params object[] values) => ExecuteSelect(select, null, values);

        /// <summary>
        /// Les colonnes du résultat prennent le type de la colonne de même nom dans simpleColumn
        /// </summary>
        public List<SimpleResultObj> ExecuteSelect(string querySelect, SimpleColumn[] simpleColumn, params object[] values)
        {
            // Unlike writes, errors here are thrown to the caller, not stored in LastException.
            OpenDBInternal();
            var rows = new List<SimpleResultObj>();
            Check(raw.sqlite3_prepare_v2(DbConn.Handle, querySelect, out sqlite3_stmt stmt));
            using (stmt)
            {
                // SQLite parameter indexes start at 1, hence i + 1.
                for (int i = 0; i < values.Length; i++)
                    Check(Bind(stmt, i + 1, values[i]));
                int rc;
                while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                {
                    var row = new SimpleResultObj();
                    for (int c = 0; c < raw.sqlite3_column_count(stmt); c++)
                    {
                        string name = raw.sqlite3_column_name(stmt, c).utf8_to_string();
                        // The type is matched by case-insensitive name; with no match or a null
                        // simpleColumn it stays null and the value keeps its storage type.
                        var type = simpleColumn?.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase))?.ColumnType;
                        row.ColumnList.Add(new SimpleColumn(name, type) { Value = Read(stmt, c, type) });
                    }
                    rows.Add(row);
                }
                // SQLITE_DONE is the normal end; any other step code is thrown through Check with
                // SQLite's message.
                if (rc != raw.SQLITE_DONE)
                    Check(rc);
            }
            return rows;
        }

        /// <summary>
        /// Any code other than SQLITE_OK throws InvalidOperationException carrying the connection's
        /// last error message.
        /// </summary>
        private void Check(int rc)
        {
            if (rc != raw.SQLITE_OK)
                throw new InvalidOperationException(raw.sqlite3_errmsg(DbConn.Handle).utf8_to_string());
        }

        /// <summary>
        /// Strings, dates and Guids are bound as text and floating or decimal values as double;
        /// everything else goes through Convert.ToInt64, so true binds as 1.
        /// </summary>
        private int Bind(sqlite3_stmt stmt, int index, object value)
        {
            switch (value)
            {
                case null: return raw.sqlite3_bind_null(stmt, index);
                case string text: return raw.sqlite3_bind_text(stmt, index, text);
                // Dates use the connection's DateTimeStringFormat; Read parses such text back with
                // DateTime.Parse.
                case DateTime date: return raw.sqlite3_bind_text(stmt, index, date.ToString(DbConn.DateTimeStringFormat, CultureInfo.InvariantCulture));
                case Guid guid: return raw.sqlite3_bind_text(stmt, index, guid.ToString());
                case double _: case float _: case decimal _: return raw.sqlite3_bind_double(stmt, index, Convert.ToDouble(value));
                default: return raw.sqlite3_bind_int64(stmt, index, Convert.ToInt64(value));
            }
        }

        private static object Read(sqlite3_stmt stmt, int c, Type type)
        {
            object value;
            switch (raw.sqlite3_column_type(stmt, c))
            {
                case raw.SQLITE_NULL: return null;
                case raw.SQLITE_INTEGER: value = raw.sqlite3_column_int64(stmt, c); break;
                case raw.SQLITE_FLOAT: value = raw.sqlite3_column_double(stmt, c); break;
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(stmt, c).ToArray();
                default: value = raw.sqlite3_column_text(stmt, c).utf8_to_string(); break;
            }
            // With no requested type, or a value already of that type, the value is returned as
            // read.
            if (type == null || type.IsInstanceOfType(value))
                return value;
            // Integer cells are read as ticks: 630822816000000000 becomes 2000-01-01 00:00.
            if (type == typeof(DateTime))
                return value is string text ? DateTime.Parse(text, CultureInfo.InvariantCulture) : new DateTime((long)value);
            // Other mismatches use Convert.ChangeType with invariant culture: stored 1 for a bool
            // column gives true, text "1.5" for a double gives 1.5.
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
