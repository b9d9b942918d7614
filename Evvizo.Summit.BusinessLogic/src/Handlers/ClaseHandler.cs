using System.Collections.Generic;

using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Data.Entities;

using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Handlers;

namespace Evvizo.Summit.BusinessLogic.Handlers
{
	/// <summary>
	/// Static lookups that return stored ClaseEntity records as ClaseView.
	/// </summary>
	public class ClaseHandler:Evvizo.Framework.BusinessLogic.AbstractHandler
	{
        #region "Find by methods"
		
        public static ClaseView FindById(long id)
        {
            ClaseEntity entidad = ClaseEntity.FindById(id);
            // Returns null when no class has this id.
            return entidad == null ? null : new ClaseView(entidad);
        }


        public static List<ClaseView> FindBy(List<ViewFilter> filters)
        {
            // The cast resolves the ambiguity between the two overloads for a null order.
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        public static List<ClaseView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> listOrder = new List<ViewFieldOrder>();
            listOrder.Add(anOrder);
            return FindBy(filters, listOrder);
        }

        public static List<ClaseView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ClaseView> retvals = new List<ClaseView>();
            List<ClaseEntity> lista =
                ClaseEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ClaseEntity entidad in lista)
                retvals.Add(new ClaseView(entidad));
            return retvals;
        }
		#endregion 
		
        #region "Find all methods"
        public static List<ClaseView> FindAll()
        {
            return FindAll((List<ViewFieldOrder>)null);
        }

        public static List<ClaseView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> listOrder = new List<ViewFieldOrder>();
            // A null anOrder still becomes a one-item list.
            listOrder.Add(anOrder);
            return FindAll(listOrder);
        }

        public static List<ClaseView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ClaseView> retvals = new List<ClaseView>();
            List<ClaseEntity> lista =
                ClaseEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ClaseEntity entidad in lista)
                retvals.Add(new ClaseView(entidad));
            return retvals;
        }
        #endregion
	}
}
