using System.Collections.Generic;

namespace Evvizo.Framework.EntityDefinitions.Handlers
{
  /// <summary>
  /// Static lookups of stored enumeration definitions, each result wrapped in a new view.
  /// </summary>
  public class DefinicionEnumHandler : Evvizo.Framework.BusinessLogic.AbstractHandler
  {
    /// <summary>
    /// Busca un registro por Id y devuelve un objeto DefinicionEnumView
    /// </summary>
    public static Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView FindById( int id )
    {
      Evvizo.Framework.EntityDefinitions.Entitys.DefinicionEnumEntity entidad = Evvizo.Framework.EntityDefinitions.Entitys.DefinicionEnumEntity.FindById( id );
      // No match gives null rather than an exception.
      if ( entidad == null ) return null;
      return new Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView( entidad );
    }

    /// <summary>
    /// Busca un objeto DefinicionEnumView por la lista de filtros
    /// </summary>
    public static List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView> FindBy( List<Evvizo.Framework.BusinessLogic.Views.Filters.ViewFilter> filters )
    {
      // Cast picks the list overload; without it the null call would match both order overloads.
      return FindBy( filters, (List<Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder>) null );
    }
    
    /// <summary>
    /// Busca un objeto DefinicionEnumView por la lista de filtros y un Order
    /// </summary>
    public static List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView> FindBy( List<Evvizo.Framework.BusinessLogic.Views.Filters.ViewFilter> filters, Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder anOrder )
    {
      List<Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder> ordenLista = new List<Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder>();
      // A null order still produces a one-element list holding null.
      ordenLista.Add( anOrder );
      return FindBy( filters, ordenLista );
    }
    
    /// <summary>
    /// Busca un objeto DefinicionEnumEntity por la lista de filtros y una lista de Order's
    /// </summary>
    public static List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView> FindBy( List<Evvizo.Framework.BusinessLogic.Views.Filters.ViewFilter> filters, List<Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder> orderList )
    {
      // The order list is never passed on, so results come back in whatever order the entity query
      // returns.
      List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView> resultados = new List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView>();

      // An empty result gives an empty list, never null.
      List<Evvizo.Framework.EntityDefinitions.Entitys.DefinicionEnumEntity> entidades = Evvizo.Framework.EntityDefinitions.Entitys.DefinicionEnumEntity.FindBy( Evvizo.Framework.BusinessLogic.Handlers.Filter.MapViewFiltersToEntityFilters( filters ) );
      foreach ( Evvizo.Framework.EntityDefinitions.Entitys.DefinicionEnumEntity entidad in entidades ) resultados.Add( new Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView( entidad ) );

      return resultados;
    }

    /// <summary>
    /// Busca todos los objetos DefinicionEnumView
    /// </summary>
    public static List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView> FindAll()
    {
      // Cast picks the list overload; a bare null would match both order overloads.
      return FindAll( (List<Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder>) null );
    }

    /// <summary>
    /// Busca todos los objetos DefinicionEnumView con un objeto Order
    /// </summary>
    public static List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView> FindAll( Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder anOrder )
    {
      // A null order still produces a one-element list holding null, which is then mapped.
      List<Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder> ordenLista = new List<Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder>();
      ordenLista.Add( anOrder );
      return FindAll( ordenLista );
    }

    /// <summary>
    /// Busca todos los objetos DefinicionEnumView con una lista de Order's
    /// </summary>
    public static List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView> FindAll( List<Evvizo.Framework.BusinessLogic.Views.Order.ViewFieldOrder> orderList )
    {
      
      List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView> resultados = new List<Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView>();

      // Unlike FindBy, the orders are passed on to the entity query here.
      List<Evvizo.Framework.EntityDefinitions.Entitys.DefinicionEnumEntity> entidades = Evvizo.Framework.EntityDefinitions.Entitys.DefinicionEnumEntity.FindAll( Evvizo.Framework.BusinessLogic.Handlers.Order.MapViewOrderFieldsToFieldOrders( orderList ) );
      foreach ( Evvizo.Framework.EntityDefinitions.Entitys.DefinicionEnumEntity entidad in entidades ) resultados.Add( new Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView( entidad ) );

      return resultados;

    }
  }
}
