using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using DALRITRO.eWedding.Data.Entities;
using DALRITRO.eWedding.BusinessLogic.Views;

namespace DALRITRO.eWedding.BusinessLogic.Handlers {
/// <summary>
/// Static finders that wrap each found InvitadoEntity in a new InvitadoView; nothing is cached
/// between calls.
/// </summary>
public class InvitadoHandler : AbstractHandler{
    /// <summary>
    /// Returns null, not an empty view, when no guest has this id.
    /// </summary>
    public static InvitadoView FindById(int id) {
        InvitadoEntity entidad = InvitadoEntity.FindById(id);
        if (entidad == null)
            return null;
        else
            return new InvitadoView(entidad);
    }
    
    public static List<InvitadoView> FindBy(List<ViewFilter> filters) {
        return FindBy(filters, (List<ViewFieldOrder>)null);
    }
    
    /// <summary>
    /// A null anOrder is still added, giving a one-item list holding null rather than a null list.
    /// </summary>
    public static List<InvitadoView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder) {
        List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        orderList.Add(anOrder);
        return FindBy(filters, orderList);
    }
    
    /// <summary>
    /// The result is always a new list, empty when nothing matches; filters and orders are mapped
    /// to entity form before the search.
    /// </summary>
    public static List<InvitadoView> FindBy(List<ViewFilter> filters,List<ViewFieldOrder> orderList) {
        List<InvitadoView> viewList = new List<InvitadoView>();
        List<InvitadoEntity> entities = InvitadoEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters), Order.MapViewOrderFieldsToFieldOrders(orderList));
        foreach (InvitadoEntity entity in entities)
            viewList.Add(new InvitadoView(entity));
        return viewList;        
    }
    
    public static List<InvitadoView> FindAll() {
        // The cast picks the list overload; a bare null would be ambiguous with the single
        // ViewFieldOrder overload.
        return FindAll((List<ViewFieldOrder>)null);
    }    
    
    public static List<InvitadoView> FindAll(ViewFieldOrder anOrder) {
        List<ViewFieldOrder> orderList = new List<ViewFieldOrder>();
        orderList.Add(anOrder);
        return FindAll(orderList);
    }
    
    public static List<InvitadoView> FindAll(List<ViewFieldOrder> orderList) {
        List<InvitadoView> viewList = new List<InvitadoView>();
        List<InvitadoEntity> entities = InvitadoEntity.FindAll(Order.MapViewOrderFieldsToFieldOrders(orderList));
        foreach (InvitadoEntity entity in entities)
            viewList.Add(new InvitadoView(entity));
        return viewList;        
    }

}
}
