/*
 * Loads entities for a type by running a DbCommand, sorting the resulting rows in memory, and
 * building entity objects from them. For types whose single TableAttribute is marked Cacheable,
 * results go through an Enterprise Library cache. The cache key combines the type's full name and
 * the requested ordering. _cachedKeys remembers which key belongs to which type, so ResetKey can
 * evict all of a type's results. GetData opens and closes a transaction only when the caller has
 * not already opened one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using Evvizo.Framework.Persistencia.Order;
using Evvizo.Framework.Persistencia.Connection;
using Evvizo.Framework.Persistencia.Attribute;


namespace Evvizo.Framework.Persistencia
{
    public class DataLoader
    {
        /// <summary>
        /// Created on first access from CacheFactory's default configuration.
        /// </summary>
        private static CacheManager _cachedDataManager;

        /// <summary>
        /// Keys added to the cache, with the entity type each one holds.
        /// </summary>
        private static Dictionary<string, Type> _cachedKeys = new Dictionary<string, Type>();

        public static CacheManager CachedDataManager
        {
            get
            {
                if (_cachedDataManager == null)
                    _cachedDataManager = CacheFactory.GetCacheManager();

                return _cachedDataManager;
            }
        }

        /// <summary>
        /// Removes all entities from cache for given type. 
        /// If you want updated entities from cache (like in responseCreate), you
        /// have to first call this method.
        /// </summary>
        public static void ResetKey(Type aType)
        {
            // The keys are copied first, because removing from a Dictionary while enumerating it
            // throws. Matching is on the exact Type, so entries of subclasses stay.
            foreach (string key in new List<string>(_cachedKeys.Keys))
            {
                if (_cachedKeys[key] == aType)
                {
                    CachedDataManager.Remove(key);
                    _cachedKeys.Remove(key);
                }
            }
        }

        #region Private

        /// <summary>
        /// Produces the ORDER BY style text from database column names. For example, fields mapped
        /// to columns NAME ascending and ID descending give "NAME ASC,ID DESC". A null or empty
        /// list gives "".
        /// </summary>
        private static string BuildOrderString(List<FieldOrder> orderList, Type aType)
        {
            string order = "";

            if (orderList != null)
            {
                foreach (FieldOrder fo in orderList)
                {
                    order += EntityManager.GetBDName(fo.PropertyName, aType) + " " + (fo.Ascending ? "ASC" : "DESC") + ",";
                }
                // Strips the trailing comma left by the loop.
                if (order.Length > 0)
                    order = order.Substring(0, order.Length - 1);
            }

            return order;
        }

        /// <summary>
        /// The key depends only on type and ordering, not on the command text or its parameters. A
        /// type with no ordering gets a key ending in "_".
        /// </summary>
        private static string BuildKey(List<FieldOrder> orderList, Type aType)
        {
            return aType.FullName + "_" + BuildOrderString(orderList, aType);
        }

        #endregion

        public static List<Object> GetData(DbCommand aDbCommand, List<FieldOrder> orderList, TransactionHandler aTransaction, Type aType)
        {
            List<Object> result = null;
            string key = BuildKey(orderList, aType);
            bool resultReady = false;
            bool cacheable = IsCacheable(aType);

            if (cacheable)
            {
                // Assumes a hit; cleared below on a miss.
                resultReady = true;
                if (CachedDataManager.Contains(key))
                    result = (List<object>)CachedDataManager.GetData(key);
                else
                    resultReady = false;
            }

            if (!resultReady)
            {
                // Records whether the caller owns the transaction, so this method commits or rolls
                // back only what it began.
                bool tranOpenned = aTransaction.InTransaction;

                try
                {
                    if (!tranOpenned) aTransaction.BeginTransaction();
                    EntityManager.LogSQL(aDbCommand);
                    // Only the first table of the returned DataSet is used.
                    DataTable dataTable = Conn.CurrentDB.ExecuteDataSet(aDbCommand, aTransaction.CurrentTransaction).Tables[0];
                    if (!tranOpenned) aTransaction.CommitTransaction();
                    result = Populate(dataTable, orderList, aType);

                    // Caching happens only after a successful load. The key is also recorded in
                    // _cachedKeys so ResetKey can find it.
                    if (cacheable)
                    {
                        CachedDataManager.Add(key, result);
                        _cachedKeys[key] = aType;
                    }
                }
                catch (Exception e)
                {
                    // The exception is rethrown after rollback, so a failure never reaches the
                    // cache.
                    if (!tranOpenned) aTransaction.RollbackTransaction();
                    throw e;
                }
            }

            return result;
        }

        private static DataTable Sort(DataTable dt, List<FieldOrder> orderList, Type type)
        {
            if (orderList != null)
            {
                // The sort uses database column names, so the DataTable columns must carry those
                // names. ToTable returns a new table in sorted order.
                dt.DefaultView.Sort = BuildOrderString(orderList, type);
                dt = dt.DefaultView.ToTable();
            }
            return dt;
        }

        private static List<Object> Populate(DataTable aDataTable, List<FieldOrder> orderList, Type aType)
        {
            DataTable dt = Sort(aDataTable, orderList, aType);
            List<Object> retVal = new List<Object>();
            foreach (DataRow dr in dt.Rows)
            {
                // Each row becomes an entity of aType with an empty prefix.
                Entity temp = (Entity)EntityManager.CreateInstance("", dr, aType);
                // Marked unmodified so that freshly loaded entities are not treated as changed.
                temp.SetModified(false);
                retVal.Add(temp);
            }
            return retVal;
        }

        private static bool IsCacheable(Type type)
        {
            object[] ar = type.GetCustomAttributes(typeof(TableAttribute), true);
            // Requires exactly one TableAttribute, inherited ones included. Zero attributes, or
            // more than one, means not cacheable.
            if (ar.Length == 1)
                return ((TableAttribute)ar[0]).Cacheable;
            else return false;
        }
    }
}
