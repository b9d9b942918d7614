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
    /// Read-only lookups that wrap each stored feature record in a new CaracteristicaView; every
    /// method is static and keeps no state between calls.
    /// </summary>
    public class CaracteristicaHandler : AbstractHandler
    {
        public static CaracteristicaView FindById(int id)
        {
            CaracteristicaEntity unaCaracteristica = CaracteristicaEntity.FindById(id);
            
            // A missing id gives null rather than an empty view, so callers must check before use.
            if (null == unaCaracteristica) return null;
            else return new CaracteristicaView(unaCaracteristica);
        }

        public static List<CaracteristicaView> FindBy(List<ViewFilter> filters)
        {
        	// The cast picks the list overload; a bare null would be ambiguous between the two
        	// order overloads.
        	return CaracteristicaHandler.FindBy(filters, (List<ViewFieldOrder>)null);
        }
        
        public static List<CaracteristicaView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	// A null order is still added, giving a one-item list holding null, which differs from
        	// passing no list at all.
        	orderList.Add(anOrder);
        	return CaracteristicaHandler.FindBy(filters, orderList);
        }
        
        public static List<CaracteristicaView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<CaracteristicaView> retCaracteristicas = new List<CaracteristicaView>();

            // Filters and orders are mapped to their entity forms before the query; the result
            // order is whatever the entity query returns.
            List<CaracteristicaEntity> listaCaracteristicas = CaracteristicaEntity.FindBy(FilterHandler.MapViewFiltersToEntityFilters(filters), OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (CaracteristicaEntity unaCaracteristica in listaCaracteristicas) {
                retCaracteristicas.Add(new CaracteristicaView(unaCaracteristica));
            }
            return retCaracteristicas;
        }

        public static List<CaracteristicaView> FindAll()
        {
        	// The cast picks the list overload, so an unsorted query passes a null order list.
        	return CaracteristicaHandler.FindAll((List<ViewFieldOrder>)null);
        }
        
        public static List<CaracteristicaView> FindAll(ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	orderList.Add(anOrder);
        	return CaracteristicaHandler.FindAll(orderList);
        }
        
        public static List<CaracteristicaView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<CaracteristicaView> retCaracteristicas = new List<CaracteristicaView>();

            List<CaracteristicaEntity> listaCaracteristicas = CaracteristicaEntity.FindAll(OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

            foreach (CaracteristicaEntity unaCaracteristica in listaCaracteristicas) {
                retCaracteristicas.Add(new CaracteristicaView(unaCaracteristica));
            }
            return retCaracteristicas;
        }
    }
}
