namespace DALRITRO.eWedding.BusinessLogic.Views
{
    using Evvizo.Framework.Persistencia;
    using Evvizo.Framework.BusinessLogic;
    using DALRITRO.eWedding.Data.Entities;

    /// <summary>
    /// Editable view over a guest; setters write directly into the wrapped entity.
    /// </summary>
    public class InvitadoView : AbstractView
    {
        #region Campos Privados

        private InvitadoEntity _invitado;

        #endregion

        #region Constructors

        ///<summary>
        /// Constructor de la clase InvitadoView
        ///</summary>
        public InvitadoView()
        {
            this.CrearVista(false);
        }

        ///<summary>
        /// Constructor con control de vistas relacionadas de la clase InvitadoView
        ///</summary>
        public InvitadoView(bool createRelatedViews)
        {
            this.CrearVista(createRelatedViews);
        }

        #endregion

        /// <summary>
        /// With createRelatedViews true a fresh Boda view, with its related views, is attached.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            _invitado = new InvitadoEntity();
            if (createRelatedViews)
            {
                this.Boda = new BodaView(true);
            }
        }

        /// <summary>
        /// A null entity leaves _invitado unset, so later property access would dereference null.
        /// </summary>
        public InvitadoView(InvitadoEntity unaEntidad)
        {
            if (unaEntidad != null)
                _invitado = unaEntidad;
        }

        #region Properties

        public int Id
        {
            get
            {
                return _invitado.Id;
            }
            set
            {
                _invitado.Id = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _invitado.Nombre;
            }
            set
            {
                _invitado.Nombre = value;
            }
        }

        public string Mail
        {
            get
            {
                return _invitado.Mail;
            }
            set
            {
                _invitado.Mail = value;
            }
        }

        private BodaView _boda = null;
        public BodaView Boda
        {
            get
            {
                // Built once from the entity and cached; not rebuilt if the entity's Boda is
                // changed elsewhere.
                if (_boda == null)
                    if (_invitado.Boda != null)
                        _boda = new BodaView(_invitado.Boda);
                return _boda;
            }
            set
            {
                if (value != null)
                {
                    // The entity keeps the given view's mapped entity and the cache wraps that,
                    // not the caller's view object.
                    _invitado.Boda = value.MapToEntity();
                    _boda = new BodaView(_invitado.Boda);
                }
                else
                {
                    // Null clears link and cache together so the getter cannot return a stale
                    // view.
                    _invitado.Boda = null;
                    _boda = null;
                }
            }
        }

        #endregion

        #region Conversión

        /// <summary>
        /// Returns the wrapped entity itself, not a copy.
        /// </summary>
        public InvitadoEntity MapToEntity()
        {
            return _invitado;
        }
        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return this.MapToEntity();
        }

        #endregion

    }
}
