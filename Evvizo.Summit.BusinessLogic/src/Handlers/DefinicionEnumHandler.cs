using System.Collections.Generic;

using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Data.Entities;

using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Handlers;

namespace Evvizo.Summit.BusinessLogic.Handlers
{
	/// <summary>
	/// Static lookups that return stored DefinicionEnumEntity records as DefinicionEnumView.
	/// </summary>
	public class DefinicionEnumHandler:Evvizo.Framework.BusinessLogic.AbstractHandler
	{
        #region "Find by methods"
		
        public static DefinicionEnumView FindById(long id)
        {
            DefinicionEnumEntity entidad = DefinicionEnumEntity.FindById(id);
            // Null when the id does not exist.
            return entidad == null ? null : new DefinicionEnumView(entidad);
        }


        public static List<DefinicionEnumView> FindBy(List<ViewFilter> filters)
        {
            // The cast selects the list overload, so a null order list is passed on to the query.
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        public static List<DefinicionEnumView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> listOrder = new List<ViewFieldOrder>();
            // The single order goes into a one-item list even when it is null.
            listOrder.Add(anOrder);
            return FindBy(filters, listOrder);
        }

        public static List<DefinicionEnumView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<DefinicionEnumView> retvals = new List<DefinicionEnumView>();
            List<DefinicionEnumEntity> lista =
                DefinicionEnumEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            // Each result gets a new view, so views from separate calls never share cached child
            // lists.
            foreach (DefinicionEnumEntity entidad in lista)
                retvals.Add(new DefinicionEnumView(entidad));
            return retvals;
        }
		#endregion 
		
        #region "Find all methods"
        public static List<DefinicionEnumView> FindAll()
        {
            return FindAll((List<ViewFieldOrder>)null);
        }

        public static List<DefinicionEnumView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> listOrder = new List<ViewFieldOrder>();
            listOrder.Add(anOrder);
            return FindAll(listOrder);
        }

        public static List<DefinicionEnumView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<DefinicionEnumView> retvals = new List<DefinicionEnumView>();
            List<DefinicionEnumEntity> lista =
                DefinicionEnumEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (DefinicionEnumEntity entidad in lista)
                retvals.Add(new DefinicionEnumView(entidad));
            return retvals;
        }
        #endregion
	}
}
