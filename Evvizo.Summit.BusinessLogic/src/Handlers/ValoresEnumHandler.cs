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
    /// Static lookups that turn ValoresEnumEntity results into views, one view per entity, keeping
    /// the order the entity query returns.
    /// </summary>
    public class ValoresEnumHandler : AbstractHandler
    {
        /// <summary>
        /// Returns null when no row has that id, rather than a view over nothing.
        /// </summary>
        public static ValoresEnumView FindById(Int64 id)
        {
            ValoresEnumEntity valoresEnum =ValoresEnumEntity.FindById(id);
            if (valoresEnum == null) { return null; }
            else { return new ValoresEnumView(valoresEnum); }
        }
    
        /// <summary>
        /// Passes a null order list to the list overload, leaving ordering to the order mapping.
        /// </summary>
        public static List<ValoresEnumView> FindBy(List<ViewFilter> filters)
        {
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// Wraps a single order in a list. A null anOrder still becomes a list holding one null
        /// element, not a null list.
        /// </summary>
        public static List<ValoresEnumView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orders = new List<ViewFieldOrder>();
            orders.Add(anOrder);
            return ValoresEnumHandler.FindBy(filters, orders);
        }

        /// <summary>
        /// Filters and orders are mapped to entity form before the query; no match gives an empty
        /// list, never null.
        /// </summary>
        public static List<ValoresEnumView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ValoresEnumView> realViewsList = new List<ValoresEnumView>();
            List<ValoresEnumEntity> valoresEnumesList = ValoresEnumEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
        
            foreach (ValoresEnumEntity unValoresEnum in valoresEnumesList) { realViewsList.Add(new ValoresEnumView(unValoresEnum)); }
            return realViewsList;
        }

        public static List<ValoresEnumView> FindAll()
        {
            return FindAll((List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// Same single-order wrapping as FindBy; a null order gives a list with one null element.
        /// </summary>
        public static List<ValoresEnumView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orders = new List<ViewFieldOrder>();
            orders.Add(anOrder);
            return ValoresEnumHandler.FindAll(orders);
        }

        public static List<ValoresEnumView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ValoresEnumView> realViewsList = new List<ValoresEnumView>();
            List<ValoresEnumEntity> valoresEnumesList = ValoresEnumEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
        
            foreach (ValoresEnumEntity unValoresEnum in valoresEnumesList) { realViewsList.Add(new ValoresEnumView(unValoresEnum)); }
            return realViewsList;
        }
    }
}
