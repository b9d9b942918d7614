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
    ///        Class SolicitudDeTipoHandler 
    ///        Se encarga de proveer la lógica de negocios de SolicitudDeTipo 
    ///</summary>
    public class SolicitudDeTipoHandler : AbstractHandler
    {
        /// <summary>
        /// Returns null when no request has the id.
        /// </summary>
        public static SolicitudDeTipoView FindById(int id)
        {
            SolicitudDeTipoEntity entidad = DALRITRO.eWedding.Data.Entities.SolicitudDeTipoEntity.FindById(id);
            if (entidad == null) return null;
            return new DALRITRO.eWedding.BusinessLogic.Views.SolicitudDeTipoView(entidad);
        }

        /// <summary>
        /// Passes a null order list, so ordering is left to the entity lookup.
        /// </summary>
        public static List<SolicitudDeTipoView> FindBy(List<ViewFilter> filters)
        {
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// A single order is wrapped in a list; a null argument gives a list holding null.
        /// </summary>
        public static List<SolicitudDeTipoView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindBy(filters, orderList);
        }

        /// <summary>
        /// Wraps each matching entity in a new view; no match gives an empty list.
        /// </summary>
        public static List<SolicitudDeTipoView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<SolicitudDeTipoView> retorno = new List<SolicitudDeTipoView>();
            List<SolicitudDeTipoEntity> listaEntidades = DALRITRO.eWedding.Data.Entities.SolicitudDeTipoEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (SolicitudDeTipoEntity entidad in listaEntidades)
                retorno.Add(new DALRITRO.eWedding.BusinessLogic.Views.SolicitudDeTipoView(entidad));
            return retorno;
        }

        /// <summary>
        /// No ordering requested.
        /// </summary>
        public static List<SolicitudDeTipoView> FindAll()
        {
            return FindAll((List<ViewFieldOrder>)null);
        }
        /// <summary>
        /// Wraps the single order in a one-item list before delegating.
        /// </summary>
        public static List<SolicitudDeTipoView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindAll(orderList);
        }

        /// <summary>
        /// One view per entity, in the order the entity lookup returns them.
        /// </summary>
        public static List<SolicitudDeTipoView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<SolicitudDeTipoView> retorno = new List<SolicitudDeTipoView>();
            List<SolicitudDeTipoEntity> listaEntidades = DALRITRO.eWedding.Data.Entities.SolicitudDeTipoEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (SolicitudDeTipoEntity entidad in listaEntidades)
                retorno.Add(new DALRITRO.eWedding.BusinessLogic.Views.SolicitudDeTipoView(entidad));
            return retorno;
        }
    }
}
