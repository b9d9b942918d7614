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
    /// Static lookups for customers; each result wraps the stored entity in a new ClienteView.
    /// </summary>
    public class ClienteHandler : AbstractHandler
    {
        /// <summary>
        /// Returns null, not an exception, when no customer has this id.
        /// </summary>
        public static ClienteView FindById(int id)
        {
            ClienteEntity entity = ClienteEntity.FindById(id);
            if (entity == null) return null;

            return new ClienteView(entity);
        }
        
        
        public static List<ClienteView> FindBy(List<ViewFilter> filters)
        {
            // The cast picks the list overload over the single-order one when passing null.
            return FindBy(filters, (List<ViewFieldOrder>) null);
        }
        /// <summary>
        /// Wraps the single order in a one-item list; a null order goes in as is, giving a list
        /// that holds null rather than a null list.
        /// </summary>
        public static List<ClienteView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            var orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindBy(filters, orderList);
        }
        /// <summary>
        /// An empty query result gives an empty list, never null.
        /// </summary>
        public static List<ClienteView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ClienteView> views = new List<ClienteView>();
            var list = ClienteEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (var entity in list) views.Add(new ClienteView(entity));
            
            return views;
        }
        
        
        public static List <ClienteView> FindAll() 
        {
            return FindAll((List<ViewFieldOrder>)null);

        }
        public static List <ClienteView> FindAll(ViewFieldOrder anOrder) 
        {
            var orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindAll(orderList);
        }
        public static List <ClienteView> FindAll(List<ViewFieldOrder> orderList) 
        {
            List<ClienteView> views = new List<ClienteView>();
            // Orders are mapped to entity field orders before the query, so the sorting is done by
            // ClienteEntity.FindAll.
            var list = ClienteEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (var entity in list) views.Add(new ClienteView(entity));
            
            return views;
        }
        
    }
}
