namespace DALRITRO.eWedding.BusinessLogic.Handlers
{
    using System.Collections.Generic;
    using Views;
    using Data.Entities;
    using Evvizo.Framework.BusinessLogic;
    using Evvizo.Framework.BusinessLogic.Handlers;
    using Evvizo.Framework.BusinessLogic.Views.Filters;
    using Evvizo.Framework.BusinessLogic.Views.Order;

    ///<summary>
    ///        Class ProveedorHandler 
    ///        Se encarga de proveer la lógica de negocios de Proveedor 
    ///</summary>
    public class ProveedorHandler : AbstractHandler
    {
        /// <summary>
        /// Returns null when no vendor has the id.
        /// </summary>
        public static ProveedorView FindById(int id)
        {
            ProveedorEntity entidad = DALRITRO.eWedding.Data.Entities.ProveedorEntity.FindById(id);
            if (entidad == null) return null;
            return new DALRITRO.eWedding.BusinessLogic.Views.ProveedorView(entidad);
        }

        /// <summary>
        /// Passes a null order list; ordering is left to the entity lookup.
        /// </summary>
        public static List<ProveedorView> FindBy(List<ViewFilter> filters)
        {
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// One order becomes a one-item list; null becomes a list holding null.
        /// </summary>
        public static List<ProveedorView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindBy(filters, orderList);
        }

        /// <summary>
        /// Maps view filters and orders to entity ones, then wraps each entity found in a new view;
        /// no match gives an empty list.
        /// </summary>
        public static List<ProveedorView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ProveedorView> retorno = new List<ProveedorView>();
            List<ProveedorEntity> listaEntidades = DALRITRO.eWedding.Data.Entities.ProveedorEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ProveedorEntity entidad in listaEntidades)
                retorno.Add(new DALRITRO.eWedding.BusinessLogic.Views.ProveedorView(entidad));
            return retorno;
        }

        /// <summary>
        /// No ordering requested.
        /// </summary>
        public static List<ProveedorView> FindAll()
        {
            return FindAll((List<ViewFieldOrder>)null);
        }
        /// <summary>
        /// Wraps the single order in a list before delegating.
        /// </summary>
        public static List<ProveedorView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindAll(orderList);
        }

        /// <summary>
        /// One view per entity, in the order returned by the entity lookup.
        /// </summary>
        public static List<ProveedorView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ProveedorView> retorno = new List<ProveedorView>();
            List<ProveedorEntity> listaEntidades = DALRITRO.eWedding.Data.Entities.ProveedorEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ProveedorEntity entidad in listaEntidades)
                retorno.Add(new DALRITRO.eWedding.BusinessLogic.Views.ProveedorView(entidad));
            return retorno;
        }
    }
}
