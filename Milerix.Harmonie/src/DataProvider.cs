/*
 * Declares the row-write strategies and the database contracts: a factory that returns an
 * IDataProvider for a DbFlavour, and a provider interface covering connection, selects, row
 * writes, raw commands and transactions.
 */
using System;
using System.Collections.Generic;


namespace Milerix.Harmonie
{
    public enum WriteAlgo
    {
        InsertOrReplace,
        UpdateThenInsert,
        Upsert
    }
}

namespace Milerix.Harmonie.Interfaces
{
    interface IDataProviderFactory
    {
        IDataProvider GetDataProvider(DbFlavour dbflavour);
    }
    interface IDataProvider
    {
        bool ConnectToDB(string connectionString, bool storeDateTimeAsTicks);
        bool OpenDB();
        void CloseDB();

        List<SimpleResultObj> ExecuteSelect(string querySelect, SimpleColumn[] simpleColumn, params object[] values);

        List<SimpleResultObj> ExecuteSelect(string select, params object[] values);

        /// <summary>
        /// InsertOrReplace and Upsert each pair with an availability property, so a caller can
        /// check support before calling them.
        /// </summary>
        bool InsertOrReplace(string queryInsertorReplace, IEnumerable<object> enumerable);
        bool InsertOrReplaceAvailable { get; }
        bool Upsert(string queryUpsert, IEnumerable<object> enumerable);
        bool UpsertAvailable { get; }
        bool Insert(string queryInsert, IEnumerable<object> enumerable);
        bool Update(string queryUpdate, IEnumerable<object> set, IEnumerable<object> where);
        /// <summary>
        /// Delete returns a count, while the other row writes return bool.
        /// </summary>
        int Delete(string queryDelete, IEnumerable<object> where);

        int ExecuteNonQuery(string query, params object[] values);
        object ExecuteScalar(string query, params object[] values);

        void BeginTransaction();
        void Commit();
        Exception LastException { get; }
    }
}
