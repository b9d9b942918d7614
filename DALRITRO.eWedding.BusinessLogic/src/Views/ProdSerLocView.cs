using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
    /// <summary>
    /// Editable view over one product-service location record; setters write straight through to
    /// the held entity.
    /// </summary>
    public class ProdSerLocView : AbstractView
    {
		private ProdSerLocEntity _prodSerLoc;

			private ProdSerView _prodSer = null;

			private LocalidadView _localidad = null;


        public ProdSerLocView()
        {
            CrearVista(false);
        }

        public ProdSerLocView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }

        private void CrearVista(bool createRelatedViews)
        {
            // A fresh empty entity is made first, because the related-view setters below write
            // into it.
            _prodSerLoc = new ProdSerLocEntity();   
            if (createRelatedViews)
            {
                ProdSer = new ProdSerView(true);
                Localidad = new LocalidadView(true);
            }
        }

        /// <summary>
        /// With a null entity the field stays unset, so any later property access fails.
        /// </summary>
        public ProdSerLocView(ProdSerLocEntity unaEntidad)
		{
			if (null != unaEntidad) _prodSerLoc = unaEntidad;
		}

		public int Id
		{
			get
			{
           		return _prodSerLoc.Id;
			}
			set
			{
                _prodSerLoc.Id = value;
           	}
		}

		public ProdSerView ProdSer
		{
			get
			{
				// The wrapper is built on first read and reused after, so it reflects the entity's
				// link as it was then.
				if (_prodSer == null)
				if (_prodSerLoc.ProdSer != null)
                    _prodSer = new ProdSerView(_prodSerLoc.ProdSer);
					
                return _prodSer;
			}
			set
			{
				if (value != null)
				{
                    // The entity keeps the mapped related entity and the cached view is rebuilt
                    // from it, so both stay consistent.
                    _prodSerLoc.ProdSer = value.MapToEntity();
                    _prodSer = new ProdSerView(_prodSerLoc.ProdSer);
				}
				else
				{
					// Clearing both the link and the cache keeps a later read from returning a
					// stale view.
					_prodSerLoc.ProdSer = null;
					_prodSer = null;
				}
            }
		}

		public LocalidadView Localidad
		{
			get
			{
				if (_localidad == null)
				if (_prodSerLoc.Localidad != null)
                    _localidad = new LocalidadView(_prodSerLoc.Localidad);
					
                return _localidad;
			}
			set
			{
				if (value != null)
				{
                    _prodSerLoc.Localidad = value.MapToEntity();
                    _localidad = new LocalidadView(_prodSerLoc.Localidad);
				}
				else
				{
					_prodSerLoc.Localidad = null;
					_localidad = null;
				}
            }
		}

        public ProdSerLocEntity MapToEntity()
        {
            return _prodSerLoc;
        }

        public override Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
    }
}
