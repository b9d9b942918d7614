using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Data.Entities;

namespace Evvizo.Summit.BusinessLogic.Handlers
{
    /// <summary>
    /// Static lookups that turn AtributoEntity results into views, one view per entity, in query
    /// order.
    /// </summary>
    public class AtributoHandler : AbstractHandler
    {
        /// <summary>
        /// Returns null when no row has that id.
        /// </summary>
        public static AtributoView FindById(Int64 id)
        {
            AtributoEntity atributo =AtributoEntity.FindById(id);
            if (atributo == null) { return null; }
            else { return new AtributoView(atributo); }
        }
    
        public static List<AtributoView> FindBy(List<ViewFilter> filters)
        {
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// Wraps a single order in a list; a null anOrder becomes a list with one null element.
        /// </summary>
        public static List<AtributoView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orders = new List<ViewFieldOrder>();
            orders.Add(anOrder);
            return AtributoHandler.FindBy(filters, orders);
        }

        /// <summary>
        /// Maps view filters and orders to entity form; no match gives an empty list.
        /// </summary>
        public static List<AtributoView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<AtributoView> realViewsList = new List<AtributoView>();
            List<AtributoEntity> atributoesList = AtributoEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
        
            foreach (AtributoEntity unAtributo in atributoesList) { realViewsList.Add(new AtributoView(unAtributo)); }
            return realViewsList;
        }

        public static List<AtributoView> FindAll()
        {
            return FindAll((List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// Same single-order wrapping; a null order gives a one-element list holding null.
        /// </summary>
        public static List<AtributoView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orders = new List<ViewFieldOrder>();
            orders.Add(anOrder);
            return AtributoHandler.FindAll(orders);
        }

        public static List<AtributoView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<AtributoView> realViewsList = new List<AtributoView>();
            List<AtributoEntity> atributoesList = AtributoEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
        
            foreach (AtributoEntity unAtributo in atributoesList) { realViewsList.Add(new AtributoView(unAtributo)); }
            return realViewsList;
        }
    }
}
