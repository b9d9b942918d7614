using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;
using Evvizo.Framework.BusinessLogic;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
	/// <summary>
	/// Editable view over one FotoEntity; every scalar property reads and writes straight through
	/// to that entity.
	/// </summary>
	public class FotoView : AbstractView
	{
		#region Datos al cliente

		private FotoEntity _foto;
		private ProdSerView _prodSer = null;

		public FotoView()
		{
			CrearVista(false);
		}

		public FotoView(bool createRelatedViews)
		{
			CrearVista(createRelatedViews);
		}

		private void CrearVista(bool createRelatedViews)
		{
			_foto = new FotoEntity();

			if (createRelatedViews)
			{
				ProdSer = new ProdSerView(true);
			}

		}

		/// <summary>
		/// A null entity leaves _foto unset, so any later property access throws.
		/// </summary>
		public FotoView(FotoEntity unaEntidad)
		{
			if (unaEntidad != null)
				_foto = unaEntidad;
		}

		public int Id
		{
			get { return _foto.Id; }
			set { _foto.Id = value; }
		}

		public string Nombre
		{
			get { return _foto.Nombre; }
			set { _foto.Nombre = value; }
		}

		public string Descripcion
		{
			get { return _foto.Descripcion; }
			set { _foto.Descripcion = value; }
		}

		/// <summary>
		/// The wrapping view is built on first read and cached; the setter rebuilds it from the
		/// mapped entity so both stay on the same object.
		/// </summary>
		public ProdSerView ProdSer
		{
			get
			{
				if (_prodSer == null)
					if (_foto.ProdSer != null)
						_prodSer = new ProdSerView(_foto.ProdSer);
				return _prodSer;
			}

			set
			{
				if (value != null)
				{
					_foto.ProdSer = value.MapToEntity();
					_prodSer = new ProdSerView(_foto.ProdSer);
				}
				else
				{
					_foto.ProdSer = null;
					_prodSer = null;
				}

			}
		}

		public byte[] Imagen
		{
			get { return _foto.Imagen; }
			set { _foto.Imagen = value; }
		}

		/// <summary>
		/// Returns the wrapped entity itself, not a copy, so changes made through the view are
		/// already in it.
		/// </summary>
		public FotoEntity MapToEntity()
		{
			return _foto;
		}

		public override Entity MapToBaseEntity()
		{
			return MapToEntity();
		}

		#endregion
	}
}
