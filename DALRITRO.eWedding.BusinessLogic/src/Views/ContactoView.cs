namespace DALRITRO.eWedding.BusinessLogic.Views
{
    using Evvizo.Framework.Persistencia;
    using Evvizo.Framework.BusinessLogic;
    using DALRITRO.eWedding.Data.Entities;

    /// <summary>
    /// Editable view over a contact link between two users, Usuario and Amigo; setters write into
    /// the wrapped entity.
    /// </summary>
    public class ContactoView : AbstractView
    {
        #region Campos Privados

        private ContactoEntity _contacto;

        #endregion

        #region Constructors

        ///<summary>
        /// Constructor de la clase ContactoView
        ///</summary>
        public ContactoView()
        {
            this.CrearVista(false);
        }

        ///<summary>
        /// Constructor con control de vistas relacionadas de la clase ContactoView
        ///</summary>
        public ContactoView(bool createRelatedViews)
        {
            this.CrearVista(createRelatedViews);
        }

        #endregion

        /// <summary>
        /// With createRelatedViews true, two separate new user views are created, one for each side
        /// of the link.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            _contacto = new ContactoEntity();
            if (createRelatedViews)
            {
                this.Usuario = new UsuarioView(true);
                this.Amigo = new UsuarioView(true);
            }
        }

        /// <summary>
        /// A null entity leaves _contacto unset, so later property access would dereference null.
        /// </summary>
        public ContactoView(ContactoEntity unaEntidad)
        {
            if (unaEntidad != null)
                _contacto = unaEntidad;
        }

        #region Properties

        public int Id
        {
            get
            {
                return _contacto.Id;
            }
            set
            {
                _contacto.Id = value;
            }
        }

        private UsuarioView _usuario = null;
        public UsuarioView Usuario
        {
            get
            {
                // Built once from the entity and cached afterwards.
                if (_usuario == null)
                    if (_contacto.Usuario != null)
                        _usuario = new UsuarioView(_contacto.Usuario);
                return _usuario;
            }
            set
            {
                if (value != null)
                {
                    // The entity keeps the given view's mapped entity and the cache is rebuilt
                    // around it.
                    _contacto.Usuario = value.MapToEntity();
                    _usuario = new UsuarioView(_contacto.Usuario);
                }
                else
                {
                    // Clearing both link and cache keeps the getter consistent.
                    _contacto.Usuario = null;
                    _usuario = null;
                }
            }
        }

        private UsuarioView _amigo = null;
        public UsuarioView Amigo
        {
            get
            {
                // Cached separately from Usuario, so the two sides never share a view object.
                if (_amigo == null)
                    if (_contacto.Amigo != null)
                        _amigo = new UsuarioView(_contacto.Amigo);
                return _amigo;
            }
            set
            {
                if (value != null)
                {
                    // Same rule as Usuario: store the mapped entity, then rebuild the cache from
                    // it.
                    _contacto.Amigo = value.MapToEntity();
                    _amigo = new UsuarioView(_contacto.Amigo);
                }
                else
                {
                    _contacto.Amigo = null;
                    _amigo = null;
                }
            }
        }

        #endregion

        #region Conversión

        /// <summary>
        /// Returns the wrapped entity itself, so changes through it show in this view.
        /// </summary>
        public ContactoEntity MapToEntity()
        {
            return _contacto;
        }
        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return this.MapToEntity();
        }

        #endregion

    }
}
