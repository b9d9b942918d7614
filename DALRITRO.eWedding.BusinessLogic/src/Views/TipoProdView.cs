namespace DALRITRO.eWedding.BusinessLogic.Views
{
    using Evvizo.Framework.Persistencia;
    using Evvizo.Framework.BusinessLogic;
    using DALRITRO.eWedding.Data.Entities;

    /// <summary>
    /// Editable view over a product or service type; setters write directly into the wrapped
    /// entity.
    /// </summary>
    public class TipoProdView : AbstractView
    {
        #region Enumerator(s)

        /// <summary>
        /// Stored as short in the entity; numbers must match SolicitudDeTipoView.Categorias and
        /// existing data.
        /// </summary>
        public enum Categorias
        {
            Regalo = 3,
            Servicio = 2,
            Producto = 1
        }

        #endregion

        #region Campos Privados

        private TipoProdEntity _tipoProd;

        #endregion

        #region Constructors

        ///<summary>
        /// Constructor de la clase TipoProdView
        ///</summary>
        public TipoProdView()
        {
            this.CrearVista(false);
        }

        ///<summary>
        /// Constructor con control de vistas relacionadas de la clase TipoProdView
        ///</summary>
        public TipoProdView(bool createRelatedViews)
        {
            this.CrearVista(createRelatedViews);
        }

        #endregion

        /// <summary>
        /// This type has no related views, so createRelatedViews changes nothing.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            _tipoProd = new TipoProdEntity();
            if (createRelatedViews)
            {
            }
        }

        /// <summary>
        /// A null entity leaves _tipoProd unset and later property access would dereference null.
        /// </summary>
        public TipoProdView(TipoProdEntity unaEntidad)
        {
            if (unaEntidad != null)
                _tipoProd = unaEntidad;
        }

        #region Properties

        public int Id
        {
            get
            {
                return _tipoProd.Id;
            }
            set
            {
                _tipoProd.Id = value;
            }
        }

        public string Tipo
        {
            get
            {
                return _tipoProd.Tipo;
            }
            set
            {
                _tipoProd.Tipo = value;
            }
        }

        public Categorias Categoria
        {
            get
            {
                // Stored numbers outside 1 to 3 cast to unnamed enum values without error.
                return (Categorias)_tipoProd.Categoria;
            }
            set
            {
                _tipoProd.Categoria = (short)value;
            }
        }

        #endregion

        #region Conversión

        /// <summary>
        /// Returns the wrapped entity itself, so edits through it show in this view.
        /// </summary>
        public TipoProdEntity MapToEntity()
        {
            return _tipoProd;
        }
        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return this.MapToEntity();
        }

        #endregion

    }
}
