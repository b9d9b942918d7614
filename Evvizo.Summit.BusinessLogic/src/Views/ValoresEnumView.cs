using Evvizo.Summit.Data.Entities;

namespace Evvizo.Summit.BusinessLogic.Views
{
	/// <summary>
	/// Editable view over one ValoresEnumEntity, with a cached parent DefinicionEnumView.
	/// </summary>
	public class ValoresEnumView : Evvizo.Framework.BusinessLogic.AbstractView
	{
		#region Attributes
		
        private ValoresEnumEntity _vValoresEnum;
        private DefinicionEnumView _definicionEnum = null;
        #endregion
		
		#region Constructors
		public ValoresEnumView()
        {
            CrearVista(false);
        }

        public ValoresEnumView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }
		
		private void CrearVista(bool createRelatedViews)
        {
            _vValoresEnum = new ValoresEnumEntity();
            if (createRelatedViews)
            {
                // Creating related views here also creates a parent with its own new ProyectoView,
                // so one call builds the whole chain.
                DefinicionEnum = new DefinicionEnumView(true);
               
            }
        }

        /// <summary>
        /// A null entity leaves the backing field null; property access then throws.
        /// </summary>
        public ValoresEnumView(ValoresEnumEntity unaEntidad)
        {
            if (unaEntidad != null)
                _vValoresEnum = unaEntidad;
        }
		#endregion

        #region Properties

        public long Id
        {
            get { return _vValoresEnum.Id; }
            set { _vValoresEnum.Id = value; }
        }

        public int? Valor
        {
            get { return _vValoresEnum.Valor; }
            set { _vValoresEnum.Valor = value; }
        }

        public string Nombre
        {
            get { return _vValoresEnum.Nombre; }
            set { _vValoresEnum.Nombre = value; }
        }

        public DefinicionEnumView DefinicionEnum
        {
            get
            {
                // Built from the entity the first time only; later changes to the entity's
                // DefinicionEnum are not seen.
                if (_definicionEnum == null)
                {
                    if (_vValoresEnum.DefinicionEnum != null)
                        _definicionEnum = new DefinicionEnumView(_vValoresEnum.DefinicionEnum);
                }

                return _definicionEnum;
            }
            set
            {
                if (value != null)
                {
                    // The new parent's entity is the one stored; the cached view then wraps that
                    // same entity, not the view that was passed in.
                    _vValoresEnum.DefinicionEnum = value.MapToEntity();
                    _definicionEnum = new DefinicionEnumView(_vValoresEnum.DefinicionEnum);
                }
                else
                {
                    _vValoresEnum.DefinicionEnum = null;
                    _definicionEnum = null;
                }
            }
        }
		#endregion
		
		#region Methods
		public ValoresEnumEntity MapToEntity()
        {
            return _vValoresEnum;
        }

        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
		#endregion
	}
}
