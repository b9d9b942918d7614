using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.EntityDefinitions.Entitys;
using Evvizo.Framework.EntityDefinitions.Views;
using Evvizo.Framework.Persistencia;
using System.Collections.Generic;

namespace Evvizo.Framework.EntityDefinitions.Handlers
{
    public class ValorEnumHandler : AbstractHandler
    {
        public static ValorEnumView FindById(int id)
        {
            ValorEnumEntity _entity = Evvizo.Framework.EntityDefinitions.Entitys.ValorEnumEntity.FindById(id);
            // No stored value for the id gives null rather than an exception.
            if (_entity == null) return null;
            return new Evvizo.Framework.EntityDefinitions.Views.ValorEnumView(_entity);
        }

        public static List<ValorEnumView> FindBy(List<ViewFilter> filters)
        {
            // The cast is required because a bare null would match both the single-order and the
            // list-of-orders overloads, and the call would not compile.
            return FindBy(filters, (List<ViewFieldOrder>) null);
        }

        public static List<ValorEnumView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> _orderList = new List<ViewFieldOrder>();
            // A null anOrder is still added, giving a one-element list holding null rather than a
            // null list.
            _orderList.Add(anOrder);
            return FindBy(filters, _orderList);
        }

        public static List<ValorEnumView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList)
        {
            // The result list is created before querying, so no matches give an empty list.
            List<ValorEnumView> _viewResult = new List<ValorEnumView>();
            List<ValorEnumEntity> _result = Evvizo.Framework.EntityDefinitions.Entitys.ValorEnumEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ValorEnumEntity _item in _result)
            {
                // Each entity is wrapped one-to-one in a view, keeping the entity query's
                // sequence.
                _viewResult.Add(new Evvizo.Framework.EntityDefinitions.Views.ValorEnumView(_item));
            }
            return _viewResult;
        }

        public static List<ValorEnumView> FindAll()
        {
            // The cast picks the list overload; a bare null would be ambiguous between the two
            // FindAll overloads.
            return FindAll((List<ViewFieldOrder>) null);
        }

        public static List<ValorEnumView> FindAll(ViewFieldOrder anOrder)
        {
            List<ViewFieldOrder> _orderList = new List<ViewFieldOrder>();
            _orderList.Add(anOrder);
            return FindAll(_orderList);
        }

        public static List<ValorEnumView> FindAll(List<ViewFieldOrder> orderList)
        {
            List<ValorEnumView> _viewResult = new List<ValorEnumView>();
            List<ValorEnumEntity> _result = Evvizo.Framework.EntityDefinitions.Entitys.ValorEnumEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
            foreach (ValorEnumEntity _item in _result)
            {
                _viewResult.Add(new Evvizo.Framework.EntityDefinitions.Views.ValorEnumView(_item));
            }
            return _viewResult;
        }

    }
}
