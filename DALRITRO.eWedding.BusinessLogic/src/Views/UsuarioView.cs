using System.Collections.Generic;
using Evvizo.Framework.BusinessLogic;
using DALRITRO.eWedding.Data.Entities;
using Evvizo.Framework.Persistencia;

namespace DALRITRO.eWedding.BusinessLogic.Views {
public class UsuarioView : AbstractView {
    private UsuarioEntity _usuario;
    private List<ContactoView> _amigos;
    private ProvinciaView _provincia = null;
    private LocalidadView _localidad = null;
    private BodaView _boda = null;
	
    public UsuarioView() { 
	    CrearVista(false); 
	}
	public UsuarioView(bool createRelatedViews) { 
	    CrearVista(createRelatedViews); 
	}	
	
	/// <summary>
	/// With createRelatedViews, each related view is built with its own related views too, but
	/// the wedding: BodaView(true) creates two UsuarioView(true), so the user's wedding is built
	/// without its own related views, or the two would build each other without end.
	/// </summary>
	private void CrearVista(bool createRelatedViews) {
        _usuario = new UsuarioEntity();
        if (createRelatedViews) {
            Provincia = new ProvinciaView(true);
            Localidad = new LocalidadView(true);
            Boda = new BodaView(false);
        }
    }
	
    /// <summary>
    /// A null entity leaves _usuario unset, so every property then throws NullReferenceException.
    /// </summary>
    public UsuarioView(UsuarioEntity unaEntidad) { 
        if (unaEntidad != null) _usuario = unaEntidad; 
    }
	
	public int Id { 
        get { return _usuario.Id; }
        set { _usuario.Id = value; }
    }
    
    public string Nombre { 
        get { return _usuario.Nombre; }
        set { _usuario.Nombre = value; }
    }
    
    public string Apellido { 
        get { return _usuario.Apellido; }
        set { _usuario.Apellido = value; }
    }
    
    public string NombreUsuario { 
        get { return _usuario.NombreUsuario; }
        set { _usuario.NombreUsuario = value; }
    }
    
    public string Contrasenia { 
        get { return _usuario.Contrasenia; }
        set { _usuario.Contrasenia = value; }
    }
    
    public enum TipoUsuuario { Pareja=1, Comun=2 }
    /// <summary>
    /// Stored as a short; a stored value outside 1 or 2 casts to an unnamed enum value without
    /// error.
    /// </summary>
    public TipoUsuuario Tipo { 
        get { return (TipoUsuuario)_usuario.Tipo; }
        set { _usuario.Tipo = (short)value; }
    }
    /// <summary>
    /// Built once from the record's list and cached; later changes to _usuario.Amigos do not show
    /// here until the setter replaces the cache.
    /// </summary>
    public List<ContactoView> Amigos { 
        get { 
            if (_amigos==null) {
            	List<ContactoEntity> lista = _usuario.Amigos;
            	_amigos = new List<ContactoView>();
            	foreach(ContactoEntity elem in lista)
            	    _amigos.Add(new ContactoView(elem));
            } 
            return _amigos;
        }
        // The cache keeps the caller's list itself, while the record gets a new list of the
        // wrapped entities, so adding to the same list later reaches the record only through
        // SynchronizeCollections.
        set { 
            _amigos=value;
            if(value!=null){  
              List<ContactoEntity> lista=new List<ContactoEntity>();
              foreach(ContactoView elem in value)
                  lista.Add(elem.MapToEntity());
              _usuario.Amigos=lista;
            }else
              _usuario.Amigos=null;
        }
    }
    
    public string Mail { 
        get { return _usuario.Mail; }
        set { _usuario.Mail = value; }
    }
    
    public string DNI { 
        get { return _usuario.DNI; }
        set { _usuario.DNI = value; }
    }
    
    public string Direccion { 
        get { return _usuario.Direccion; }
        set { _usuario.Direccion = value; }
    }
    
    public ProvinciaView Provincia { 
        get {
            if (_provincia == null) if (_usuario.Provincia != null) _provincia = new ProvinciaView(_usuario.Provincia);
            return _provincia;
        }
        // The stored entity is the one wrapped by value, but the cached view is a new wrapper, so
        // later reads return a different object than the one assigned.
        set {
            if (value != null) {
                _usuario.Provincia = value.MapToEntity();
                _provincia = new ProvinciaView(_usuario.Provincia);
            } else {
                _usuario.Provincia = null;
                _provincia = null;
            }
        }
    }
    
    public LocalidadView Localidad { 
        get {
            if (_localidad == null) if (_usuario.Localidad != null) _localidad = new LocalidadView(_usuario.Localidad);
            return _localidad;
        }
        set {
            if (value != null) {
                _usuario.Localidad = value.MapToEntity();
                _localidad = new LocalidadView(_usuario.Localidad);
            } else {
                _usuario.Localidad = null;
                _localidad = null;
            }
        }
    }
    
    public BodaView Boda { 
        get {
            if (_boda == null) if (_usuario.Boda != null) _boda = new BodaView(_usuario.Boda);
            return _boda;
        }
        set {
            if (value != null) {
                _usuario.Boda = value.MapToEntity();
                _boda = new BodaView(_usuario.Boda);
            } else {
                _usuario.Boda = null;
                _boda = null;
            }
        }
    }
    
    public enum TiposDNI { DNI=1, LC=2, LE=3, DocExtranjero=4 }
    public TiposDNI TipoDNI { 
        get { return (TiposDNI)_usuario.TipoDNI; }
        set { _usuario.TipoDNI = (short)value; }
    }
    
    public enum TipoSexo { Femenino=1, Masculino=2 }
    public TipoSexo Sexo { 
        get { return (TipoSexo)_usuario.Sexo; }
        set { _usuario.Sexo = (short)value; }
    }
    
    public UsuarioEntity MapToEntity() { 
        return _usuario; 
    }

	public override Entity MapToBaseEntity() { 
		return MapToEntity(); 
	}

	/// <summary>
	/// Drops every stored friend record whose id matches no view in Amigos, then appends views with
	/// id 0 as new records. Edits made through an existing ContactoView already reach the record,
	/// since the view wraps it. Reading Amigos here builds the view list from the records if it was
	/// never read, which then keeps everything.
	/// </summary>
	public override void SynchronizeCollections() {
		//Contactos
		for(int i=0; i<_usuario.Amigos.Count; i++) {
          ContactoEntity entity = _usuario.Amigos[i];
          bool remove = false;
          foreach (ContactoView aView in Amigos) {
              if (entity.Id == aView.Id) {
                  remove=true;
                  break;
              }
          }
          if (!remove) {
              _usuario.Amigos.RemoveAt(i);
              // Step back so the element shifted into slot i is checked too; with records 5,7,9
              // and views for 9 only, removing 5 moves 7 to slot 0, and without this 7 would be
              // skipped.
              i--;;
          } 
      }
      // Only id 0 marks a friend not yet stored; a view with an unknown nonzero id is neither
      // added nor kept as a record.
      for (int i = 0; i < Amigos.Count; i++) {
          ContactoView aView = Amigos[i];
          if (aView.Id == 0 && !_usuario.Amigos.Contains(aView.MapToEntity())) _usuario.Amigos.Add(aView.MapToEntity());
      }
	}
}
}
