using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;
using Evvizo.Framework.BusinessLogic;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
	/// <summary>
	/// Editable view over one FotoBodaEntity; scalar properties pass straight through to the
	/// entity.
	/// </summary>
	public class FotoBodaView : AbstractView
	{
		#region Datos al cliente

		private FotoBodaEntity _fotoBoda;
		private BodaView _boda = null;

		public FotoBodaView()
		{
			CrearVista(false);
		}

		public FotoBodaView(bool createRelatedViews)
		{
			CrearVista(createRelatedViews);
		}

		private void CrearVista(bool createRelatedViews)
		{
			_fotoBoda = new FotoBodaEntity();

			if (createRelatedViews)
			{
				Boda = new BodaView(true);
			}

		}

		/// <summary>
		/// A null entity leaves _fotoBoda unset, so any later property access throws.
		/// </summary>
		public FotoBodaView(FotoBodaEntity unaEntidad)
		{
			if (unaEntidad != null)
				_fotoBoda = unaEntidad;
		}

		public int Id
		{
			get { return _fotoBoda.Id; }
			set { _fotoBoda.Id = value; }
		}

		public byte[] Imagen
		{
			get { return _fotoBoda.Imagen; }
			set { _fotoBoda.Imagen = value; }
		}

		/// <summary>
		/// Built lazily and cached; setting null clears both the entity link and the cached view.
		/// </summary>
		public BodaView Boda
		{
			get
			{
				if (_boda == null)
					if (_fotoBoda.Boda != null)
						_boda = new BodaView(_fotoBoda.Boda);
				return _boda;
			}

			set
			{
				if (value != null)
				{
					_fotoBoda.Boda = value.MapToEntity();
					_boda = new BodaView(_fotoBoda.Boda);
				}
				else
				{
					_fotoBoda.Boda = null;
					_boda = null;
				}

			}
		}

		public string Nombre
		{
			get { return _fotoBoda.Nombre; }
			set { _fotoBoda.Nombre = value; }
		}

		/// <summary>
		/// Returns the wrapped entity itself, so edits made through the view are already applied.
		/// </summary>
		public FotoBodaEntity MapToEntity()
		{
			return _fotoBoda;
		}

		public override Entity MapToBaseEntity()
		{
			return MapToEntity();
		}

		#endregion
	}
}
