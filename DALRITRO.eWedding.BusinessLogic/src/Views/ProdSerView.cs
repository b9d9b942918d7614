using System.Collections.Generic;

using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.BusinessLogic.Handlers;
using DALRITRO.eWedding.BusinessLogic.Views;
using DALRITRO.eWedding.Data.Entities;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
	/// <summary>
	/// Editable view over a ProdSerEntity, with cached view lists for places, photos and features
	/// kept in step with the entity.
	/// </summary>
	public class ProdSerView : AbstractView
	{
		#region Datos al cliente

		private ProdSerEntity _prodSer;
		private List<ProdSerLocView> _localidades;
		private List<FotoView> _fotos;
		private List<CaracteristicaView> _caracteristicas;


		/// <summary>
		/// Joins the features as "Nombre: Detalle" with "&lt;br /&gt;" between them, none before
		/// the first; no features gives "".
		/// </summary>
		public string SCaracteristicas
		{
			get {
				string aux = "";
				foreach (var caracteristica in Caracteristicas) {
					aux += aux.Length == 0 ? caracteristica.Nombre + ": " + caracteristica.Detalle : "<br />" + caracteristica.Nombre + ": " + caracteristica.Detalle;
				}
				return aux;
			}
		}

		public ProdSerView()
		{
			CrearVista(false);
		}

		public ProdSerView(bool createRelatedViews)
		{
			CrearVista(createRelatedViews);
		}

		private void CrearVista(bool createRelatedViews)
		{
			_prodSer = new ProdSerEntity();

			if (createRelatedViews)
			{
				Tipo = new TipoProdView(true);
				Proveedor = new ProveedorView(true);
			}

		}

		/// <summary>
		/// These fields are declared after CrearVista but are still initialised before any
		/// constructor body runs, so the Tipo and Proveedor setters there are not overwritten.
		/// </summary>
		private TipoProdView _tipo =
			null;
		private ProveedorView _proveedor = null;

		public ProdSerView(ProdSerEntity unaEntidad)
		{
			if (unaEntidad != null)
				_prodSer = unaEntidad;
		}

		public int Id
		{
			get { return _prodSer.Id; }
			set { _prodSer.Id = value; }
		}

		public TipoProdView Tipo
		{
			get
			{
				if (_tipo == null)
					if (_prodSer.Tipo != null)
						_tipo =
							new TipoProdView(_prodSer.Tipo);
				return _tipo;
			}

			set
			{
				if (value != null)
				{
					_prodSer.Tipo = value.MapToEntity();
					_tipo = new TipoProdView(_prodSer.Tipo);
				}
				else
				{
					_prodSer.Tipo =
						null;
					_tipo = null;
				}

			}
		}

		public decimal Precio
		{
			get { return _prodSer.Precio; }
			set { _prodSer.Precio = value; }
		}

		/// <summary>
		/// Built once from the entity list on first read; changes to the entity list afterwards are
		/// not reflected in the cached views.
		/// </summary>
		public List<ProdSerLocView> Localidades
		{
			get
			{
				if (_localidades == null)
				{
					List<ProdSerLocEntity> localidadesDentro = _prodSer.Localidades;

					_localidades = new List<ProdSerLocView>();

					foreach (var localidad in localidadesDentro)
						_localidades.Add(new ProdSerLocView(localidad));
				}
				return _localidades;
			}

			// The view list is kept as given, while the entity gets a new list of the mapped
			// entities.
			set
			{
				_localidades = value;
				if (value != null)
				{
					List<ProdSerLocEntity> localidadesEntidades = new List<ProdSerLocEntity>();
					foreach (var loc in value)
						localidadesEntidades.Add(loc.MapToEntity());
					_prodSer.Localidades = localidadesEntidades;
				}
				else
					_prodSer.Localidades = null;

			}
		}

		/// <summary>
		/// The numbers are stored in the entity as a short, so changing them changes how saved
		/// records are read.
		/// </summary>
		public enum TipoCateg
		{
			Regalo=3,
			Servicio=2,
			Producto=1
		}

		public TipoCateg Categoria
		{
			get { return (TipoCateg)_prodSer.Categoria; }
			set { _prodSer.Categoria =(short) value; }
		}

		public string Descripcion
		{
			get { return _prodSer.Descripcion; }
			set { _prodSer.Descripcion = value; }
		}

		public List<FotoView> Fotos
		{
			get
			{
				if (_fotos == null)
				{
					List<FotoEntity> fotosDentro = _prodSer.Fotos;

					_fotos = new List<FotoView>();

					foreach (var foto in fotosDentro)
						_fotos.Add(new FotoView(foto));
				}
				return _fotos;
			}

			set
			{
				_fotos = value;
				if (value != null)
				{
					List<FotoEntity> fotosEntidades = new List<FotoEntity>();
					foreach (var foto in value)
						fotosEntidades.Add(foto.MapToEntity());
					_prodSer.Fotos = fotosEntidades;
				}
				else
					_prodSer.Fotos = null;

			}
		}

		public List<CaracteristicaView> Caracteristicas
		{
			get
			{
				if (_caracteristicas == null)
				{
					List<CaracteristicaEntity> caracteristicasDentro = _prodSer.Caracteristicas;

					_caracteristicas = new List<CaracteristicaView>();

					foreach (var Caracteristica in caracteristicasDentro)
						_caracteristicas.Add(new CaracteristicaView(Caracteristica));
				}
				return _caracteristicas;
			}

			set
			{
				_caracteristicas = value;
				if (value != null)
				{
					List<CaracteristicaEntity> caracteristicasEntidades = new List<CaracteristicaEntity>();
					foreach (var Caracteristica in value)
						caracteristicasEntidades.Add(Caracteristica.MapToEntity());
					_prodSer.Caracteristicas = caracteristicasEntidades;
				}
				else
					_prodSer.Caracteristicas = null;

			}
		}

		public ProveedorView Proveedor
		{
			get
			{
				if (_proveedor == null)
					if (_prodSer.Proveedor != null)
						_proveedor = new ProveedorView(_prodSer.Proveedor);
				return _proveedor;
			}

			set
			{
				if (value != null)
				{
					_prodSer.Proveedor = value.MapToEntity();
					_proveedor = new ProveedorView(_prodSer.Proveedor);
				}
				else
				{
					_prodSer.Proveedor = null;
					_proveedor = null;
				}

			}
		}

		public string Denominacion
		{
			get { return _prodSer.Denominacion; }
			set { _prodSer.Denominacion = value; }
		}

		public ProdSerEntity MapToEntity()
		{
			return _prodSer;
		}

		override public Entity MapToBaseEntity()
		{
			return MapToEntity();
		}

		/// <summary>
		/// Brings the entity collections in line with the view lists: entries whose Id is gone from
		/// the view are dropped, and view entries with Id 0 are appended.
		/// </summary>
		public override void SynchronizeCollections()
		{
			// Checks each original localidad was deleted
			for (int i = 0; i < _prodSer.Localidades.Count; i++)
			{
				ProdSerLocEntity localidadEntity = _prodSer.Localidades[i];

				bool wasFound = false;
				foreach (var x in Localidades)
				{
					// Compares id's to determine if it is the same localidad
					if (localidadEntity.Id == x.Id)
					{
						wasFound = true;
						break;
					}

				}

				// Removes the localidad from the list if it was deleted by the client
				if (!wasFound)
				{
					// Removing shifts later items down one; without i-- the next entity would be
					// skipped. Example: removing index 1 of [A,B,C] moves C to index 1.
					_prodSer.Localidades.RemoveAt(i);

					// Goes back an element because the list has now one element less, so adjusts
					// the counter to avoid skipping objects
					i--;

				}

			}

			// Gets localidades which are new
			for (int i = 0; i < Localidades.Count; i++)
			{
				ProdSerLocView Localidad = Localidades[i];
				// New localidades are indicated by id 0
				if (Localidad.Id == 0 && !_prodSer.Localidades.Contains(Localidad.MapToEntity()))
					_prodSer.Localidades.Add(Localidad.MapToEntity());
			}
			// Checks each original foto was deleted
			for (int i = 0; i < _prodSer.Fotos.Count; i++)
			{
				FotoEntity fotoEntity = _prodSer.Fotos[i];

				bool wasFound = false;
				foreach (var x in Fotos)
				{
					// Compares id's to determine if it is the same foto
					if (fotoEntity.Id == x.Id)
					{
						wasFound = true;
						break;
					}

				}

				// Removes the foto from the list if it was deleted by the client
				if (!wasFound)
				{
					_prodSer.Fotos.RemoveAt(i);

					// Goes back an element because the list has now one element less, so adjusts
					// the counter to avoid skipping objects
					i--;

				}

			}

			// Gets fotos which are new
			for (int i = 0; i < Fotos.Count; i++)
			{
				FotoView foto = Fotos[i];
				// New fotos are indicated by id 0
				if (foto.Id == 0 && !_prodSer.Fotos.Contains(foto.MapToEntity()))
					_prodSer.Fotos.Add(foto.MapToEntity());
			}
			// Checks each original caracteristica was deleted
			for (int i = 0; i < _prodSer.Caracteristicas.Count; i++)
			{
				CaracteristicaEntity caracteristicaEntity = _prodSer.Caracteristicas[i];

				bool wasFound = false;
				foreach (var x in Caracteristicas)
				{
					// Compares id's to determine if it is the same caracteristica
					if (caracteristicaEntity.Id == x.Id)
					{
						wasFound = true;
						break;
					}

				}

				// Removes the caracteristica from the list if it was deleted by the client
				if (!wasFound)
				{
					_prodSer.Caracteristicas.RemoveAt(i);

					// Goes back an element because the list has now one element less, so adjusts
					// the counter to avoid skipping objects
					i--;

				}

			}

			// Gets caracteristicas which are new
			for (int i = 0; i < Caracteristicas.Count; i++)
			{
				CaracteristicaView caracteristica = Caracteristicas[i];
				// New caracteristicas are indicated by id 0
				if (caracteristica.Id == 0 && !_prodSer.Caracteristicas.Contains(caracteristica.MapToEntity()))
					_prodSer.Caracteristicas.Add(caracteristica.MapToEntity());
			}
		}
		#endregion
	}
}
