using System.Collections.Generic;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using DALRITRO.eWedding.BusinessLogic.Views;
using DALRITRO.eWedding.Data.Entities;
namespace DALRITRO.eWedding.BusinessLogic.Handlers
{
    /// <summary>
    /// Static lookups that fetch FotoBodaEntity records and wrap each in a FotoBodaView; every list
    /// result is a new list and can be empty.
    /// </summary>
    public class FotoBodaHandler : AbstractHandler
    {
        /// <summary>
        ///     Busca el obejto en la base de datos con el id suministrado y lo empaqueta
        ///     en un objeto de tipo FotoBodaView.
        /// </summary>
        /// <param name="id">Identificador del objeto a buscar.</param>
        public static FotoBodaView FindById(int id)
        {
            // Returns null, not an empty view, when no record has this id.
            FotoBodaEntity entity = FotoBodaEntity.FindById(id);
            if (entity == null)
                return null;
            return new FotoBodaView(entity);
        }
        
        /// <summary>
        ///     Busca entidades en la base de datos que cumplan con el filtro suministrado y
        ///     las empaqueta en objetos de la vista FotoBodaView.
        /// </summary>
        /// <param name="filters">
        ///     Lista de filtros para restringir la busqueda de objetos.
        /// </param>
        public static List<FotoBodaView> FindBy(List<ViewFilter> filters)
        {
            // The cast picks the list overload; a null order list is passed on to
            // MapViewOrderFieldsToFieldOrders as is.
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        ///     Busca entidades en la base de datos que cumplan con el filtro suministrado y
        ///     las empaqueta en objetos de la vista FotoBodaView.
        /// </summary>
        /// <param name="filters">
        ///     Lista de filtros para restringir la busqueda de objetos.
        /// </param>
        /// <param name="anOrder">
        ///     Ordenamiento que le deseamos dar a los objetos devueltos.
        /// </param>
        public static List<FotoBodaView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            // The list always has one element, even when anOrder is null.
            orderList.Add(anOrder);
            return FindBy(filters, orderList);
        }

        /// <summary>
        ///     Busca entidades en la base de datos que cumplan con el filtro suministrado y
        ///     las empaqueta en objetos de la vista FotoBodaView.
        /// </summary>
        /// <param name="filters">
        ///     Lista de filtros para restringir la busqueda de objetos.
        /// </param>
        /// <param name="orderList">
        ///     Lista de ordenamientos que le deseamos dar a los objetos devueltos.
        /// </param>
        public static List<FotoBodaView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<FotoBodaView> views = new List<FotoBodaView>();
            // Filters and orders are mapped to their persistence forms before the query; the
            // returned views keep the order of the entity list.
            List<FotoBodaEntity> unasFotoBoda = FotoBodaEntity.FindBy(MapViewFiltersToEntityFilters(filters), MapViewOrderFieldsToFieldOrders(orderList));
            foreach (FotoBodaEntity each in unasFotoBoda)
            {
                views.Add(new FotoBodaView(each));
            }
                	return views;
        }
        /// <summary>
        ///     Busca todas las entidades en la base de datos y las empaqueta en
        ///     objetos de la vista FotoBodaView.
        /// </summary>
		public static List<FotoBodaView> FindAll()
        {
            // The cast picks the list overload instead of the single-order one.
            return FindAll((List<ViewFieldOrder>)null);
        }

        /// <summary>
        ///     Busca todas las entidades en la base de datos y las empaqueta en
        ///     objetos de la vista FotoBodaView.
        /// </summary>
        /// <param name="anOrder">
        ///     Ordenamiento que le deseamos dar a los objetos devueltos.
        /// </param>
        public static List<FotoBodaView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            // A null anOrder still yields a one-element list holding null.
            orderList.Add(anOrder);
            return FindAll(orderList);
        }
        /// <summary>
        ///     Busca todas las entidades en la base de datos y las empaqueta en
        ///     objetos de la vista FotoBodaView.
        /// </summary>
        /// <param name="orderList">
        ///     Lista de ordenamientos que le deseamos dar a los objetos devueltos.
        /// </param>
        public static List<FotoBodaView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<FotoBodaView> views = new List<FotoBodaView>();
            // No filters here; only the mapped order list goes to the query.
            List<FotoBodaEntity> unasFotoBoda = FotoBodaEntity.FindAll(MapViewOrderFieldsToFieldOrders(orderList));
            foreach (FotoBodaEntity each in unasFotoBoda)
            {
                views.Add(new FotoBodaView(each));
            }
                	return views;
        }
	}	
}
