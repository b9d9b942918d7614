/*
 * Static finders for the Clase table. Each one builds a throwaway ClaseEntity only to reach the
 * inherited protected queries, then casts the untyped results into a typed list. All filter-based
 * overloads go through CommonFindBy, which chooses between an spName path and a filter-plus-order
 * path.
 */
using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Order;
using Evvizo.Framework.Persistencia.Filters;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Framework.EntityDefinitions.Entitys
{
    [TableAttribute( "Clase", Cacheable = false)]
    public partial class ClaseEntity: Entity
    {
		#region consultores

        public static ClaseEntity FindById(int id)
        {
            ClaseEntity e = new ClaseEntity();
            return (ClaseEntity)e.ProtectedFindById(id);
        }

        public static List<ClaseEntity> FindBy(List<EntityFilter> filters)
        {
            return CommonFindBy(null, filters, null);
        }

        public static List<ClaseEntity> FindBy(List<EntityFilter> filters, List<FieldOrder> orderList)
        {
            return CommonFindBy(null, filters, orderList);
        }

        public static List<ClaseEntity> FindBy(String spName, List<EntityFilter> filters)
        {
            return CommonFindBy(spName, filters, null);
        }

        /// <summary>
        /// A non-null spName takes the named path, and orderList is not passed on there. Ordering
        /// therefore applies only when spName is null.
        /// </summary>
        private static List<ClaseEntity> CommonFindBy(String spName, List<EntityFilter> filters, List<FieldOrder> orderList)
        {
            ClaseEntity e = new ClaseEntity();
            List<object> list;

            if (spName != null) list = e.ProtectedFindBy(spName, filters);
            else list = e.ProtectedFindBy(filters, orderList);

            List<ClaseEntity> returnlist = new List<ClaseEntity>();
            // Each element is cast to ClaseEntity, so the base query has to yield only this type.
            // An empty result gives an empty list, not null.
            foreach (Object a in list) returnlist.Add((ClaseEntity)a);
            return returnlist;
        }

        public static List<ClaseEntity> FindAll()
        {
            // A null order list is handed straight to the base query, which then decides the row
            // order.
            return FindAll(null);
        }

        public static List<ClaseEntity> FindAll(List<FieldOrder> orderList)
        {
            ClaseEntity e = new ClaseEntity();
            List<Object> list = e.ProtectedFindAll(orderList);
            List<ClaseEntity> returnlist = new List<ClaseEntity>();
            foreach (Object a in list) returnlist.Add((ClaseEntity)a);
            return returnlist;
        }
		#endregion
    }


}
