using System;
using System.Collections.Generic;

using Evvizo.Summit.Data.Entities;

namespace Evvizo.Summit.BusinessLogic.Views
{
	/// <summary>
	/// Editable view over one DefinicionEnumEntity; every scalar property reads and writes the
	/// wrapped entity directly, so changes show up in the entity at once.
	/// </summary>
	public class DefinicionEnumView : Evvizo.Framework.BusinessLogic.AbstractView
	{
		#region Attributes
		
        private DefinicionEnumEntity _dDefinicionEnum;
        private List<ValoresEnumView> _valores;
        private ProyectoView _proyecto = null;
        #endregion
		
		#region Constructors
		public DefinicionEnumView()
        {
            CrearVista(false);
        }

        public DefinicionEnumView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }
		
		private void CrearVista(bool createRelatedViews)
        {
            _dDefinicionEnum = new DefinicionEnumEntity();
            if (createRelatedViews)
            {
                // Going through the property setter stores the new project's entity in the wrapped
                // record, not just in the cached view.
                Proyecto = new ProyectoView(true);
               
            }
        }

        /// <summary>
        /// A null entity leaves the backing field null, so any property access on this view then
        /// throws a NullReferenceException.
        /// </summary>
        public DefinicionEnumView(DefinicionEnumEntity unaEntidad)
        {
            if (unaEntidad != null)
                _dDefinicionEnum = unaEntidad;
        }
		#endregion

        #region Properties

        public long Id
        {
            get { return _dDefinicionEnum.Id; }
            set { _dDefinicionEnum.Id = value; }
        }

        public string Nombre
        {
            get { return _dDefinicionEnum.Nombre; }
            set { _dDefinicionEnum.Nombre = value; }
        }

        public ProyectoView Proyecto
        {
            get
            {
                // Built once from the entity and cached; a later change to the entity's Proyecto
                // is not seen until the setter runs again.
                if (_proyecto == null)
                {
                    if (_dDefinicionEnum.Proyecto != null)
                        _proyecto = new ProyectoView(_dDefinicionEnum.Proyecto);
                }

                return _proyecto;
            }
            set
            {
                if (value != null)
                {
                    _dDefinicionEnum.Proyecto = value.MapToEntity();
                    _proyecto = new ProyectoView(_dDefinicionEnum.Proyecto);
                }
                else
                {
                    _dDefinicionEnum.Proyecto = null;
                    _proyecto = null;
                }
            }
        }

        public DateTime? FechaGeneracion
        {
            get { return _dDefinicionEnum.FechaGeneracion; }
            set { _dDefinicionEnum.FechaGeneracion = value; }
        }

        /// <summary>
        /// The view list is built lazily from the entity list and then kept; adding or removing
        /// items here does not touch the entity until SynchronizeCollections or the setter runs.
        /// </summary>
        public List<ValoresEnumView> Valores
        {
            get
            {
                if (_valores == null)
                {
                    List<ValoresEnumEntity> listaEntidad = _dDefinicionEnum.Valores;
                    _valores = new List<ValoresEnumView>();
                    // Throws if the entity's Valores is null, for example after the setter was
                    // given null.
                    foreach (ValoresEnumEntity entidad in listaEntidad)
                    {
                        _valores.Add(new ValoresEnumView(entidad));
                    }
                }

                return _valores;
            }
            set
            {
                // Setting replaces the entity list with the mapped entities of the given views, so
                // both sides match straight away.
                _valores = value;
                if (value != null)
                {
                    List<ValoresEnumEntity> listaEntidad =
                        new List<ValoresEnumEntity>();
               
                    foreach (ValoresEnumView vista in value)
                    {
                        listaEntidad.Add(vista.MapToEntity());
                    }

                    _dDefinicionEnum.Valores = listaEntidad;
                }
                else
                {
                    _dDefinicionEnum.Valores = null;
                }
            }
        }


        public DateTime? FechaEdicion
        {
            get { return _dDefinicionEnum.FechaEdicion; }
            set { _dDefinicionEnum.FechaEdicion = value; }
        }
		#endregion
		
		#region Methods
		public DefinicionEnumEntity MapToEntity()
        {
            return _dDefinicionEnum;
        }

        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
		
		/// <summary>
		/// Makes the entity's Valores match the view list: entities whose Id has no view are
		/// dropped, then views with Id 0 are appended as new entities.
		/// </summary>
		public override void SynchronizeCollections()
        {
            #region Valores
		
            for (int i = 0; i < _dDefinicionEnum.Valores.Count; i++)
            {
                ValoresEnumEntity propiedadEntidad = _dDefinicionEnum.Valores[i];
                bool enContenedorVista = false;
                
                foreach (ValoresEnumView propiedadVista in this.Valores)
                {
                    if (propiedadEntidad.Id == propiedadVista.Id)
                    {
                        enContenedorVista = true;
                        break;
                    }
                }
                if (!enContenedorVista)
                {
                    // The i-- keeps the index on the item that moved into the removed slot, so no
                    // entry is skipped.
                    _dDefinicionEnum.Valores.RemoveAt(i--);
                }
            }
            
            // This runs after the removal pass, so new items with Id 0 are appended and not
            // removed again. Example: entity ids {3,5} with view ids {5,0} end as {5,new}.
            for (int i = 0; i < Valores.Count; i++)
            {
                ValoresEnumView propiedadVista = Valores[i];
                if (propiedadVista.Id == 0 && !_dDefinicionEnum.Valores.Contains(propiedadVista.MapToEntity()))
                    _dDefinicionEnum.Valores.Add(propiedadVista.MapToEntity());
            }
            #endregion
        }
		#endregion
	}
}
