using System.Collections.Generic;

using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Data.Entities;

using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Handlers;

namespace Evvizo.Summit.BusinessLogic.Handlers
{
	/// <summary>
	/// Static lookups that return stored VistaEntity records wrapped as VistaView.
	/// </summary>
	public class VistaHandler:Evvizo.Framework.BusinessLogic.AbstractHandler
	{
        #region "Find by methods"
		
        public static VistaView FindById(long id)
        {
            VistaEntity entidad = VistaEntity.FindById(id);
            // An unknown id gives null and not an exception.
            return entidad == null ? null : new VistaView(entidad);
        }


        public static List<VistaView> FindBy(List<ViewFilter> filters)
        {
            // The cast picks the list overload, so a null ordering is passed on.
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        public static List<VistaView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> listOrder = new List<ViewFieldOrder>();
            // A null anOrder is still added as a single element, so the list is never empty here.
            listOrder.Add(anOrder);
            return FindBy(filters, listOrder);
        }

        /// <summary>
        /// Each filter and order is mapped to its entity form before the query; each result is
        /// wrapped in a new view.
        /// </summary>
        public static List<VistaView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<VistaView> retvals = new List<VistaView>();
            List<VistaEntity> lista =
                VistaEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (VistaEntity entidad in lista)
                retvals.Add(new VistaView(entidad));
            return retvals;
        }
		#endregion 
		
        #region "Find all methods"
        public static List<VistaView> FindAll()
        {
            return FindAll((List<ViewFieldOrder>)null);
        }

        public static List<VistaView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> listOrder = new List<ViewFieldOrder>();
            listOrder.Add(anOrder);
            return FindAll(listOrder);
        }

        public static List<VistaView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<VistaView> retvals = new List<VistaView>();
            List<VistaEntity> lista =
                VistaEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (VistaEntity entidad in lista)
                retvals.Add(new VistaView(entidad));
            return retvals;
        }
        #endregion
	}
}
