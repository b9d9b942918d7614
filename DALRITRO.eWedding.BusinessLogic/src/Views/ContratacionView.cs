using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
	/// <summary>
	/// Wraps one ContratacionEntity; setters write straight into it, and MapToEntity hands back
	/// that same instance.
	/// </summary>
	public class ContratacionView : AbstractView
	{
		private ContratacionEntity _contratacion;
		private BodaView _boda = null;
		private ProdSerView _prodSer = null;

		public ContratacionView()
		{
			CrearVista(false);
		}

		public ContratacionView(bool createRelatedViews)
		{
			CrearVista(createRelatedViews);
		}

		/// <summary>
		/// With createRelatedViews, empty related views are set through the setters, so the entity
		/// also receives empty related entities.
		/// </summary>
		private void CrearVista(bool createRelatedViews)
		{
			_contratacion = new ContratacionEntity();
			if (createRelatedViews)
			{
				this.Boda = new BodaView(true);
				this.ProdSer = new ProdSerView(true);
			}
		}

		/// <summary>
		/// A null entity leaves _contratacion null, and every property then throws when read.
		/// </summary>
		public ContratacionView(ContratacionEntity unaEntidad)
		{
			if (unaEntidad != null)
				_contratacion = unaEntidad;
		}

		public int Id
		{
			get { return _contratacion.Id; }
			set { _contratacion.Id = value; }
		}

		public BodaView Boda
		{
			// Builds the related view on first read and caches it; later changes to the entity's
			// Boda are not seen until the setter runs.
			get
			{
				if (_boda == null)
				{
					if (_contratacion.Boda != null)
						_boda = new BodaView(_contratacion.Boda);
				}
				return _boda;
			}
			set
			{
				if (value != null)
				{
					// The cached view wraps the entity now stored on the contract, so edits
					// through either stay on one object.
					_contratacion.Boda = value.MapToEntity();
					_boda = new BodaView(_contratacion.Boda);
				}
				else
				{
					_contratacion.Boda = null;
					_boda = null;
				}
			}
		}

		public ProdSerView ProdSer
		{
			get
			{
				// Cached on first read, like Boda.
				if (_prodSer == null)
				{
					if (_contratacion.ProdSer != null)
						_prodSer = new ProdSerView(_contratacion.ProdSer);
				}
				return _prodSer;
			}
			set
			{
				if (value != null)
				{
					_contratacion.ProdSer = value.MapToEntity();
					_prodSer = new ProdSerView(_contratacion.ProdSer);
				}
				else
				{
					_contratacion.ProdSer = null;
					_prodSer = null;
				}
			}
		}

		public decimal Precio
		{
			get { return _contratacion.Precio; }
			set { _contratacion.Precio = value; }
		}

		public bool ConfirmBoda
		{
			get { return _contratacion.ConfirmBoda; }
			set { _contratacion.ConfirmBoda = value; }
		}

		public bool ConfirmEmpresa
		{
			get { return _contratacion.ConfirmEmpresa; }
			set { _contratacion.ConfirmEmpresa = value; }
		}

		public ContratacionEntity MapToEntity()
		{
			return _contratacion;
		}

		public override Entity MapToBaseEntity()
		{
			return MapToEntity();
		}
	}
}
