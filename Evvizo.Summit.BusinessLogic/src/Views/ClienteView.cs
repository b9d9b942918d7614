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
    public class ClienteView : AbstractView
    {

        /// <summary>
        /// Constructor
        /// Crea la vista a partir de una entidad
        /// </summary>
        public ClienteView()
        {
            // The parameterless form never creates related views. A new, empty ClienteEntity is
            // always created.
            CrearVista(false);
        }

        /// <summary>
        /// Constructor
        /// Crea la vista a partir de una entidad
        /// </summary>
        /// <param name="createRelatedViews">Indica si deben crearse las vistas relacionadas</param>
        public ClienteView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }

        /// <summary>
        /// Crea la vista a partir de una entidad
        /// </summary>
        /// <param name="createRelatedViews">Indica si deben crearse las vistas relacionadas</param>
        private void CrearVista(bool createRelatedViews)
        {
            // Every property of this view reads and writes this entity. createRelatedViews has no
            // effect here.
            _cCliente = new ClienteEntity();

            if (createRelatedViews)
            {
            }
        }

        /// <summary>
        /// Constructor utilizado para generar un objeto de tipo ClienteView a partir
        /// de una entidad del tipo ClienteEntity
        /// </summary>
        /// <param name="unaEntidad">Entidad a partir de la cual se creará la vista</param>
        public ClienteView(ClienteEntity unaEntidad)
        {
            // With a null argument no entity is assigned, so _cCliente stays null.
            if (unaEntidad != null)
                this._cCliente = unaEntidad;
        }

        /// <summary>
        /// Variable que almacena una entidad del tipo ClienteEntity
        /// </summary>
        private ClienteEntity _cCliente;

        /// <summary>
        /// Permite obtener o establecer el valor de _cCliente.Id
        /// </summary>
        public long Id
        {
            get { return _cCliente.Id; }
            set { _cCliente.Id = value; }
        }

        /// <summary>
        /// Permite obtener y establecer el valor de _cCliente.Nombre
        /// </summary>
        public string Nombre
        {
            get { return _cCliente.Nombre; }
            set { _cCliente.Nombre = value; }
        }


        /// <summary>
        /// This is a cache for Proyectos. It is built from the entity on first read, or replaced by
        /// the setter.
        /// </summary>
        private List<ProyectoView> _proyectos;

        /// <summary>
        /// Permite obtener o establecer la lista ProyectoView
        /// </summary>
        public List<ProyectoView> Proyectos
        {
            get
            {
                // The view list is built only once. After that it is the working copy compared
                // against _cCliente.Proyectos during synchronization.
                if (_proyectos == null)
                {
                    List<ProyectoEntity> entidades = _cCliente.Proyectos;
                    _proyectos = new List<ProyectoView>();

                    foreach (ProyectoEntity entidad in entidades)
                    {
                        _proyectos.Add(new ProyectoView(entidad));
                    }
                }

                return _proyectos;
            }
            set
            {
                // The caller's list becomes the cache, so later edits to it are seen by
                // SynchronizeCollections.
                _proyectos = value;

                if (value != null)
                {
                    // The entity list is rebuilt from the assigned views. A null assignment clears
                    // both lists instead.
                    List<ProyectoEntity> entidades = new List<ProyectoEntity>();
                    foreach (ProyectoView view in value)
                    {
                        entidades.Add(view.MapToEntity());
                    }

                    _cCliente.Proyectos = entidades;
                }
                else
                {
                    _cCliente.Proyectos = null;
                }
            }
        }



        /// <summary>
        /// Permite obtener y establecer el valor de _cCliente.FechaCreacion
        /// </summary>
        public DateTime? FechaCreacion
        {
            get { return _cCliente.FechaCreacion; }
            set { _cCliente.FechaCreacion = value; }
        }

        /// <summary>
        /// Obtiene el valor de ClienteEntity contenido dentro de la View (Permite el acceso
        /// a la propiedad de la clase en forma individual o en conjunto)
        /// </summary>
        public ClienteEntity MapToEntity()
        {
            // This returns the wrapped entity itself, not a copy.
            return _cCliente;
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
            //recorrido de la coleccion Proyectos
            for (int i = 0; i < _cCliente.Proyectos.Count; i++)
            {
                // Entities whose Id matches no project view are removed. For example, Ids [2,4]
                // with view Ids [4,0] leave [4].
                ProyectoEntity entidad = _cCliente.Proyectos[i];
                bool isFound = false;

                // If Proyectos has not been read yet, reading it here builds the views from this
                // entity list, so nothing is removed.
                foreach (ProyectoView view in this.Proyectos)
                {
                    if (entidad.Id == view.Id)
                    {
                        isFound = true;
                        break;
                    }
                }

                if (!isFound)
                {
                    _cCliente.Proyectos.RemoveAt(i);
                    // The index steps back after RemoveAt so the entity that shifted into this
                    // slot is still checked.
                    i--;
                }
            }

            for (int i = 0; i < this.Proyectos.Count; i++)
            {
                ProyectoView view = this.Proyectos[i];

                // Only unsaved views, those with Id 0, are appended. The example becomes [4, new].
                // Views with a nonzero Id that are absent from the entity list are not added.
                if (view.Id == 0 && !_cCliente.Proyectos.Contains(view.MapToEntity()))
                    _cCliente.Proyectos.Add(view.MapToEntity());
            }

        }

    }
}
