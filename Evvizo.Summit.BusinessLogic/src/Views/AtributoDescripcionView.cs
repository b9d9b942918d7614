using Evvizo.Summit.Data.Entities;

namespace Evvizo.Summit.BusinessLogic.Views
{
	/// <summary>
	/// Editable view over one AtributoDescripcionEntity; the string properties pass straight
	/// through to the entity with no checks.
	/// </summary>
	public class AtributoDescripcionView : Evvizo.Framework.BusinessLogic.AbstractView
	{
		#region Attributes
		
        private AtributoDescripcionEntity _aAtributoDescripcion;
        private AtributoView _atributo = null;
        #endregion
		
		#region Constructors
		public AtributoDescripcionView()
        {
            CrearVista(false);
        }

        public AtributoDescripcionView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }
		
		private void CrearVista(bool createRelatedViews)
        {
            _aAtributoDescripcion = new AtributoDescripcionEntity();
            if (createRelatedViews)
            {
                // The setter stores the new attribute's entity in the wrapped record as well as
                // caching the view.
                Atributo = new AtributoView(true);
               
            }
        }

        /// <summary>
        /// A null entity leaves the backing field null, so any later property access throws.
        /// </summary>
        public AtributoDescripcionView(AtributoDescripcionEntity unaEntidad)
        {
            if (unaEntidad != null)
                _aAtributoDescripcion = unaEntidad;
        }
		#endregion

        #region Properties

        public long Id
        {
            get { return _aAtributoDescripcion.Id; }
            set { _aAtributoDescripcion.Id = value; }
        }

        public AtributoView Atributo
        {
            get
            {
                // Built from the entity once and reused; the setter rebuilds it from the entity it
                // has just assigned.
                if (_atributo == null)
                {
                    if (_aAtributoDescripcion.Atributo != null)
                        _atributo = new AtributoView(_aAtributoDescripcion.Atributo);
                }

                return _atributo;
            }
            set
            {
                if (value != null)
                {
                    _aAtributoDescripcion.Atributo = value.MapToEntity();
                    _atributo = new AtributoView(_aAtributoDescripcion.Atributo);
                }
                else
                {
                    _aAtributoDescripcion.Atributo = null;
                    _atributo = null;
                }
            }
        }

        /// <summary>
        /// The lower-case property names match the entity's members exactly; renaming one side
        /// alone breaks compilation.
        /// </summary>
        public string nombreclase
        {
            get { return _aAtributoDescripcion.nombreclase; }
            set { _aAtributoDescripcion.nombreclase = value; }
        }

        public string nombreatributo
        {
            get { return _aAtributoDescripcion.nombreatributo; }
            set { _aAtributoDescripcion.nombreatributo = value; }
        }

        public string descripcionatributo
        {
            get { return _aAtributoDescripcion.descripcionatributo; }
            set { _aAtributoDescripcion.descripcionatributo = value; }
        }

        public string tipodatoatributo
        {
            get { return _aAtributoDescripcion.tipodatoatributo; }
            set { _aAtributoDescripcion.tipodatoatributo = value; }
        }
		#endregion
		
		#region Methods
		public AtributoDescripcionEntity MapToEntity()
        {
            return _aAtributoDescripcion;
        }

        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
		#endregion
	}
}
