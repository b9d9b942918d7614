using System;
using Evvizo.Summit.Data.Entities;
using Evvizo.Framework.BusinessLogic;
using System.Collections.Generic;

namespace Evvizo.Summit.BusinessLogic.Views
{
	/// <summary>
    /// Es el encagardo de mantener la identidad de información en la capa de negocio,
    /// además se encarga de la comunicación con las entidades y las interfaces graficas de usuario.
    /// Cada View es una respectiva tranformación entre las Entity y las GUI
    /// </summary>
    public class ClaseView : AbstractView
    {
        /// <summary>
        /// True when at least one VistaView record has this class's Id in its ClaseVista field.
        /// </summary>
        public bool EsVista
        {
            get
            {
                try
                {
                    List<Framework.BusinessLogic.Views.Filters.ViewFilter> filters = new List<Framework.BusinessLogic.Views.Filters.ViewFilter>();
                    filters.Add(new Framework.BusinessLogic.Views.Filters.ViewCommonFilter("ClaseVista", Id));
                    List<VistaView> vitas = BusinessLogic.Handlers.VistaHandler.FindBy(filters);
                    return (vitas.Count > 0);
                }
                catch
                { return false; }
            }
        }
        /// <summary>
        /// Gets a string representation of the FechaGeneracion date where
        /// if the FechaGeneracion is null, it returns an empty string, else it returns the
        /// FechaGeneracion in the following format depending on the current culture: "dd/MM/yy".
        /// </summary> 
        public string FechaGeneracionConFormato
        {
            get
            {
                try
                {
                    string date = string.Empty;
                    // A null FechaGeneracion gives an empty string here. With no space to find, an
                    // empty string is returned.
                    date = FechaGeneracion.ToString();
                    // Called on a string, this overload returns the same text, so the culture used
                    // is the one applied by the DateTime conversion above.
                    date = date.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat);
                    // Only the text before the first space is kept, which drops the time part. For
                    // example, "25/03/2011 14:05:00" becomes "25/03/2011".
                    int espacio = date.IndexOf(" ");
                    if (espacio >= 0)
                        date = date.Substring(0, espacio);
                    return date.Trim();
                }
                catch (System.Exception e) { throw e; }
            }
        }        /// <summary>
        /// Gets a string representation of the FechaEdicion date where
        /// if the FechaEdicion is null, it returns an empty string, else it returns the
        /// FechaEdicion in the following format depending on the current culture: "dd/MM/yy".
        /// </summary> 
        public string FechaEdicionConFormato
        {
            get
            {
                try
                {
                    string date = string.Empty;
                    // Same steps as FechaGeneracionConFormato: null becomes an empty string, and
                    // only the text before the first space is kept.
                    date = FechaEdicion.ToString();
                    date = date.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat);
                    int espacio = date.IndexOf(" ");
                    if (espacio >= 0)
                        date = date.Substring(0, espacio);
                    return date.Trim();
                }
                catch (System.Exception e) { throw e; }
            }
        }
        /// <summary>
        /// Generated type names come from Nombre plus a suffix. For example, Nombre "Cliente" gives
        /// "ClienteEntity", "ClienteHandler" and "ClienteView". If Nombre is null, only the suffix
        /// remains.
        /// </summary>
        public string NombreEntidad { get { return this.Nombre + "Entity"; } }
        /// <summary>
        /// This gives the same "Entity" suffix as NombreEntidad, so both names are always equal.
        /// </summary>
        public string NombreEntidadBasica { get { return this.Nombre + "Entity"; } }
        public string NombreHandler { get { return this.Nombre + "Handler"; } }
        public string NombreView { get { return this.Nombre + "View"; } }

        /// <summary>
        /// This is a cache for Proyecto. It is filled lazily from the entity, or by the setter.
        /// </summary>
        private ProyectoView _proyecto = null;

        /// <summary>
        /// Constructor
        /// Crea la vista a partir de una entidad
        /// </summary>
        public ClaseView()
        {
            // The parameterless form never creates the related project view.
            CrearVista(false);
        }

        /// <summary>
        /// Constructor
        /// Crea la vista a partir de una entidad
        /// </summary>
        /// <param name="createRelatedViews">Indica si deben crearse las vistas relacionadas</param>
        public ClaseView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }

        /// <summary>
        /// Crea la vista a partir de una entidad
        /// </summary>
        /// <param name="createRelatedViews">Indica si deben crearse las vistas relacionadas</param>
        private void CrearVista(bool createRelatedViews)
        {
            // A new, empty entity is created. Every property of this view reads and writes that
            // entity.
            _cClase = new ClaseEntity();

            if (createRelatedViews)
            {
                // This goes through the setter, so the entity's Proyecto is also set to the new
                // project's entity.
                Proyecto = new ProyectoView(true);
            }
        }

        /// <summary>
        /// Constructor utilizado para generar un objeto de tipo ClaseView a partir
        /// de una entidad del tipo ClaseEntity
        /// </summary>
        /// <param name="unaEntidad">Entidad a partir de la cual se creará la vista</param>
        public ClaseView(ClaseEntity unaEntidad)
        {
            // With a null argument no entity is assigned, so _cClase stays null.
            if (unaEntidad != null)
                this._cClase = unaEntidad;
        }

        /// <summary>
        /// Variable que almacena una entidad del tipo ClaseEntity
        /// </summary>
        private ClaseEntity _cClase;

        /// <summary>
        /// Permite obtener o establecer el valor de _cClase.Id
        /// </summary>
        public long Id
        {
            get { return _cClase.Id; }
            set { _cClase.Id = value; }
        }

        /// <summary>
        /// Obtiene o establece ProyectoView
        /// </summary>
        public ProyectoView Proyecto
        {
            get
            {
                // The project view is built once, on first read. Later changes to _cClase.Proyecto
                // made outside this setter are not picked up while the cache is set.
                if (_proyecto == null)
                {
                    if (_cClase.Proyecto != null)
                        _proyecto = new ProyectoView(_cClase.Proyecto);
                }

                return _proyecto;
            }
            set
            {
                if (value != null)
                {
                    // The entity link is stored first, and the cached view then wraps that same
                    // entity object, so both always point at one record.
                    _cClase.Proyecto = value.MapToEntity();
                    _proyecto = new ProyectoView(_cClase.Proyecto);
                }
                else
                {
                    // Clearing both the link and the cache keeps the getter from returning a stale
                    // project.
                    _cClase.Proyecto = null;
                    _proyecto = null;
                }
            }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.Nombre
        /// </summary>
        public string Nombre
        {
            get { return _cClase.Nombre; }
            set { _cClase.Nombre = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.EsEntidadBasica
        /// </summary>
        public bool? EsEntidadBasica
        {
            get { return _cClase.EsEntidadBasica; }
            set { _cClase.EsEntidadBasica = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.TablaPersistencia
        /// </summary>
        public string TablaPersistencia
        {
            get { return _cClase.TablaPersistencia; }
            set { _cClase.TablaPersistencia = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.NamespaceEntidad
        /// </summary>
        public string NamespaceEntidad
        {
            get { return _cClase.NamespaceEntidad; }
            set { _cClase.NamespaceEntidad = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.NamespaceView
        /// </summary>
        public string NamespaceView
        {
            get { return _cClase.NamespaceView; }
            set { _cClase.NamespaceView = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.NamespaceHandler
        /// </summary>
        public string NamespaceHandler
        {
            get { return _cClase.NamespaceHandler; }
            set { _cClase.NamespaceHandler = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.EsCacheable
        /// </summary>
        public bool? EsCacheable
        {
            get { return _cClase.EsCacheable; }
            set { _cClase.EsCacheable = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.CrearEntity
        /// </summary>
        public bool? CrearEntity
        {
            get { return _cClase.CrearEntity; }
            set { _cClase.CrearEntity = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.CrearView
        /// </summary>
        public bool? CrearView
        {
            get { return _cClase.CrearView; }
            set { _cClase.CrearView = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.CrearHandler
        /// </summary>
        public bool? CrearHandler
        {
            get { return _cClase.CrearHandler; }
            set { _cClase.CrearHandler = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.FechaGeneracion
        /// </summary>
        public DateTime? FechaGeneracion
        {
            get { return _cClase.FechaGeneracion; }
            set { _cClase.FechaGeneracion = value; }
        }


        

        /// <summary>
        /// This is a cache for Atributos. It is built from the entity on first read, or replaced by
        /// the setter.
        /// </summary>
        private List<AtributoView> _atributos;

        /// <summary>
        /// Permite obtener o establecer la lista AtributoView
        /// </summary>
        public List<AtributoView> Atributos
        {
            get
            {
                // The view list is built only once. After that it is the working copy that
                // SynchronizeCollections compares against the entity list.
                if (_atributos == null)
                {
                    List<AtributoEntity> entidades = _cClase.Atributos;
                    _atributos = new List<AtributoView>();

                    foreach (AtributoEntity entidad in entidades)
                    {
                        _atributos.Add(new AtributoView(entidad));
                    }
                }

                return _atributos;
            }
            set
            {
                // The caller's list itself becomes the cache, so later edits to that list are seen
                // by SynchronizeCollections.
                _atributos = value;

                if (value != null)
                {
                    // A fresh entity list is built from the views, so the entity holds exactly the
                    // entities of the assigned views at this moment.
                    List<AtributoEntity> entidades = new List<AtributoEntity>();
                    foreach (AtributoView view in value)
                    {
                        entidades.Add(view.MapToEntity());
                    }

                    _cClase.Atributos = entidades;
                }
                else
                {
                    // A null assignment clears both the cache and the entity list. The next read
                    // then rebuilds the cache from _cClase.Atributos.
                    _cClase.Atributos = null;
                }
            }
        }



        /// <summary>
        /// Permite obtener y establecer el valor de _cClase.FechaEdicion
        /// </summary>
        public DateTime? FechaEdicion
        {
            get { return _cClase.FechaEdicion; }
            set { _cClase.FechaEdicion = value; }
        }

        /// <summary>
        /// Obtiene el valor de ClaseEntity contenido dentro de la View (Permite el acceso
        /// a la propiedad de la clase en forma individual o en conjunto)
        /// </summary>
        public ClaseEntity MapToEntity()
        {
            // This returns the wrapped entity itself, not a copy. Changes made through the
            // returned entity show up in this view.
            return _cClase;
        }

        /// <summary>
        /// Retorna la entidad asociada a la vista
        /// </summary>
        /// <returns>Retorna la entidad</returns>
        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return MapToEntity();
        }

        /// <summary>
        /// Sincroniza las colecciones de los campos de la view con los campos de la entity
        /// </summary>
        public override void SynchronizeCollections()
        {
            //recorrido de la coleccion Atributos
            for (int i = 0; i < _cClase.Atributos.Count; i++)
            {
                // The first pass removes every entity whose Id matches no view. For example,
                // entity Ids [3,5,7] with view Ids [5,0] leave [5].
                AtributoEntity entidad = _cClase.Atributos[i];
                bool isFound = false;

                // If Atributos has not been read yet, reading it here builds the views from this
                // same entity list, so nothing is removed.
                foreach (AtributoView view in this.Atributos)
                {
                    if (entidad.Id == view.Id)
                    {
                        isFound = true;
                        break;
                    }
                }

                if (!isFound)
                {
                    _cClase.Atributos.RemoveAt(i);
                    // RemoveAt shifts the following items down, so the index steps back to avoid
                    // skipping the next entity.
                    i--;
                }
            }

            for (int i = 0; i < this.Atributos.Count; i++)
            {
                AtributoView view = this.Atributos[i];

                // Only views with Id 0 whose entity is not already in the list are added, since they
                // have no stored record yet. Continuing
                // the example, [5] becomes [5, new]. Views with a nonzero Id that are missing from
                // the entity list are not added.
                if (view.Id == 0 && !_cClase.Atributos.Contains(view.MapToEntity()))
                    _cClase.Atributos.Add(view.MapToEntity());
            }

        }

    }
}
