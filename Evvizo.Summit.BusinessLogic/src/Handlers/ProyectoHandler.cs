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
    public class ProyectoHandler : AbstractHandler
    {
        /// <summary>
        /// Busca las vistas ProyectoView que concuerden con todas las restricciones aplicadas
        /// a la operación
        /// </summary>
        /// <param name="id">definición del id a buscar</param>
        /// <returns>retorna la vista</returns>
        public static ProyectoView FindById(long id)
        {
            // Returns null rather than an empty view when no stored record has this id.
            ProyectoEntity entidad = ProyectoEntity.FindById(id);
            return entidad != null ? new ProyectoView(entidad) : null;
        }

        /// <summary>
        /// Busca todas las ProyectoView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="filters">Filtros aplicados sobre la lista de ProyectoView</param>
        /// <returns>Lista de ProyectoView que concuerda con el criterio de filtros</returns>
        public static List<ProyectoView> FindBy(List<ViewFilter> filters)
        {
            // The cast is needed because a bare null would match both the single-order and the
            // list overload, and the call would not compile. A null list means no ordering is
            // passed on.
            return FindBy(filters, (List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// Busca todas las ProyectoView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="filters">Filtros aplicados sobre la lista de ProyectoView</param>
        /// <param name="anOrder">Orden que se debe aplicar a la consulta de ProyectoView</param>
        /// <returns>Lista de ProyectoView que concuerda con el criterio de filtros</returns>
        public static List<ProyectoView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            // The single order is wrapped in a one-element list so that all ordering goes through
            // the list overload. A null order still yields a list holding one null element.
            List<ViewFieldOrder> anOrderList = new List<ViewFieldOrder>();
            anOrderList.Add(anOrder);

            return FindBy(filters, anOrderList);
        }

        /// <summary>
        /// Busca todas las ProyectoView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="filters">Filtros aplicados sobre la lista de ProyectoView</param>
        /// <param name="orderList">Orden que se debe aplicar a la consulta de ProyectoView</param>
        /// <returns>Lista de ProyectoView que concuerda con el criterio de filtros</returns>
        public static List<ProyectoView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            List<ProyectoView> views = new List<ProyectoView>();

            // View filters and orders are translated into their entity forms before the query, so
            // callers never deal with entity-level filter types.
            List<ProyectoEntity> entidades = ProyectoEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));

            // Each stored record is wrapped in its own view. An empty result gives an empty list,
            // not null.
            foreach (ProyectoEntity entidad in entidades)
            {
                views.Add(new ProyectoView(entidad));
            }

            return views;
        }

        /// <summary>
        /// Busca todas las vistas ProyectoView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <returns>retorna obtiene la lista de ProyectoView</returns>
        public static List<ProyectoView> FindAll()
        {
            // The cast picks the list overload. A bare null would be ambiguous with the
            // single-order overload.
            return FindAll((List<ViewFieldOrder>)null);
        }

        /// <summary>
        /// Busca todas las vistas ProyectoView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="anOrder">Orden que se debe aplicar a la consulta de ProyectoView</param>
        /// <returns>retorna obtiene la lista de ProyectoView</returns>
        public static List<ProyectoView> FindAll(ViewFieldOrder anOrder)
        {
            // Same wrapping as in FindBy: one order becomes a one-element list, and a null order
            // becomes a list holding null.
            List<ViewFieldOrder> anOrderList = new List<ViewFieldOrder>();
            anOrderList.Add(anOrder);

            return FindAll(anOrderList);
        }

        /// <summary>
        /// Busca todas las vistas ProyectoView que concuerden con todas las restricciones aplicadas
        /// </summary>
        /// <param name="orderList">Orden que se debe aplicar a la consulta de ProyectoView</param>
        /// <returns>retorna obtiene la lista de ProyectoView</returns>
        public static List<ProyectoView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ProyectoView> views = new List<ProyectoView>();

            // FindAll applies no filters, only the mapped ordering.
            List<ProyectoEntity> entidades = ProyectoEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));

            foreach (ProyectoEntity entidad in entidades)
            {
                views.Add(new ProyectoView(entidad));
            }

            return views;
        }
    }
}
