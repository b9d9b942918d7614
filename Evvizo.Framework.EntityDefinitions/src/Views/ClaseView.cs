using System;
using System.Collections.Generic;

namespace Evvizo.Framework.EntityDefinitions.Views
{
  /// <summary>
  /// Editable view over a stored class definition and its attributes; also derives the names of the
  /// generated entity, view and handler types.
  /// </summary>
  public class ClaseView : Evvizo.Framework.BusinessLogic.AbstractView
  {

    #region Member's

    //Entity asociada
    Evvizo.Framework.EntityDefinitions.Entitys.ClaseEntity _clase;
    List<AtributoView> _atributos;
    ProyectoView _proyecto = null;

    #region ConstructorsAndInstance's

    //Constructor predeterminado que instancia una entidad nueva
    public ClaseView () { CrearVista( false ); }

    public ClaseView( bool createRelatedViews ) { CrearVista( createRelatedViews ); }


    private void CrearVista( bool createRelatedViews )
    {
      _clase = new Evvizo.Framework.EntityDefinitions.Entitys.ClaseEntity();
      if ( createRelatedViews )
      {
        Proyecto = new Evvizo.Framework.EntityDefinitions.Views.ProyectoView( true );
      }
    }


    /// <summary>
    /// A null entity leaves _clase unset, so any later property access throws.
    /// </summary>
    public ClaseView( Evvizo.Framework.EntityDefinitions.Entitys.ClaseEntity unaEntidad )
    {
      if ( unaEntidad != null ) _clase = unaEntidad;
    }

    #endregion

    #endregion

    #region Properties

    public Int32 Id
    {
      get { return _clase.Id; }
      set { _clase.Id = value; }
    }

    public Evvizo.Framework.EntityDefinitions.Views.ProyectoView Proyecto
    {
      get
      {
        // Built once on first read and cached; the project view passed to the setter is replaced
        // by a new view over its entity.
        if ( _proyecto == null ) if ( _clase.Proyecto != null ) _proyecto = new ProyectoView( _clase.Proyecto );
        return _proyecto;
      }
      set
      {
        if ( value != null )
        {
          _clase.Proyecto = value.MapToEntity();
          _proyecto = new ProyectoView( _clase.Proyecto );
        }
        else
        {
          _clase.Proyecto = null;
          _proyecto = null;
        }
      }

    }

    public String Nombre
    {
      get { return _clase.Nombre; }
      set { _clase.Nombre = value; }
    }

    public Boolean EsEntidadBasica
    {
      get { return _clase.EsEntidadBasica; }
      set { _clase.EsEntidadBasica = value; }
    }

    public String TablaPersistencia
    {
      get { return _clase.TablaPersistencia; }
      set { _clase.TablaPersistencia = value; }
    }

    public String NamespaceEntidad
    {
      get { return _clase.NamespaceEntidad; }
      set { _clase.NamespaceEntidad = value; }
    }

    public String NamespaceView
    {
      get { return _clase.NamespaceView; }
      set { _clase.NamespaceView = value; }
    }

    public String NamespaceHandler
    {
      get { return _clase.NamespaceHandler; }
      set { _clase.NamespaceHandler = value; }
    }

    public Boolean EsCacheable
    {
      get { return _clase.EsCacheable; }
      set { _clase.EsCacheable = value; }
    }

    public List<Evvizo.Framework.EntityDefinitions.Views.AtributoView> Atributos
    {
      get
      {
        bool noLoDebeCargar = true;
        // Loaded only while the cache is empty; a null attribute list on the entity makes the
        // foreach below throw.
        if ( _atributos == null ) noLoDebeCargar = false;
        if ( ! noLoDebeCargar )
        {
          List<Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity> entidades = _clase.Atributos;
          _atributos = new List<AtributoView>();
          foreach ( Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity entidad in entidades )
          {
            // Instancio las View y las pongo en la lista
            _atributos.Add( new Evvizo.Framework.EntityDefinitions.Views.AtributoView( entidad ) );            
          }
        }
        return _atributos;
      }
      set                   
      {
        // The given list is cached as is, while the entity gets a new list of the same entities,
        // so adding to one list later does not change the other.
        _atributos = value;
        if ( value != null )
        {
          List<Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity> entities = new List<Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity>();
          foreach ( AtributoView view in value )
          {
            entities.Add( view.MapToEntity() );
          }
          _clase.Atributos = entities;
        }
        else
        {
          _clase.Atributos = null;
        }
      }
    }

    public Boolean CrearEntity
    {
      get { return _clase.CrearEntity; }
      set { _clase.CrearEntity = value; }
    }

    public Boolean CrearView
    {
      get { return _clase.CrearView; }
      set { _clase.CrearView = value; }
    }

    public Boolean CrearHandler
    {
      get { return _clase.CrearHandler; }
      set { _clase.CrearHandler = value; }
    }

        public DateTime? FechaGeneracion
        {
            get { return _clase.FechaGeneracion; }
            set { _clase.FechaGeneracion = value; }
        }

        public DateTime? FechaEdicion
        {
            get { return _clase.FechaEdicion; }
            set { _clase.FechaEdicion = value; }
        }

    #endregion

    #region Methods
    //Obtengo la referencia de mi atributo
    public Evvizo.Framework.EntityDefinitions.Entitys.ClaseEntity MapToEntity()
    {
       return _clase;
    }

    public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
    {
      return MapToEntity();
    }


    /// <summary>
    /// Makes the entity's attribute list match Atributos: drops entities whose Id no view has, then
    /// appends views with Id 0.
    /// </summary>
    public override void SynchronizeCollections()
    {
       
      //Borro los elementos que no vienen en la lista
      for ( int i = 0; i < _clase.Atributos.Count; i++ )
      {
        Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity ent = _clase.Atributos[i];
        Boolean encontrado = false;
        foreach ( Evvizo.Framework.EntityDefinitions.Views.AtributoView v in Atributos )
        {
          if ( ent.Id == v.Id )
          {
            encontrado = true;
            break;
          }
        }
        if ( ! encontrado )
        {
          // Stepping i back keeps the element that slid into index i from being skipped.
          _clase.Atributos.RemoveAt( i );
          i--;
        }
      }

      //Agrego los elementos nuevos que no están ya que trabajo sobre una List<>
      foreach ( Evvizo.Framework.EntityDefinitions.Views.AtributoView v in Atributos )
      {
        // Only views with Id 0 are new; one already in the entity list is not added again.
        if ( v.Id == 0 && ! _clase.Atributos.Contains( v.MapToEntity() ) ) _clase.Atributos.Add( v.MapToEntity() );
      }
    }

    #endregion

    #region Extended Methods

    public string NombreEntidad
    {
      get
      {
        return Nombre + "Entity";
      }
    }

    /// <summary>
    /// Gives the same name as NombreEntidad.
    /// </summary>
    public string NombreEntidadBasica
    {
      get
      {
        return Nombre + "Entity";
      }
    }

    public string NombreHandler
    {
      get
      {
        return Nombre + "Handler";
      }
    }

    public string NombreView
    {
      get
      {
        return Nombre + "View";
      }
    }
    #endregion
  }
}
