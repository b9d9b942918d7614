using System;
using System.Collections.Generic;

using Evvizo.Summit.Data.Entities;

namespace Evvizo.Summit.BusinessLogic.Views
{
	/// <summary>
	/// Editable view over one ProyectoEntity, with a lazily built list of ClaseView and a cached
	/// ClienteView.
	/// </summary>
	public class ProyectoView : Evvizo.Framework.BusinessLogic.AbstractView
	{
		#region Attributes
		
        private ProyectoEntity _pProyecto;
        private List<ClaseView> _clases;
        /// <summary>
        /// Returns only the part of the creation date before the first space, which is the date in
        /// the current culture; a null date gives an empty string.
        /// </summary>
        public string FechaCreacionConFormato
        {
            get
            {
                try
                {
                    string cadena = string.Empty;
                    cadena = this.FechaCreacion.ToString();

                    cadena = cadena.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat);
                    int espacio = cadena.IndexOf(" ");
                    if (espacio >= 0)
                        cadena = cadena.Substring(0, espacio);
                    return cadena.Trim();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        private ClienteView _cliente = null;
        #endregion
		
		#region Constructors
		public ProyectoView()
        {
            CrearVista(false);
        }

        public ProyectoView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }
		
		private void CrearVista(bool createRelatedViews)
        {
            _pProyecto = new ProyectoEntity();
            if (createRelatedViews)
            {
                Cliente = new ClienteView(true);
               
            }
        }

        /// <summary>
        /// A null entity leaves the backing field null, so later property access throws.
        /// </summary>
        public ProyectoView(ProyectoEntity unaEntidad)
        {
            if (unaEntidad != null)
                _pProyecto = unaEntidad;
        }
		#endregion

        #region Properties

        public long Id
        {
            get { return _pProyecto.Id; }
            set { _pProyecto.Id = value; }
        }

        public ClienteView Cliente
        {
            get
            {
                // Cached after the first read; it reflects the entity's Cliente only at that
                // moment.
                if (_cliente == null)
                {
                    if (_pProyecto.Cliente != null)
                        _cliente = new ClienteView(_pProyecto.Cliente);
                }

                return _cliente;
            }
            set
            {
                if (value != null)
                {
                    _pProyecto.Cliente = value.MapToEntity();
                    _cliente = new ClienteView(_pProyecto.Cliente);
                }
                else
                {
                    _pProyecto.Cliente = null;
                    _cliente = null;
                }
            }
        }

        public string Nombre
        {
            get { return _pProyecto.Nombre; }
            set { _pProyecto.Nombre = value; }
        }

        public DateTime? FechaCreacion
        {
            get { return _pProyecto.FechaCreacion; }
            set { _pProyecto.FechaCreacion = value; }
        }

        /// <summary>
        /// Built once from the entity list; later changes to the view list reach the entity only
        /// through SynchronizeCollections or the setter.
        /// </summary>
        public List<ClaseView> Clases
        {
            get
            {
                if (_clases == null)
                {
                    List<ClaseEntity> listaEntidad = _pProyecto.Clases;
                    _clases = new List<ClaseView>();
                    // Throws if the entity's Clases is null.
                    foreach (ClaseEntity entidad in listaEntidad)
                    {
                        _clases.Add(new ClaseView(entidad));
                    }
                }

                return _clases;
            }
            set
            {
                _clases = value;
                if (value != null)
                {
                    List<ClaseEntity> listaEntidad =
                        new List<ClaseEntity>();
               
                    foreach (ClaseView vista in value)
                    {
                        listaEntidad.Add(vista.MapToEntity());
                    }

                    _pProyecto.Clases = listaEntidad;
                }
                else
                {
                    _pProyecto.Clases = null;
                }
            }
        }


        public String Path
        {
            get { return _pProyecto.Path; }
            set { _pProyecto.Path = value; }
        }
		#endregion
		
		#region Methods
		public ProyectoEntity MapToEntity()
        {
            return _pProyecto;
        }

        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
		
		/// <summary>
		/// Keeps only those entity classes whose Id matches a view, then appends the views with Id
		/// 0 as new entities.
		/// </summary>
		public override void SynchronizeCollections()
        {
            #region Clases
		
            for (int i = 0; i < _pProyecto.Clases.Count; i++)
            {
                ClaseEntity propiedadEntidad = _pProyecto.Clases[i];
                bool enContenedorVista = false;
                
                foreach (ClaseView propiedadVista in this.Clases)
                {
                    if (propiedadEntidad.Id == propiedadVista.Id)
                    {
                        enContenedorVista = true;
                        break;
                    }
                }
                if (!enContenedorVista)
                {
                    // Removing shifts the later items down, so the index is stepped back to check
                    // the shifted item.
                    _pProyecto.Clases.RemoveAt(i--);
                }
            }
            
            // Views with a non-zero Id that are missing from the entity list are not added back;
            // only Id 0 counts as new.
            for (int i = 0; i < Clases.Count; i++)
            {
                ClaseView propiedadVista = Clases[i];
                if (propiedadVista.Id == 0 && !_pProyecto.Clases.Contains(propiedadVista.MapToEntity()))
                    _pProyecto.Clases.Add(propiedadVista.MapToEntity());
            }
            #endregion
        }
		#endregion
	}
}
