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
  /// Wraps a ClienteEntity for the presentation layer, with its projects exposed as ProyectoView
  /// children.
  /// </summary>
  public class ClienteView: AbstractView 
  {
    #region Attributes
    private ClienteEntity _cliente;
    
    // One To Many Collection
    private List<ProyectoView> _proyectos;
    #endregion // Attributes

    #region Create Methods
    public ClienteView() 
    {
      CrearVista(false);
    }

    public ClienteView(Boolean createRelatedViews) 
    {
      CrearVista(createRelatedViews);
    }

    private void CrearVista(Boolean createRelatedViews) 
    {
      _cliente = new ClienteEntity();
      if (createRelatedViews) 
      {      
      }
    }

    /// <summary>
    /// A null entity leaves the wrapped record unset, so later property access throws.
    /// </summary>
    public ClienteView(ClienteEntity unaEntidad) 
    {
      if (unaEntidad != null)
        _cliente = unaEntidad;
    }
    #endregion Create Methods
        
    #region Getter and Setter of Attributes
    public int Id 
    {
     get 
     { 
       return _cliente.Id; 
     }
     set 
     { 
       _cliente.Id = value; 
     }
    }

    public string Nombre 
    {
     get 
     { 
       return _cliente.Nombre; 
     }
     set 
     { 
       _cliente.Nombre = value; 
     }
    }

    public DateTime FechaCreacion 
    {
     get 
     { 
       return _cliente.FechaCreacion; 
     }
     set 
     { 
       _cliente.FechaCreacion = value; 
     }
    }

    public List<ProyectoView> Proyectos {
      get {
        // Cached on first read; throws if the entity's project list is null.
        if (_proyectos == null)
        {
          var childrens = _cliente.Proyectos;
          _proyectos = new List<ProyectoView>();
          foreach (var item in childrens)
          {
            _proyectos.Add(new ProyectoView(item));
          }
        }
        
        return _proyectos;
      }
      set {
        // Setting null clears both the cached views and the entity's project list.
        _proyectos = value;
        if (value != null)
        {
          var childrens = new List<Evvizo.Framework.EntityDefinitions.Entitys.ProyectoEntity>();      
          foreach (var subview in value)
          {
            childrens.Add(subview.MapToEntity());      
          }
          _cliente.Proyectos = childrens;
        }
        else
        {
          _cliente.Proyectos = null;
        }
      }
    }

    #endregion

    public ClienteEntity MapToEntity()
    {
      return _cliente;
    }
    
    public override Entity MapToBaseEntity()
    {
      return MapToEntity();
    }
    
    #region Synchronize Collections
    /// <summary>
    /// Drops entity projects whose Id is missing from Proyectos, then adds views with Id zero. For
    /// example, entity ids 3 and 5 against view ids 5 and 0 leave 5 plus the new project.
    /// </summary>
    public override void SynchronizeCollections() {
      for (var i = 0; i < _cliente.Proyectos.Count; i++) {
        var current = _cliente.Proyectos[i];
        var found = false;

        foreach (var item in Proyectos) {
          if (current.Id == item.Id) {
            found = true;
            break;
          }
        }
        if (!found) {
          _cliente.Proyectos.RemoveAt(i);
          // Compensates for RemoveAt shifting the next element into index i.
          i--;
        }
      }

      for (var j = 0; j < Proyectos.Count; j++) {
        var itemView = Proyectos[j];
        if (itemView.Id == 0 && !_cliente.Proyectos.Contains(itemView.MapToEntity()))
          _cliente.Proyectos.Add(itemView.MapToEntity());
      }
    }
    #endregion // Synchronize Collections
  }
}
