using System.Collections.Generic;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.Data.Entities;
using Evvizo.Framework.BusinessLogic.Handlers;

namespace Evvizo.Summit.BusinessLogic.Handlers
{
	/// <summary>
    /// Es el encargado de mantener la capacidad operacional de todas las Vistas o Views
    /// del negocio. Solo se encarga de manejar todas las operaciones relacionadas con
    /// las views, además cada Handler es una respectiva tranformación
    /// entre las View y las Entity
    /// </summary>
    public class ClaseDescripcionHandler : AbstractHandler
    {
        /// <summary>
        /// Busca las vistas ClaseDescripcionView que concuerden con todas las restricciones aplicadas
        /// a la operación
        /// </summary>
        /// <param name="id">definición del id a buscar</param>
        /// <returns>retorna la vista</returns>
        public static ClaseDescripcionView FindById(long id)
        {
            ClaseDescripcionEntity entidad = ClaseDescripcionEntity.FindById(id);
            // Returns null rather than an empty view when no stored description has this id.
            return entidad != null ? new ClaseDescripcionView(entidad) : null;
        }

        /// <summary>
        /// Busca todas las ClaseDescripcionView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="filters">Filtros aplicados sobre la lista de ClaseDescripcionView</param>
        /// <returns>Lista de ClaseDescripcionView que concuerda con el criterio de filtros</returns>
        public static List<ClaseDescripcionView> FindBy(List<ViewFilter> filters)
        {
            // The cast is needed because a bare null would match both the single-order and the
            // list overload. A null list means no ordering.
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// Busca todas las ClaseDescripcionView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="filters">Filtros aplicados sobre la lista de ClaseDescripcionView</param>
        /// <param name="anOrder">Orden que se debe aplicar a la consulta de ClaseDescripcionView</param>
        /// <returns>Lista de ClaseDescripcionView que concuerda con el criterio de filtros</returns>
        public static List<ClaseDescripcionView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            // One order is wrapped in a one-element list so that all ordering uses the list
            // overload. A null order becomes a list holding one null element.
            List<ViewFieldOrder> anOrderList = new List<ViewFieldOrder>();
            anOrderList.Add(anOrder);

            return FindBy(filters, anOrderList);
        }

        /// <summary>
        /// Busca todas las ClaseDescripcionView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="filters">Filtros aplicados sobre la lista de ClaseDescripcionView</param>
        /// <param name="orderList">Orden que se debe aplicar a la consulta de ClaseDescripcionView</param>
        /// <returns>Lista de ClaseDescripcionView que concuerda con el criterio de filtros</returns>
        public static List<ClaseDescripcionView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ClaseDescripcionView> views = new List<ClaseDescripcionView>();

            // View filters and orders are mapped to their entity equivalents before the query
            // runs.
            List<ClaseDescripcionEntity> entidades = ClaseDescripcionEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));

            // Each record is wrapped in a new view. No matches give an empty list, not null.
            foreach (ClaseDescripcionEntity entidad in entidades)
            {
                views.Add(new ClaseDescripcionView(entidad));
            }

            return views;
        }

        /// <summary>
        /// Busca todas las vistas ClaseDescripcionView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <returns>retorna obtiene la lista de ClaseDescripcionView</returns>
        public static List<ClaseDescripcionView> FindAll()
        {
            // The cast selects the list overload. An uncast null would be ambiguous between the
            // two FindAll overloads.
            return FindAll((List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// Busca todas las vistas ClaseDescripcionView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="anOrder">Orden que se debe aplicar a la consulta de ClaseDescripcionView</param>
        /// <returns>retorna obtiene la lista de ClaseDescripcionView</returns>
        public static List<ClaseDescripcionView> FindAll(ViewFieldOrder anOrder)
        {
            // As in FindBy, a single order becomes a one-element list, and a null order becomes a
            // list holding null.
            List<ViewFieldOrder> anOrderList = new List<ViewFieldOrder>();
            anOrderList.Add(anOrder);

            return FindAll(anOrderList);
        }

        /// <summary>
        /// Busca todas las vistas ClaseDescripcionView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="orderList">Orden que se debe aplicar a la consulta de ClaseDescripcionView</param>
        /// <returns>retorna obtiene la lista de ClaseDescripcionView</returns>
        public static List<ClaseDescripcionView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ClaseDescripcionView> views = new List<ClaseDescripcionView>();

            // No filters are applied here, only the mapped ordering.
            List<ClaseDescripcionEntity> entidades = ClaseDescripcionEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));

            foreach (ClaseDescripcionEntity entidad in entidades)
            {
                views.Add(new ClaseDescripcionView(entidad));
            }

            return views;
        }
    }
}
