namespace DALRITRO.eWedding.BusinessLogic.Views
{
    using Evvizo.Framework.Persistencia;
    using Evvizo.Framework.BusinessLogic;
    using DALRITRO.eWedding.Data.Entities;

    /// <summary>
    /// Editable view over a vendor's request for a new type; setters write directly into the
    /// wrapped entity.
    /// </summary>
    public class SolicitudDeTipoView : AbstractView
    {
        #region Enumerator(s)

        /// <summary>
        /// Values match TipoProdView.Categorias, and are stored as short in the entity, so the
        /// numbers must stay in step with stored data.
        /// </summary>
        public enum Categorias
        {
            Regalo = 3,
            Servicio = 2,
            Producto = 1
        }

        #endregion

        #region Campos Privados

        private SolicitudDeTipoEntity _solicitudDeTipo;

        #endregion

        #region Constructors

        ///<summary>
        /// Constructor de la clase SolicitudDeTipoView
        ///</summary>
        public SolicitudDeTipoView()
        {
            this.CrearVista(false);
        }

        ///<summary>
        /// Constructor con control de vistas relacionadas de la clase SolicitudDeTipoView
        ///</summary>
        public SolicitudDeTipoView(bool createRelatedViews)
        {
            this.CrearVista(createRelatedViews);
        }

        #endregion

        /// <summary>
        /// With createRelatedViews true a new Proveedor view, with its related views, is attached
        /// to the fresh entity.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            _solicitudDeTipo = new SolicitudDeTipoEntity();
            if (createRelatedViews)
            {
                this.Proveedor = new ProveedorView(true);
            }
        }

        /// <summary>
        /// A null entity leaves _solicitudDeTipo unset, so property access afterwards would
        /// dereference null.
        /// </summary>
        public SolicitudDeTipoView(SolicitudDeTipoEntity unaEntidad)
        {
            if (unaEntidad != null)
                _solicitudDeTipo = unaEntidad;
        }

        #region Properties

        public int Id
        {
            get
            {
                return _solicitudDeTipo.Id;
            }
            set
            {
                _solicitudDeTipo.Id = value;
            }
        }

        public string NombrePropuesto
        {
            get
            {
                return _solicitudDeTipo.NombrePropuesto;
            }
            set
            {
                _solicitudDeTipo.NombrePropuesto = value;
            }
        }

        public string Razon
        {
            get
            {
                return _solicitudDeTipo.Razon;
            }
            set
            {
                _solicitudDeTipo.Razon = value;
            }
        }

        public Categorias CategPropuesta
        {
            get
            {
                // A stored number outside 1 to 3 still casts without error and yields an unnamed
                // enum value.
                return (Categorias)_solicitudDeTipo.CategPropuesta;
            }
            set
            {
                // Stored as short; the enum values fit easily.
                _solicitudDeTipo.CategPropuesta = (short)value;
            }
        }

        private ProveedorView _proveedor = null;
        public ProveedorView Proveedor
        {
            get
            {
                // Built lazily from the entity once and cached afterwards.
                if (_proveedor == null)
                    if (_solicitudDeTipo.Proveedor != null)
                        _proveedor = new ProveedorView(_solicitudDeTipo.Proveedor);
                return _proveedor;
            }
            set
            {
                if (value != null)
                {
                    // The entity keeps the given view's mapped entity, and the cache is rebuilt
                    // around it.
                    _solicitudDeTipo.Proveedor = value.MapToEntity();
                    _proveedor = new ProveedorView(_solicitudDeTipo.Proveedor);
                }
                else
                {
                    // Clearing both link and cache keeps the getter consistent.
                    _solicitudDeTipo.Proveedor = null;
                    _proveedor = null;
                }
            }
        }

        #endregion

        #region Conversión

        /// <summary>
        /// Returns the wrapped entity itself, not a copy.
        /// </summary>
        public SolicitudDeTipoEntity MapToEntity()
        {
            return _solicitudDeTipo;
        }
        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return this.MapToEntity();
        }

        #endregion

    }
}
