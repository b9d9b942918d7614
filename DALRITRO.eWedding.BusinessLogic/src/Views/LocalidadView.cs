using Evvizo.Framework.BusinessLogic;
using DALRITRO.eWedding.Data.Entities;
using Evvizo.Framework.Persistencia;

namespace DALRITRO.eWedding.BusinessLogic.Views {
/// <summary>
/// Editable view over a LocalidadEntity; its Provincia view is loaded from the record on first read
/// and cached.
/// </summary>
public class LocalidadView : AbstractView {
    private LocalidadEntity _localidad;
    private ProvinciaView _provincia = null;
	
    public LocalidadView() { 
	    CrearVista(false); 
	}
	public LocalidadView(bool createRelatedViews) { 
	    CrearVista(createRelatedViews); 
	}	
	
	/// <summary>
	/// With createRelatedViews the new town also gets an empty province whose own related views are
	/// created.
	/// </summary>
	private void CrearVista(bool createRelatedViews) {
        _localidad = new LocalidadEntity();
        if (createRelatedViews) {
            Provincia = new ProvinciaView(true);
        }
    }
	
    /// <summary>
    /// A null entity leaves _localidad unset, and every member then throws NullReferenceException.
    /// </summary>
    public LocalidadView(LocalidadEntity unaEntidad) { 
        if (unaEntidad != null) _localidad = unaEntidad; 
    }
	
	public int Id { 
        get { return _localidad.Id; }
        set { _localidad.Id = value; }
    }
    
    public ProvinciaView Provincia { 
        get {
            // Stays null while the record has no province, and is looked up again on each read
            // until one appears.
            if (_provincia == null) if (_localidad.Provincia != null) _provincia = new ProvinciaView(_localidad.Provincia);
            return _provincia;
        }
        set {
            if (value != null) {
                _localidad.Provincia = value.MapToEntity();
                _provincia = new ProvinciaView(_localidad.Provincia);
            } else {
                _localidad.Provincia = null;
                _provincia = null;
            }
        }
    }

    public string Nombre { 
        get { return _localidad.Nombre; }
        set { _localidad.Nombre = value; }
    }
    
    public LocalidadEntity MapToEntity() { 
        return _localidad; 
    }

	public override Entity MapToBaseEntity() { 
		return MapToEntity(); 
	}
}
}
