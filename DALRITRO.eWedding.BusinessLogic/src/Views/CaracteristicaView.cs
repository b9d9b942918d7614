using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
    /// <summary>
    /// View over a CaracteristicaEntity; reads and writes of Id, Nombre and Detalle go straight to
    /// the wrapped entity, so changes through the view are changes to that entity.
    /// </summary>
    public class CaracteristicaView: AbstractView
    {
        /// <summary>
        ///     Entidad de la vista.
        /// </summary>
        private CaracteristicaEntity _caracteristica;
        /// <summary>
        /// Cached view of the related ProdSer; built lazily by the getter and replaced whenever the
        /// setter runs.
        /// </summary>
        private ProdSerView _prodSer = null;

        /// <summary>
        ///     Crea un objeto de la vista, con las relaciones inicializadas a null.
        /// </summary>
        public CaracteristicaView()
        {
            CrearVista(false);
        }

        /// <summary>
        ///     Crea un objeto de la vista, con las relaciones inicializadas a true o false
        ///     segun el parametro createRelatedViews
        /// </summary>
        /// <param name="createRelatedViews">
        ///     true - Las relaciones se crean con un objeto nuevo.
        ///     false - Las relaciones se crean en null.
        /// </param>
        public CaracteristicaView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }

        /// <summary>
        /// Always starts from a new empty entity; with true, the ProdSer setter also stores a new
        /// ProdSerView's entity in it.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            _caracteristica = new CaracteristicaEntity();
            if (createRelatedViews)
            {   
                // Goes through the setter, not the field, so the entity's ProdSer is set as well
                // as the cached view.
                ProdSer = new ProdSerView(true);
            }
        }

        /// <summary>
        ///     Inicializa el objeto con una entidad ya existente.
        /// </summary>
        public CaracteristicaView(CaracteristicaEntity unaEntidad)
        {
            // With a null argument _caracteristica stays null, and every property and MapToEntity
            // after that would throw or return null.
            if (unaEntidad != null)
                _caracteristica = unaEntidad;
        }

        /// <summary>
        ///     Obtiene o asigna el valor del atributo Id
        /// </summary>
        public int Id
        {
            get { return _caracteristica.Id; }
            set { _caracteristica.Id = value; }

        }

        /// <summary>
        ///     Obtiene o asigna el valor del atributo Nombre
        /// </summary>
        public string Nombre
        {
            get { return _caracteristica.Nombre; }
            set { _caracteristica.Nombre = value; }

        }

        /// <summary>
        ///     Obtiene o asigna el valor del atributo Detalle
        /// </summary>
        public string Detalle
        {
            get { return _caracteristica.Detalle; }
            set { _caracteristica.Detalle = value; }

        }

        /// <summary>
        ///     Obtiene el valor de la relacion ProdSer.
        /// </summary>
		public ProdSerView ProdSer
        {
            get
            {
                // Only builds the view while the cache is empty; if the entity's ProdSer is null
                // the getter returns null.
                if (_prodSer == null)
                    if (_caracteristica.ProdSer != null)
                        _prodSer = new ProdSerView(_caracteristica.ProdSer);
                return _prodSer;
            }
            set
            {
                // Stores the given view's entity, then wraps that same entity in a new view, so
                // the cache and the entity always point at one object.
                if (value != null)
                {
                    //Asigno la entidad
                    _caracteristica.ProdSer = value.MapToEntity();
                    //Asigno la vista con la entidad al atributo.
                    _prodSer = new ProdSerView(_caracteristica.ProdSer);
                }
                else
                {	
					//Asigno las entidades y las vistas en null
					_caracteristica.ProdSer = null;
                    // Clearing both keeps the getter from handing back a stale view after the
                    // relation is removed.
                    _prodSer = null;
                }
            }
        }
        
        /// <summary>
        ///     Obtiene la entidad que maneja la vista.
        /// </summary>
        public CaracteristicaEntity MapToEntity()
        {
            // Returns the wrapped instance itself, so changes to it show through this view.
            return _caracteristica;
        }

        public override Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
    }   
}
