using System;
using System.Collections.Generic;

using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.Exceptions;
using Evvizo.Framework.EntityDefinitions.Entitys;

namespace Evvizo.Framework.EntityDefinitions.Handlers 
{
  /// <summary>
  /// Static lookups that wrap each matching ProyectoEntity in a ProyectoView.
  /// </summary>
  public class ProyectoHandler : AbstractHandler
  {
    /// <summary>
    /// Returns null rather than an empty view when no project has this id.
    /// </summary>
    public static Evvizo.Framework.EntityDefinitions.Views.ProyectoView FindById(Int32 id) 
    {
      var result = ProyectoEntity.FindById(id);
      if (result == null)
        return null;
      else return new Evvizo.Framework.EntityDefinitions.Views.ProyectoView(result);
    }

    public static List<Evvizo.Framework.EntityDefinitions.Views.ProyectoView> FindBy(List<ViewFilter> filters) 
    {
      // The cast picks the list overload; a bare null would be ambiguous between the two order
      // overloads.
      return FindBy(filters, (List<ViewFieldOrder>)null);
    }

    public static List<Evvizo.Framework.EntityDefinitions.Views.ProyectoView> FindBy(List<ViewFilter> filters, ViewFieldOrder anOrder) 
    {
      // A null order still yields a one-element list holding null.
      var orderList = new List<ViewFieldOrder>();
      orderList.Add(anOrder);
      return FindBy(filters,orderList);
    }

    public static List<Evvizo.Framework.EntityDefinitions.Views.ProyectoView> FindBy(List<ViewFilter> filters, List<ViewFieldOrder> orderList) 
    {
      var views = new List<Evvizo.Framework.EntityDefinitions.Views.ProyectoView>();
      // Only the filters reach the entity query; orderList is not applied here, so the results
      // keep the query's own order.
      var result = ProyectoEntity.FindBy (Evvizo.Framework.BusinessLogic.Handlers.Filter.MapViewFiltersToEntityFilters(filters));
      foreach (var ent in result) 
      {
        views.Add(new Evvizo.Framework.EntityDefinitions.Views.ProyectoView(ent));
      }
      return views;
    }
    
    public static List<Evvizo.Framework.EntityDefinitions.Views.ProyectoView> FindAll() 
    {
      // Cast selects the list overload, which receives null as the order list.
      return FindAll((List<ViewFieldOrder>)null);
    }

    public static List<Evvizo.Framework.EntityDefinitions.Views.ProyectoView> FindAll(ViewFieldOrder anOrder) 
    {
      var orderList = new List<ViewFieldOrder>();
      orderList.Add(anOrder);
      return FindAll(orderList);
    }

    public static List<Evvizo.Framework.EntityDefinitions.Views.ProyectoView> FindAll(List<ViewFieldOrder> orderList) 
    {
      var views = new List<Evvizo.Framework.EntityDefinitions.Views.ProyectoView>();
      // Result views come back in the order given by the mapped field orders.
      var result = ProyectoEntity.FindAll(Evvizo.Framework.BusinessLogic.Handlers.Order.MapViewOrderFieldsToFieldOrders(orderList));
      foreach (var ent in result) 
      {
        views.Add(new Evvizo.Framework.EntityDefinitions.Views.ProyectoView(ent));
      }
      return views;
    }
  }
}
