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
    /// Static province lookups; each result is a new ProvinciaView around one stored record.
    /// </summary>
    public class ProvinciaHandler : AbstractHandler
    {
        public static ProvinciaView FindById(int id)
        {
            ProvinciaEntity unaProvincia = ProvinciaEntity.FindById(id);
            
            // Returns null when no province has the id.
            if (null == unaProvincia) return null;
            else return new ProvinciaView(unaProvincia);
        }

        public static List<ProvinciaView> FindBy(List<ViewFilter> filters)
        {
        	// The cast selects the list overload so that null means no ordering.
        	return ProvinciaHandler.FindBy(filters, (List<ViewFieldOrder>)null);
        }
        
        public static List<ProvinciaView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	// Passing a null order adds null as the only list item, which is not the same as no
        	// order list.
        	orderList.Add(anOrder);
        	return ProvinciaHandler.FindBy(filters, orderList);
        }
        
        public static List<ProvinciaView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ProvinciaView> retProvincias = new List<ProvinciaView>();

            // Filters and orders are converted to entity form before querying; an empty result
            // gives an empty list.
            List<ProvinciaEntity> listaProvincias = ProvinciaEntity.FindBy(FilterHandler.MapViewFiltersToEntityFilters(filters), OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (ProvinciaEntity unaProvincia in listaProvincias) {
                retProvincias.Add(new ProvinciaView(unaProvincia));
            }
            return retProvincias;
        }

        public static List<ProvinciaView> FindAll()
        {
        	// The cast avoids an ambiguous call between the two order overloads.
        	return ProvinciaHandler.FindAll((List<ViewFieldOrder>)null);
        }
        
        public static List<ProvinciaView> FindAll(ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	orderList.Add(anOrder);
        	return ProvinciaHandler.FindAll(orderList);
        }
        
        public static List<ProvinciaView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ProvinciaView> retProvincias = new List<ProvinciaView>();

            List<ProvinciaEntity> listaProvincias = ProvinciaEntity.FindAll(OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

            foreach (ProvinciaEntity unaProvincia in listaProvincias) {
                retProvincias.Add(new ProvinciaView(unaProvincia));
            }
            return retProvincias;
        }
    }
}
