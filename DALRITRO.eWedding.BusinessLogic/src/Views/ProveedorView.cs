using System.Collections.Generic;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
	/// <summary>
	/// Supplier view over one ProveedorEntity; the two service lists are cached as views and put
	/// back into the entity by SynchronizeCollections.
	/// </summary>
	public class ProveedorView : AbstractView
	{
		private ProveedorEntity _proveedor;
		private List<ProdSerView> _servicios;
		private List<ProdSerView> _prodServicios;
		private ProvinciaView _provincia = null;
		private LocalidadView _localidad = null;

		public ProveedorView()
		{
			CrearVista(false);
		}

		public ProveedorView(bool createRelatedViews)
		{
			CrearVista(createRelatedViews);
		}

		private void CrearVista(bool createRelatedViews)
		{
			_proveedor = new ProveedorEntity();
			if (createRelatedViews)
			{
				this.Provincia = new ProvinciaView(true);
				this.Localidad = new LocalidadView(true);
			}
		}

		/// <summary>
		/// A null entity leaves _proveedor null, so any property access afterwards throws.
		/// </summary>
		public ProveedorView(ProveedorEntity unaEntidad)
		{
			if (unaEntidad != null)
				_proveedor = unaEntidad;
		}

		public int Id
		{
			get { return _proveedor.Id; }
			set { _proveedor.Id = value; }
		}

		public string Nombre
		{
			get { return _proveedor.Nombre; }
			set { _proveedor.Nombre = value; }
		}

		public List<ProdSerView> Servicios
		{
			get
			{
				// Built once from the entity list; a null entity list makes the foreach throw.
				if (_servicios == null)
				{
					List<ProdSerEntity> entities = _proveedor.Servicios;
					_servicios = new List<ProdSerView>();
					foreach (ProdSerEntity entity in entities)
						_servicios.Add(new ProdSerView(entity));
				}
				return _servicios;
			}
			set
			{
				// The caller's list is kept as the cache, so later Add or Remove on it reaches the
				// entity only through SynchronizeCollections.
				_servicios = value;
				if (value != null)
				{
					// Replaces the entity's list with a new one of the mapped entities.
					List<ProdSerEntity> entities = new List<ProdSerEntity>();
					foreach (ProdSerView view in value)
						entities.Add(view.MapToEntity());
					_proveedor.Servicios = entities;
				}
				else
					_proveedor.Servicios = null;
			}
		}

		public ProvinciaView Provincia
		{
			get
			{
				if (_provincia == null)
				{
					if (_proveedor.Provincia != null)
						_provincia = new ProvinciaView(_proveedor.Provincia);
				}
				return _provincia;
			}
			set
			{
				if (value != null)
				{
					_proveedor.Provincia = value.MapToEntity();
					_provincia = new ProvinciaView(_proveedor.Provincia);
				}
				else
				{
					_proveedor.Provincia = null;
					_provincia = null;
				}
			}
		}

		public string Direccion
		{
			get { return _proveedor.Direccion; }
			set { _proveedor.Direccion = value; }
		}

		public LocalidadView Localidad
		{
			get
			{
				if (_localidad == null)
				{
					if (_proveedor.Localidad != null)
						_localidad = new LocalidadView(_proveedor.Localidad);
				}
				return _localidad;
			}
			set
			{
				if (value != null)
				{
					_proveedor.Localidad = value.MapToEntity();
					_localidad = new LocalidadView(_proveedor.Localidad);
				}
				else
				{
					_proveedor.Localidad = null;
					_localidad = null;
				}
			}
		}

		public string Telefono
		{
			get { return _proveedor.Telefono; }
			set { _proveedor.Telefono = value; }
		}

		public List<ProdSerView> ProdServicios
		{
			get
			{
				if (_prodServicios == null)
				{
					// Same lazy build as Servicios; a null entity list throws here too.
					List<ProdSerEntity> entities = _proveedor.ProdServicios;
					_prodServicios = new List<ProdSerView>();
					foreach (ProdSerEntity entity in entities)
						_prodServicios.Add(new ProdSerView(entity));
				}
				return _prodServicios;
			}
			set
			{
				// The caller's list is kept, as with Servicios.
				_prodServicios = value;
				if (value != null)
				{
					List<ProdSerEntity> entities = new List<ProdSerEntity>();
					foreach (ProdSerView view in value)
						entities.Add(view.MapToEntity());
					_proveedor.ProdServicios = entities;
				}
				else
					_proveedor.ProdServicios = null;
			}
		}

		public string Mail
		{
			get { return _proveedor.Mail; }
			set { _proveedor.Mail = value; }
		}

		public string NombreUsuario
		{
			get { return _proveedor.NombreUsuario; }
			set { _proveedor.NombreUsuario = value; }
		}

		public string Contrasenia
		{
			get { return _proveedor.Contrasenia; }
			set { _proveedor.Contrasenia = value; }
		}

		public string NombreResp
		{
			get { return _proveedor.NombreResp; }
			set { _proveedor.NombreResp = value; }
		}

		public string ApellidoResp
		{
			get { return _proveedor.ApellidoResp; }
			set { _proveedor.ApellidoResp = value; }
		}

		public string DNIResp
		{
			get { return _proveedor.DNIResp; }
			set { _proveedor.DNIResp = value; }
		}

		public bool Activo
		{
			get { return _proveedor.Activo; }
			set { _proveedor.Activo = value; }
		}

		public ProveedorEntity MapToEntity()
		{
			return _proveedor;
		}

		public override Entity MapToBaseEntity()
		{
			return MapToEntity();
		}
		/// <summary>
		/// Makes each entity list match its view list: entities with no view of the same Id are
		/// removed (unsaved entities with Id 0 too), then views with
		/// Id 0 are appended as new entities. Views with a non-zero Id
		/// that has no entity are not added. Both lists must be non-null.
		/// </summary>
		public override void SynchronizeCollections()
		{
			// The count is read again on every pass because items are removed during the loop.
			for (int i = 0; i < _proveedor.Servicios.Count; i++)
			{
				ProdSerEntity entity = _proveedor.Servicios[i];
				bool existe = false;
				// Reading Servicios here builds the view cache from the entity list if it is not
				// built yet.
				foreach (ProdSerView view in this.Servicios)
				{
					// Unsaved entities (Id 0) are not matched; the loop below appends them again.
					if (entity.Id != 0 && entity.Id == view.Id)
					{
						existe = true;
						break;
					}
				}
				if (!existe)
				{
					_proveedor.Servicios.RemoveAt(i);
					// Steps back after RemoveAt so the item that moves into slot i is still
					// checked; for [1,2,3] with 2 removed, 3 moves to slot 1 and is checked next.
					i--;
				}
			}
			for (int i = 0; i < this.Servicios.Count; i++)
			{
				ProdSerView view = Servicios[i];
				// Id 0 marks an item not yet saved; saved items are matched by Id in the first
				// loop.
				if (view.Id == 0)
					_proveedor.Servicios.Add(view.MapToEntity());
			}
			for (int i = 0; i < _proveedor.ProdServicios.Count; i++)
			{
				ProdSerEntity entity = _proveedor.ProdServicios[i];
				bool existe = false;
				foreach (ProdSerView view in this.ProdServicios)
				{
					if (entity.Id != 0 && entity.Id == view.Id)
					{
						existe = true;
						break;
					}
				}
				if (!existe)
				{
					_proveedor.ProdServicios.RemoveAt(i);
					// Same step back after removal as in the Servicios loop.
					i--;
				}
			}
			for (int i = 0; i < this.ProdServicios.Count; i++)
			{
				ProdSerView view = ProdServicios[i];
				// Unsaved items (Id 0) are appended as new entities, as in the Servicios loop.
				if (view.Id == 0)
					_proveedor.ProdServicios.Add(view.MapToEntity());
			}
		}
	}
}
