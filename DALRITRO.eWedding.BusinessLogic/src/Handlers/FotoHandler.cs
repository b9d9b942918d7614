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
    /// Static photo lookups that return a new FotoView for every stored photo record found.
    /// </summary>
    public class FotoHandler : AbstractHandler
    {
        public static FotoView FindById(int id)
        {
            FotoEntity unaFoto = FotoEntity.FindById(id);
            
            // An unknown id gives null, not an exception.
            if (null == unaFoto) return null;
            else return new FotoView(unaFoto);
        }

        public static List<FotoView> FindBy(List<ViewFilter> filters)
        {
        	// The cast picks the list overload; null here means unsorted.
        	return FotoHandler.FindBy(filters, (List<ViewFieldOrder>)null);
        }
        
        public static List<FotoView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	// A null order becomes a list holding a single null.
        	orderList.Add(anOrder);
        	return FotoHandler.FindBy(filters, orderList);
        }
        
        public static List<FotoView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<FotoView> retFotos = new List<FotoView>();

            // The query runs on mapped entity filters and orders; no matches give an empty list.
            List<FotoEntity> listaFotos = FotoEntity.FindBy(FilterHandler.MapViewFiltersToEntityFilters(filters), OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

			foreach (FotoEntity unaFoto in listaFotos) {
                retFotos.Add(new FotoView(unaFoto));
            }
            return retFotos;
        }

        public static List<FotoView> FindAll()
        {
        	return FotoHandler.FindAll((List<ViewFieldOrder>)null);
        }
        
        public static List<FotoView> FindAll(ViewFieldOrder anOrder)
        {
        	List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        	orderList.Add(anOrder);
        	return FotoHandler.FindAll(orderList);
        }
        
        public static List<FotoView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<FotoView> retFotos = new List<FotoView>();

            List<FotoEntity> listaFotos = FotoEntity.FindAll(OrderHandler.MapViewOrderFieldsToFieldOrders(orderList));

            foreach (FotoEntity unaFoto in listaFotos) {
                retFotos.Add(new FotoView(unaFoto));
            }
            return retFotos;
        }
    }
}
