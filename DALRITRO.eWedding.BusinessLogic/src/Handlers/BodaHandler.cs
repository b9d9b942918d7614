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
    /// Static lookups that turn stored wedding records into BodaView objects, one new view per
    /// record.
    /// </summary>
    public class BodaHandler : AbstractHandler
    {
        public static BodaView FindById(int id)
        {
            BodaEntity unaBoda = BodaEntity.FindById(id);
            
            // An unknown id yields null, not an empty view.
            if (null == unaBoda) return null;
            else return new BodaView(unaBoda);
        }

        public static List<BodaView> FindBy(List<ViewFilter> filters)
        {
        	// The cast settles the overload choice; without it the call with null is ambiguous.
        	return BodaHandler.FindBy(filters, (List<ViewFieldOrder>)null);
        }
        
        public static List<BodaView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	// A null order becomes a one-item list containing null, not an empty list.
        	orderList.Add(anOrder);
        	return BodaHandler.FindBy(filters, orderList);
        }
        
        public static List<BodaView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<BodaView> retBodas = new List<BodaView>();

            // View filters and orders are mapped to entity ones first; no records gives an empty
            // list, never null.
            List<BodaEntity> listaBodas = BodaEntity.FindBy(FilterHandler.MapViewFiltersToEntityFilters(filters), OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (BodaEntity unaBoda in listaBodas) {
                retBodas.Add(new BodaView(unaBoda));
            }
            return retBodas;
        }

        public static List<BodaView> FindAll()
        {
        	return BodaHandler.FindAll((List<ViewFieldOrder>)null);
        }
        
        public static List<BodaView> FindAll(ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	orderList.Add(anOrder);
        	return BodaHandler.FindAll(orderList);
        }
        
        public static List<BodaView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<BodaView> retBodas = new List<BodaView>();

            List<BodaEntity> listaBodas = BodaEntity.FindAll(OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

            foreach (BodaEntity unaBoda in listaBodas) {
                retBodas.Add(new BodaView(unaBoda));
            }
            return retBodas;
        }
    }
}
