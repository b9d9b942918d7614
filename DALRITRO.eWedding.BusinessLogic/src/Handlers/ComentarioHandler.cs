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
    ///        Class ComentarioHandler 
    ///        Se encarga de proveer la lógica de negocios de Comentario 
    ///</summary>
    public class ComentarioHandler : AbstractHandler
    {
        /// <summary>
        /// Returns null when no record has the id, rather than an empty view.
        /// </summary>
        public static ComentarioView FindById(int id)
        {
            ComentarioEntity entidad = DALRITRO.eWedding.Data.Entities.ComentarioEntity.FindById(id);
            if (entidad == null) return null;
            return new DALRITRO.eWedding.BusinessLogic.Views.ComentarioView(entidad);
        }

        /// <summary>
        /// No order list is passed on, so row order is left to the entity lookup.
        /// </summary>
        public static List<ComentarioView> FindBy(List<ViewFilter> filters)
        {
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// The single order is wrapped in a one-item list; a null order still becomes a list
        /// holding null.
        /// </summary>
        public static List<ComentarioView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindBy(filters, orderList);
        }

        /// <summary>
        /// Each returned entity is wrapped in a new view; an empty result gives an empty list,
        /// never null from this method.
        /// </summary>
        public static List<ComentarioView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ComentarioView> retorno = new List<ComentarioView>();
            List<ComentarioEntity> listaEntidades = DALRITRO.eWedding.Data.Entities.ComentarioEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ComentarioEntity entidad in listaEntidades)
                retorno.Add(new DALRITRO.eWedding.BusinessLogic.Views.ComentarioView(entidad));
            return retorno;
        }

        /// <summary>
        /// Passes a null order list, leaving sort order to the entity lookup.
        /// </summary>
        public static List<ComentarioView> FindAll()
        {
            return FindAll((List<ViewFieldOrder>)null);
        }
        /// <summary>
        /// Wraps one order in a list; a null argument yields a list containing null, not a null
        /// list.
        /// </summary>
        public static List<ComentarioView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            orderList.Add(anOrder);
            return FindAll(orderList);
        }

        /// <summary>
        /// Builds one view per entity in the order the entity lookup returns them.
        /// </summary>
        public static List<ComentarioView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ComentarioView> retorno = new List<ComentarioView>();
            List<ComentarioEntity> listaEntidades = DALRITRO.eWedding.Data.Entities.ComentarioEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ComentarioEntity entidad in listaEntidades)
                retorno.Add(new DALRITRO.eWedding.BusinessLogic.Views.ComentarioView(entidad));
            return retorno;
        }
    }
}
