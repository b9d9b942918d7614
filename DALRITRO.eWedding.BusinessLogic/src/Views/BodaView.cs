using System;
using System.Collections.Generic;
using Evvizo.Framework.BusinessLogic;
using DALRITRO.eWedding.Data.Entities;
using Evvizo.Framework.Persistencia;

namespace DALRITRO.eWedding.BusinessLogic.Views {
public class BodaView : AbstractView {
    private BodaEntity _boda;
    private UsuarioView _usuario1 = null;
    private UsuarioView _usuario2 = null;
    private List<ContratacionView> _contrataciones;
    private List<ConsultaView> _consultas;
    private List<ActividadView> _actividades;
    private List<InvitadoView> _invitados;
    private List<FotoBodaView> _fotos;
	
    public BodaView() { 
	    CrearVista(false); 
	}
	public BodaView(bool createRelatedViews) { 
	    CrearVista(createRelatedViews); 
	}	
	
	/// <summary>
	/// BodaView(true) creates two UsuarioView(true), each of which creates its own wedding view
	/// without related views.
	/// </summary>
	private void CrearVista(bool createRelatedViews) {
        _boda = new BodaEntity();
        if (createRelatedViews) {
            Usuario1 = new UsuarioView(true);
            Usuario2 = new UsuarioView(true);
        }
    }
	
    /// <summary>
    /// A null entity leaves _boda unset, and every member then throws NullReferenceException.
    /// </summary>
    public BodaView(BodaEntity unaEntidad) { 
        if (unaEntidad != null) _boda = unaEntidad; 
    }
	
	public int Id { 
        get { return _boda.Id; }
        set { _boda.Id = value; }
    }
    
    public UsuarioView Usuario1 { 
        get {
            if (_usuario1 == null) if (_boda.Usuario1 != null) _usuario1 = new UsuarioView(_boda.Usuario1);
            return _usuario1;
        }
        // Assigning stores the entity wrapped by value but caches a new wrapper, so the getter
        // returns a different object than the one set; both still share one entity.
        set {
            if (value != null) {
                _boda.Usuario1 = value.MapToEntity();
                _usuario1 = new UsuarioView(_boda.Usuario1);
            } else {
                _boda.Usuario1 = null;
                _usuario1 = null;
            }
        }
    }
    
    public UsuarioView Usuario2 { 
        get {
            if (_usuario2 == null) if (_boda.Usuario2 != null) _usuario2 = new UsuarioView(_boda.Usuario2);
            return _usuario2;
        }
        set {
            if (value != null) {
                _boda.Usuario2 = value.MapToEntity();
                _usuario2 = new UsuarioView(_boda.Usuario2);
            } else {
                _boda.Usuario2 = null;
                _usuario2 = null;
            }
        }
    }
    
    public DateTime Fecha { 
        get { return _boda.Fecha; }
        set { _boda.Fecha = value; }
    }
    
    /// <summary>
    /// The list views are cached on first read and only replaced through their setters; a null list
    /// in the record makes the first read throw.
    /// </summary>
    public List<ContratacionView> Contrataciones { 
        get { 
            if (_contrataciones==null) {
            	List<ContratacionEntity> lista = _boda.Contrataciones;
            	_contrataciones = new List<ContratacionView>();
            	foreach(ContratacionEntity elem in lista)
            	    _contrataciones.Add(new ContratacionView(elem));
            } 
            return _contrataciones;
        }
        // After this, items added to the same list reach _boda only through
        // SynchronizeCollections, because the record holds a separate list.
        set { 
            _contrataciones=value;
            if(value!=null){  
              List<ContratacionEntity> lista=new List<ContratacionEntity>();
              foreach(ContratacionView elem in value)
                  lista.Add(elem.MapToEntity());
              _boda.Contrataciones=lista;
            }else
              _boda.Contrataciones=null;
        }
    }
    
    public List<ConsultaView> Consultas { 
        get { 
            if (_consultas==null) {
            	List<ConsultaEntity> lista = _boda.Consultas;
            	_consultas = new List<ConsultaView>();
            	foreach(ConsultaEntity elem in lista)
            	    _consultas.Add(new ConsultaView(elem));
            } 
            return _consultas;
        }
        set { 
            _consultas=value;
            if(value!=null){  
              List<ConsultaEntity> lista=new List<ConsultaEntity>();
              foreach(ConsultaView elem in value)
                  lista.Add(elem.MapToEntity());
              _boda.Consultas=lista;
            }else
              _boda.Consultas=null;
        }
    }
    
    public List<ActividadView> Actividades { 
        get { 
            if (_actividades==null) {
            	List<ActividadEntity> lista = _boda.Actividades;
            	_actividades = new List<ActividadView>();
            	foreach(ActividadEntity elem in lista)
            	    _actividades.Add(new ActividadView(elem));
            } 
            return _actividades;
        }
        set { 
            _actividades=value;
            if(value!=null){  
              List<ActividadEntity> lista=new List<ActividadEntity>();
              foreach(ActividadView elem in value)
                  lista.Add(elem.MapToEntity());
              _boda.Actividades=lista;
            }else
              _boda.Actividades=null;
        }
    }
    
    public List<InvitadoView> Invitados { 
        get { 
            if (_invitados==null) {
            	List<InvitadoEntity> lista = _boda.Invitados;
            	_invitados = new List<InvitadoView>();
            	foreach(InvitadoEntity elem in lista)
            	    _invitados.Add(new InvitadoView(elem));
            } 
            return _invitados;
        }
        set { 
            _invitados=value;
            if(value!=null){  
              List<InvitadoEntity> lista=new List<InvitadoEntity>();
              foreach(InvitadoView elem in value)
                  lista.Add(elem.MapToEntity());
              _boda.Invitados=lista;
            }else
              _boda.Invitados=null;
        }
    }
    
    public List<FotoBodaView> Fotos { 
        get { 
            if (_fotos==null) {
            	List<FotoBodaEntity> lista = _boda.Fotos;
            	_fotos = new List<FotoBodaView>();
            	foreach(FotoBodaEntity elem in lista)
            	    _fotos.Add(new FotoBodaView(elem));
            } 
            return _fotos;
        }
        set { 
            _fotos=value;
            if(value!=null){  
              List<FotoBodaEntity> lista=new List<FotoBodaEntity>();
              foreach(FotoBodaView elem in value)
                  lista.Add(elem.MapToEntity());
              _boda.Fotos=lista;
            }else
              _boda.Fotos=null;
        }
    }
    
    public BodaEntity MapToEntity() { 
        return _boda; 
    }

	public override Entity MapToBaseEntity() { 
		return MapToEntity(); 
	}

	/// <summary>
	/// Runs the same two passes for each of the five lists: records whose id matches no view are
	/// removed, then views with id 0 are appended as new records. Edits through existing views
	/// already reach their records, since each view wraps its record.
	/// </summary>
	public override void SynchronizeCollections() {
		//Contrataciones
		for(int i=0; i<_boda.Contrataciones.Count; i++) {
          ContratacionEntity entity = _boda.Contrataciones[i];
          bool remove = false;
          foreach (ContratacionView aView in Contrataciones) {
              if (entity.Id == aView.Id) {
                  remove=true;
                  break;
              }
          }
          if (!remove) {
              _boda.Contrataciones.RemoveAt(i);
              // Step back after RemoveAt so the element that slid into slot i is still checked;
              // without it, two adjacent removed records leave the second one behind.
              i--;;
          } 
      }
      // Reading Contrataciones builds the cache from the records if it was never read, in which
      // case every record matches and nothing is removed above.
      for (int i = 0; i < Contrataciones.Count; i++) {
          ContratacionView aView = Contrataciones[i];
          if (aView.Id == 0 && !_boda.Contrataciones.Contains(aView.MapToEntity())) _boda.Contrataciones.Add(aView.MapToEntity());
      }
		//Consultas
		for(int i=0; i<_boda.Consultas.Count; i++) {
          ConsultaEntity entity = _boda.Consultas[i];
          bool remove = false;
          foreach (ConsultaView aView in Consultas) {
              if (entity.Id == aView.Id) {
                  remove=true;
                  break;
              }
          }
          if (!remove) {
              _boda.Consultas.RemoveAt(i);
              i--;;
          } 
      }
      for (int i = 0; i < Consultas.Count; i++) {
          ConsultaView aView = Consultas[i];
          if (aView.Id == 0 && !_boda.Consultas.Contains(aView.MapToEntity())) _boda.Consultas.Add(aView.MapToEntity());
      }
		//Actividades
		for(int i=0; i<_boda.Actividades.Count; i++) {
          ActividadEntity entity = _boda.Actividades[i];
          bool remove = false;
          foreach (ActividadView aView in Actividades) {
              if (entity.Id == aView.Id) {
                  remove=true;
                  break;
              }
          }
          if (!remove) {
              _boda.Actividades.RemoveAt(i);
              i--;;
          } 
      }
      for (int i = 0; i < Actividades.Count; i++) {
          ActividadView aView = Actividades[i];
          if (aView.Id == 0 && !_boda.Actividades.Contains(aView.MapToEntity())) _boda.Actividades.Add(aView.MapToEntity());
      }
		//Invitados
		for(int i=0; i<_boda.Invitados.Count; i++) {
          InvitadoEntity entity = _boda.Invitados[i];
          bool remove = false;
          foreach (InvitadoView aView in Invitados) {
              if (entity.Id == aView.Id) {
                  remove=true;
                  break;
              }
          }
          if (!remove) {
              _boda.Invitados.RemoveAt(i);
              i--;;
          } 
      }
      for (int i = 0; i < Invitados.Count; i++) {
          InvitadoView aView = Invitados[i];
          if (aView.Id == 0 && !_boda.Invitados.Contains(aView.MapToEntity())) _boda.Invitados.Add(aView.MapToEntity());
      }
		//Fotos
		for(int i=0; i<_boda.Fotos.Count; i++) {
          FotoBodaEntity entity = _boda.Fotos[i];
          bool remove = false;
          foreach (FotoBodaView aView in Fotos) {
              if (entity.Id == aView.Id) {
                  remove=true;
                  break;
              }
          }
          if (!remove) {
              _boda.Fotos.RemoveAt(i);
              i--;;
          } 
      }
      for (int i = 0; i < Fotos.Count; i++) {
          FotoBodaView aView = Fotos[i];
          if (aView.Id == 0 && !_boda.Fotos.Contains(aView.MapToEntity())) _boda.Fotos.Add(aView.MapToEntity());
      }
	}
}
}
