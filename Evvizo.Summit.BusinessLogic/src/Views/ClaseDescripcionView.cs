using System;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;
using Evvizo.Framework.Exceptions;
using Evvizo.Framework.Persistencia;
using Evvizo.Summit.Data.Entities;

namespace Evvizo.Summit.BusinessLogic.Views
{
    public class ClaseDescripcionView : AbstractView
    {
	#region Atributos

	private ClaseDescripcionEntity _cClaseDescripcion;

	private global::Evvizo.Summit.BusinessLogic.Views.ClaseView _clase = null;

	#endregion
	#region Constructores

	public ClaseDescripcionView() {
	    CrearVista(false);
	}

	public ClaseDescripcionView(bool createRelatedViews) {
	    CrearVista(createRelatedViews);
	}

	private void CrearVista(Boolean createRelatedViews){
		_cClaseDescripcion = new ClaseDescripcionEntity();
		// Only when requested is a related class view created, which also sets the entity's class
		// through the setter.
		if (createRelatedViews) {
		    Clase=new global::Evvizo.Summit.BusinessLogic.Views.ClaseView(true);
		}


	}

	/// <summary>
	/// A null entity leaves the backing entity unset, so every property access then fails on null.
	/// </summary>
	public ClaseDescripcionView(ClaseDescripcionEntity unaEntidad) {
            if (unaEntidad != null)
                _cClaseDescripcion = unaEntidad;
        }

	#endregion
	#region Propiedades

	public long Id {
	get {
		return _cClaseDescripcion.Id;
	}
	set {
		_cClaseDescripcion.Id = value;
	}
}

	/// <summary>
	/// The linked class view is built lazily from the entity on first read and cached until the
	/// setter replaces it.
	/// </summary>
	public global::Evvizo.Summit.BusinessLogic.Views.ClaseView Clase {
	get {
		if (_clase == null) {
			if (_cClaseDescripcion.Clase != null)
			_clase = new global::Evvizo.Summit.BusinessLogic.Views.ClaseView(_cClaseDescripcion.Clase);
		}
		return _clase;
	}
	// Setting keeps entity and cached view in step: the entity gets the mapped class and the cache
	// is rebuilt from it; null clears both.
	set {
		if (value != null) {
			_cClaseDescripcion.Clase = value.MapToEntity();
			_clase=new global::Evvizo.Summit.BusinessLogic.Views.ClaseView(_cClaseDescripcion.Clase);
		}
		else {
			_cClaseDescripcion.Clase = null;
			_clase = null;
		}
	}
}

	public string nombreClase {
	get {
		return _cClaseDescripcion.nombreClase;
	}
	set {
		_cClaseDescripcion.nombreClase = value;
	}
}

	public string descripcion {
	get {
		return _cClaseDescripcion.descripcion;
	}
	set {
		_cClaseDescripcion.descripcion = value;
	}
}


	/// <summary>
	/// Returns the wrapped entity itself, so changes through either side are shared.
	/// </summary>
	public ClaseDescripcionEntity MapToEntity() {
	    return _cClaseDescripcion;
	}

        public override global::Evvizo.Framework.Persistencia.Entity MapToBaseEntity() {
	    return MapToEntity();
	}

	#endregion
    }
}
