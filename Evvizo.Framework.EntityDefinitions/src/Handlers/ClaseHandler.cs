using System.Collections.Generic;
using Evvizo.Framework.EntityDefinitions.Entitys;
using Evvizo.Framework.EntityDefinitions.Views;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;

namespace Evvizo.Framework.EntityDefinitions.Handlers
{
    /// <summary>
    /// Static lookups for classes; each result wraps the stored entity in a new ClaseView.
    /// </summary>
    public class ClaseHandler : AbstractHandler
    {
        /// <summary>
        /// Returns null, not an exception, when no class has this id.
        /// </summary>
        public static ClaseView FindById(int id)
        {
            ClaseEntity entity = ClaseEntity.FindById(id);
            if (entity == null) return null;

            return new ClaseView(entity);
        }
        
        
        public static List<ClaseView> FindBy(List<ViewFilter> filters)
        {
            // The cast picks the list overload over the single-order one when passing null.
            return FindBy(filters, (List<ViewFieldOrder>) null);
        }
        /// <summary>
        /// A null order is added as is, giving a one-item list holding null rather than a null
        /// list.
        /// </summary>
        public static List<ClaseView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            var orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindBy(filters, orderList);
        }
        /// <summary>
        /// An empty query result gives an empty list, never null.
        /// </summary>
        public static List<ClaseView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ClaseView> views = new List<ClaseView>();
            var list = ClaseEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (var entity in list) views.Add(new ClaseView(entity));
            
            return views;
        }
        
        
        public static List <ClaseView> FindAll() 
        {
            return FindAll((List<ViewFieldOrder>)null);

        }
        public static List <ClaseView> FindAll(ViewFieldOrder anOrder) 
        {
            var orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindAll(orderList);
        }
        public static List <ClaseView> FindAll(List<ViewFieldOrder> orderList) 
        {
            List<ClaseView> views = new List<ClaseView>();
            // Orders are mapped to entity field orders before the query, so the sorting is done by
            // ClaseEntity.FindAll.
            var list = ClaseEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (var entity in list) views.Add(new ClaseView(entity));
            
            return views;
        }
        
    }
}
