using System;
using System.Collections.Generic;

using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.EntityDefinitions;
using Evvizo.Framework.EntityDefinitions.Entitys;
using Evvizo.Framework.Exceptions;

namespace Evvizo.Framework.EntityDefinitions.Views 
{
  /// <summary>
  /// Wraps a ProyectoEntity for the presentation layer; every scalar property reads and writes
  /// straight through to the wrapped entity.
  /// </summary>
  public class ProyectoView: AbstractView 
  {
    #region Attributes
    private ProyectoEntity _proyecto;
    
    // One To Many Collection
    private List<ClaseView> _clases;
    
    private ClienteView _cliente = null;
    #endregion // Attributes

    #region Create Methods
    public ProyectoView() 
    {
      CrearVista(false);
    }

    public ProyectoView(Boolean createRelatedViews) 
    {
      CrearVista(createRelatedViews);
    }

    private void CrearVista(Boolean createRelatedViews) 
    {
      _proyecto = new ProyectoEntity();
      if (createRelatedViews) 
      {
        // Builds an empty client view and, through the setter, attaches its entity to the new
        // project entity.
        Cliente = new ClienteView(true);      
      }
    }

    /// <summary>
    /// A null entity leaves the wrapped record unset, so any later property access on this view
    /// throws.
    /// </summary>
    public ProyectoView(ProyectoEntity unaEntidad) 
    {
      if (unaEntidad != null)
        _proyecto = unaEntidad;
    }
    #endregion Create Methods
        
    #region Getter and Setter of Attributes
    public int Id 
    {
     get 
     { 
       return _proyecto.Id; 
     }
     set 
     { 
       _proyecto.Id = value; 
     }
    }

    public ClienteView Cliente 
    {
      // Built lazily from the entity's client and cached; stays null while the entity has no
      // client.
      get 
      {
        if(_cliente == null)
          if (_proyecto.Cliente != null)
            _cliente = new ClienteView(_proyecto.Cliente);
    
        return _cliente;
      }
      set
      {
        if(value != null)
        {
          // Stores the entity behind the given view, then rewraps it so the cached view and the
          // entity share one record.
          _proyecto.Cliente = value.MapToEntity();
          _cliente = new ClienteView(_proyecto.Cliente);
        }
        else
        {
          _proyecto.Cliente = null;
          _cliente = null;
        }
      }
    }

    public string Nombre 
    {
     get 
     { 
       return _proyecto.Nombre; 
     }
     set 
     { 
       _proyecto.Nombre = value; 
     }
    }

    public List<ClaseView> Clases {
      get {
        // Built once from the entity's children; later changes to the entity list are not
        // reflected in this cached list.
        if (_clases == null)
        {
          var childrens = _proyecto.Clases;
          _clases = new List<ClaseView>();
          foreach (var item in childrens)
          {
            _clases.Add(new ClaseView(item));
          }
        }
        
        return _clases;
      }
      set {
        // Replacing the list also rebuilds the entity's children from each subview's entity,
        // keeping both sides in step.
        _clases = value;
        if (value != null)
        {
          var childrens = new List<Evvizo.Framework.EntityDefinitions.Entitys.ClaseEntity>();      
          foreach (var subview in value)
          {
            childrens.Add(subview.MapToEntity());      
          }
          _proyecto.Clases = childrens;
        }
        else
        {
          _proyecto.Clases = null;
        }
      }
    }

    public DateTime FechaCreacion 
    {
     get 
     { 
       return _proyecto.FechaCreacion; 
     }
     set 
     { 
       _proyecto.FechaCreacion = value; 
     }
    }

    public string Path 
    {
     get 
     { 
       return _proyecto.Path; 
     }
     set 
     { 
       _proyecto.Path = value; 
     }
    }

    #endregion

    public ProyectoEntity MapToEntity()
    {
      return _proyecto;
    }
    
    public override Entity MapToBaseEntity()
    {
      return MapToEntity();
    }
    
    #region Synchronize Collections
    /// <summary>
    /// Removes entity children whose Id has no match in the view list, then appends views with Id
    /// zero as new children. Needs a non-null entity list.
    /// </summary>
    public override void SynchronizeCollections() {
      for (var i = 0; i < _proyecto.Clases.Count; i++) {
        var current = _proyecto.Clases[i];
        var found = false;

        foreach (var item in Clases) {
          if (current.Id == item.Id) {
            found = true;
            break;
          }
        }
        if (!found) {
          _proyecto.Clases.RemoveAt(i);
          // Steps back so the element shifted into slot i is checked after the removal.
          i--;
        }
      }

      for (var j = 0; j < Clases.Count; j++) {
        var itemView = Clases[j];
        // Id zero marks a child not yet stored; children with other ids are kept or dropped only
        // by the first loop.
        if (itemView.Id == 0 && !_proyecto.Clases.Contains(itemView.MapToEntity()))
          _proyecto.Clases.Add(itemView.MapToEntity());
      }
    }
    #endregion // Synchronize Collections
  }
}
