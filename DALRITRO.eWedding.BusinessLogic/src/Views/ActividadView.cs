namespace DALRITRO.eWedding.BusinessLogic.Views
{
    using Data.Entities;
    using Evvizo.Framework.BusinessLogic;

    /// <summary>
    /// Editable view over one ActividadEntity; the view holds no copy of its own, so every setter
    /// writes straight into that entity.
    /// </summary>
    public class ActividadView : AbstractView
    {
        private DALRITRO.eWedding.Data.Entities.ActividadEntity _actividad;
        private BodaView _boda = null;
        private TipoProdView _tipoProd = null;

        ///<summary>
        /// Constructor de la clase ActividadView
        ///</summary>
        public ActividadView()
        {
            this.CrearVista(false);
        }

        ///<summary>
        /// Constructor con control de vistas relacionadas de la clase ActividadView
        ///</summary>
        public ActividadView(bool createRelatedViews)
        {
            this.CrearVista(createRelatedViews);
        }

        /// <summary>
        /// Shared by both parameterless constructors; with createRelatedViews true it also builds a
        /// fresh Boda and TipoProd, each with its own related views.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            _actividad = new DALRITRO.eWedding.Data.Entities.ActividadEntity();
            if (createRelatedViews)
            {
                this.Boda = new DALRITRO.eWedding.BusinessLogic.Views.BodaView(true);
                this.TipoProd = new DALRITRO.eWedding.BusinessLogic.Views.TipoProdView(true);
            }
        }

        /// <summary>
        /// A null entity leaves _actividad unset, so later property access on this view would
        /// dereference null; pass an entity or use another constructor.
        /// </summary>
        public ActividadView(DALRITRO.eWedding.Data.Entities.ActividadEntity unaEntidad)
        {
            if (unaEntidad != null)
                _actividad = unaEntidad;
        }

        public int Id
        {
            get
            {
                return _actividad.Id;
            }
            set
            {
                _actividad.Id = value;
            }
        }

        public BodaView Boda
        {
            get
            {
                // The related view is built once from the entity and cached; it is not rebuilt if
                // the entity's Boda changes afterwards by other means.
                if (_boda == null)
                    if (_actividad.Boda != null)
                        _boda = new BodaView(_actividad.Boda);
                return _boda;
            }
            set
            {
                if (value != null)
                {
                    // The entity stores the mapped entity of the given view, and the cache is
                    // rebuilt around it, so the caller's view object is not the one kept here.
                    _actividad.Boda = value.MapToEntity();
                    _boda = new BodaView(_actividad.Boda);
                }
                else
                {
                    // Null clears both the entity link and the cache so the getter cannot return a
                    // stale view.
                    _actividad.Boda = null;
                    _boda = null;
                }
            }
        }

        public TipoProdView TipoProd
        {
            get
            {
                if (_tipoProd == null)
                    if (_actividad.TipoProd != null)
                        _tipoProd = new TipoProdView(_actividad.TipoProd);
                return _tipoProd;
            }
            set
            {
                if (value != null)
                {
                    // Same rule as Boda: the entity takes the mapped TipoProd entity and the cache
                    // is rebuilt from it.
                    _actividad.TipoProd = value.MapToEntity();
                    _tipoProd = new TipoProdView(_actividad.TipoProd);
                }
                else
                {
                    _actividad.TipoProd = null;
                    _tipoProd = null;
                }
            }
        }

        /// <summary>
        /// Returns the wrapped entity itself, so changes made through the result show in this view.
        /// </summary>
        public DALRITRO.eWedding.Data.Entities.ActividadEntity MapToEntity()
        {
            return _actividad;
        }
        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return this.MapToEntity();
        }
    }
}
