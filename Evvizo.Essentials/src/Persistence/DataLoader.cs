using System;
using System.Data.Common;

using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using Evvizo.Essentials.Persistence.Connection;
using Evvizo.Essentials.Persistence.Order;
using System.Data;
using System.Reflection;
using Evvizo.Essentials.Persistence.Attribute;

namespace Evvizo.Essentials.Persistence
{
    public class DataLoader
    {

        private static CacheManager _cachedDataManager;

        private static readonly Dictionary<Type, List<String>> _cachedKeys = new Dictionary<Type, List<String>>();


        /// <summary>
        /// Created lazily on first use and then shared by every caller.
        /// </summary>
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
        /// Removes the entry keyed by the bare type name and every list of the type stored
        /// under a longer key, ordered or not.
        /// </summary>
        public static void ResetKey(Type aType)
        {
            String key = aType.FullName;
            CachedDataManager.Remove(key);
            lock (_cachedKeys)
            {
                List<String> keys;
                if (_cachedKeys.TryGetValue(aType, out keys))
                {
                    foreach (String cachedKey in keys)
                        CachedDataManager.Remove(cachedKey);
                    keys.Clear();
                }
            }
        }

        private static void RegisterKey(Type aType, String key)
        {
            lock (_cachedKeys)
            {
                List<String> keys;
                if (!_cachedKeys.TryGetValue(aType, out keys))
                {
                    keys = new List<String>();
                    _cachedKeys[aType] = keys;
                }
                if (!keys.Contains(key))
                    keys.Add(key);
            }
        }


        /// <summary>
        /// Produces a sort clause such as "COL_A ASC,COL_B DESC", with the trailing comma removed.
        /// A null or empty list gives an empty string.
        /// </summary>
        private static String BuildOrderString(List<FieldOrder> orderList,Type aType)
        {
            String orderKey = "";
            if (orderList != null)
            {
                foreach (FieldOrder fieldOrder in orderList)
                    orderKey += EntityManager.GetBDName(fieldOrder.PropertyName,aType) + " " + (fieldOrder.Ascending ? "ASC" : "DESC") + ",";
                if (orderKey.Length > 0)
                    orderKey = orderKey.Substring(0, orderKey.Length - 1);
            }
            return orderKey;
        }

        /// <summary>
        /// The key includes the order, so each sort of a type is cached separately, e.g.
        /// "Ns.Type_COL_A ASC".
        /// </summary>
        private static String BuildKey(List<FieldOrder> orderList, Type aType)
        {
            return aType.FullName + "_" + BuildOrderString(orderList, aType);
        }

        /// <summary>
        /// Cacheable types are served from the cache when present; otherwise the query runs and the
        /// result is stored. A transaction is opened and closed here only when the caller has none
        /// open.
        /// </summary>
        public static List<object> GetData(DbCommand aDbCommand,List<FieldOrder> orderList, TransactionHandler aTransaction,Type aType)
        {
            Boolean InternalTransaction ;
            List<object> dataList = null;
            String key = BuildKey(orderList, aType);
            Boolean usingCache = false;
            Boolean cacheable = IsCacheable(aType);

            if (cacheable) {
                usingCache = true;
                if (CachedDataManager.Contains(key))
                    dataList = (List<object>)CachedDataManager.GetData(key);
                else
                    usingCache = false;
            }
            if (!usingCache) {
                InternalTransaction = aTransaction.InTransaction;
                try{
                    if (!InternalTransaction) aTransaction.BeginTransaction() ;

                    EntityManager.LogSQL(aDbCommand);
                    DataTable dataTable = Conn.CurrentDB.ExecuteDataSet(aDbCommand, aTransaction.CurrentTransaction).Tables[0];

                    // Committed before objects are built, so a failure while populating still
                    // reaches the rollback path.
                    if (!InternalTransaction) aTransaction.CommitTransaction();
                    
                    dataList = Populate(dataTable, orderList, aType);

                    if (cacheable)
                    {
                        CachedDataManager.Add(key, dataList);
                        RegisterKey(aType, key);
                    }

                }catch (Exception e){
                    if (!InternalTransaction)aTransaction.RollbackTransaction();
                    // Rethrowing this way resets the stack trace of the original exception.
                    throw e;
                }
            }
            return dataList;
        }

        private static DataTable Sort(DataTable dt,List<FieldOrder> orderList, Type type){
            if (orderList != null)
            {
                // Sorting happens in memory on column names, so the order applies even if the
                // command has no ORDER BY.
                dt.DefaultView.Sort = BuildOrderString(orderList, type);
                dt = dt.DefaultView.ToTable();
            }
            return dt;
        }


        private static List<object> Populate(DataTable aDataTable,List<FieldOrder> orderList, Type aType)
        {
            DataTable dt = Sort(aDataTable, orderList,aType);
            List<object> entityList = new List<object>();
            
            foreach (DataRow dr in dt.Rows)
            {
                object instance = EntityManager.CreateInstance("", dr, aType);
                ((Entity)instance).SetModified(false);
                entityList.Add(instance);
            }
            return entityList;
        }



        private static Boolean IsCacheable(Type type)
        {
            object[] results = type.GetCustomAttributes(typeof(TableAttribute), true);
            // Anything other than exactly one TableAttribute, counting inherited ones, means not
            // cacheable.
            if (results.Length == 1)
                return ((TableAttribute)results[0]).Cacheable;
            return false;
        }

    }
}
