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
    /// Static lookups that fetch ProdSerLocEntity records and wrap each in a ProdSerLocView; every
    /// list result is a new list and can be empty.
    /// </summary>
    public class ProdSerLocHandler : AbstractHandler
    {
        /// <summary>
        ///     Busca el obejto en la base de datos con el id suministrado y lo empaqueta
        ///     en un objeto de tipo ProdSerLocView.
        /// </summary>
        /// <param name="id">Identificador del objeto a buscar.</param>
        public static ProdSerLocView FindById(int id)
        {
            // Returns null, not an empty view, when no record has this id.
            ProdSerLocEntity entity = ProdSerLocEntity.FindById(id);
            if (entity == null)
                return null;
            return new ProdSerLocView(entity);
        }
        
        /// <summary>
        ///     Busca entidades en la base de datos que cumplan con el filtro suministrado y
        ///     las empaqueta en objetos de la vista ProdSerLocView.
        /// </summary>
        /// <param name="filters">
        ///     Lista de filtros para restringir la busqueda de objetos.
        /// </param>
        public static List<ProdSerLocView> FindBy(List<ViewFilter> filters)
        {
            // The cast picks the list overload; a null order list is passed on to
            // MapViewOrderFieldsToFieldOrders as is.
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        ///     Busca entidades en la base de datos que cumplan con el filtro suministrado y
        ///     las empaqueta en objetos de la vista ProdSerLocView.
        /// </summary>
        /// <param name="filters">
        ///     Lista de filtros para restringir la busqueda de objetos.
        /// </param>
        /// <param name="anOrder">
        ///     Ordenamiento que le deseamos dar a los objetos devueltos.
        /// </param>
        public static List<ProdSerLocView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            // The list always has one element, even when anOrder is null.
            orderList.Add(anOrder);
            return FindBy(filters, orderList);
        }

        /// <summary>
        ///     Busca entidades en la base de datos que cumplan con el filtro suministrado y
        ///     las empaqueta en objetos de la vista ProdSerLocView.
        /// </summary>
        /// <param name="filters">
        ///     Lista de filtros para restringir la busqueda de objetos.
        /// </param>
        /// <param name="orderList">
        ///     Lista de ordenamientos que le deseamos dar a los objetos devueltos.
        /// </param>
        public static List<ProdSerLocView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ProdSerLocView> views = new List<ProdSerLocView>();
            // Filters and orders are mapped to their persistence forms before the query; the
            // returned views keep the order of the entity list.
            List<ProdSerLocEntity> unasProdSerLoc = ProdSerLocEntity.FindBy(MapViewFiltersToEntityFilters(filters), MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ProdSerLocEntity each in unasProdSerLoc)
            {
                views.Add(new ProdSerLocView(each));
            }
                	return views;
        }
        /// <summary>
        ///     Busca todas las entidades en la base de datos y las empaqueta en
        ///     objetos de la vista ProdSerLocView.
        /// </summary>
		public static List<ProdSerLocView> FindAll()
        {
            // The cast picks the list overload instead of the single-order one.
            return FindAll((List<ViewFieldOrder>)null);
        }

        /// <summary>
        ///     Busca todas las entidades en la base de datos y las empaqueta en
        ///     objetos de la vista ProdSerLocView.
        /// </summary>
        /// <param name="anOrder">
        ///     Ordenamiento que le deseamos dar a los objetos devueltos.
        /// </param>
        public static List<ProdSerLocView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
            // A null anOrder still yields a one-element list holding null.
            orderList.Add(anOrder);
            return FindAll(orderList);
        }
        /// <summary>
        ///     Busca todas las entidades en la base de datos y las empaqueta en
        ///     objetos de la vista ProdSerLocView.
        /// </summary>
        /// <param name="orderList">
        ///     Lista de ordenamientos que le deseamos dar a los objetos devueltos.
        /// </param>
        public static List<ProdSerLocView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ProdSerLocView> views = new List<ProdSerLocView>();
            // No filters here; only the mapped order list goes to the query.
            List<ProdSerLocEntity> unasProdSerLoc = ProdSerLocEntity.FindAll(MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ProdSerLocEntity each in unasProdSerLoc)
            {
                views.Add(new ProdSerLocView(each));
            }
                	return views;
        }
	}	
}
