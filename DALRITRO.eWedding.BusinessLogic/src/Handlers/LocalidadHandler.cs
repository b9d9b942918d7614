using System.Collections.Generic;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.BusinessLogic.Views;
using DALRITRO.eWedding.Data.Entities;
using FilterHandler = Evvizo.Framework.BusinessLogic.Handlers.Filter;
using OrderHandler = Evvizo.Framework.BusinessLogic.Handlers.Order;

namespace DALRITRO.eWedding.BusinessLogic.Handlers
{
    /// <summary>
    /// Static locality lookups; each stored record is wrapped in its own new LocalidadView.
    /// </summary>
    public class LocalidadHandler : AbstractHandler
    {
        public static LocalidadView FindById(int id)
        {
            LocalidadEntity unaLocalidad = LocalidadEntity.FindById(id);
            
            // A missing locality gives null, so callers must check before use.
            if (null == unaLocalidad) return null;
            else return new LocalidadView(unaLocalidad);
        }

        public static List<LocalidadView> FindBy(List<ViewFilter> filters)
        {
        	// The cast selects the list overload so that null means no ordering.
        	return LocalidadHandler.FindBy(filters, (List<ViewFieldOrder>)null);
        }
        
        public static List<LocalidadView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	// A null order still goes in as a one-item list holding null.
        	orderList.Add(anOrder);
        	return LocalidadHandler.FindBy(filters, orderList);
        }
        
        public static List<LocalidadView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<LocalidadView> retLocalidads = new List<LocalidadView>();

            // Filters and orders become entity ones before the query; the order of results follows
            // that query.
            List<LocalidadEntity> listaLocalidads = LocalidadEntity.FindBy(FilterHandler.MapViewFiltersToEntityFilters(filters), OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (LocalidadEntity unaLocalidad in listaLocalidads) {
                retLocalidads.Add(new LocalidadView(unaLocalidad));
            }
            return retLocalidads;
        }

        public static List<LocalidadView> FindAll()
        {
        	// The cast avoids the ambiguity a bare null would cause.
        	return LocalidadHandler.FindAll((List<ViewFieldOrder>)null);
        }
        
        public static List<LocalidadView> FindAll(ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	orderList.Add(anOrder);
        	return LocalidadHandler.FindAll(orderList);
        }
        
        public static List<LocalidadView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<LocalidadView> retLocalidads = new List<LocalidadView>();

            List<LocalidadEntity> listaLocalidads = LocalidadEntity.FindAll(OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

            foreach (LocalidadEntity unaLocalidad in listaLocalidads) {
                retLocalidads.Add(new LocalidadView(unaLocalidad));
            }
            return retLocalidads;
        }
    }
}
