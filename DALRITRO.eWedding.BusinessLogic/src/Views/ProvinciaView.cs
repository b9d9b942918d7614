using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;
using Evvizo.Framework.BusinessLogic;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
	/// <summary>
	/// Editable view over one ProvinciaEntity; properties pass straight through to it.
	/// </summary>
	public class ProvinciaView : AbstractView
	{
		#region Datos al cliente

		private ProvinciaEntity _provincia;

		public ProvinciaView()
		{
			CrearVista(false);
		}

		public ProvinciaView(bool createRelatedViews)
		{
			CrearVista(createRelatedViews);
		}

		private void CrearVista(bool createRelatedViews)
		{
			_provincia = new ProvinciaEntity();

			if (createRelatedViews)
			{
			}

		}

		/// <summary>
		/// A null entity leaves _provincia unset, so any later property access throws.
		/// </summary>
		public ProvinciaView(ProvinciaEntity unaEntidad)
		{
			if (unaEntidad != null)
				_provincia = unaEntidad;
		}

		public int Id
		{
			get { return _provincia.Id; }
			set { _provincia.Id = value; }
		}

		public string Nombre
		{
			get { return _provincia.Nombre; }
			set { _provincia.Nombre = value; }
		}

		/// <summary>
		/// Returns the wrapped entity itself, so edits made through the view are already applied.
		/// </summary>
		public ProvinciaEntity MapToEntity()
		{
			return _provincia;
		}

		public override Entity MapToBaseEntity()
		{
			return MapToEntity();
		}

		#endregion
	}
}
