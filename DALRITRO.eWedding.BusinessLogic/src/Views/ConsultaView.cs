using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
    /// <summary>
    /// Editable view over a customer inquiry with its reply and answered flag.
    /// </summary>
    public class ConsultaView : AbstractView
    {
		private ConsultaEntity _consulta;

			private UsuarioView _usuario = null;

			private ProdSerView _prodser = null;


        public ConsultaView()
        {
            CrearVista(false);
        }

        public ConsultaView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }

        private void CrearVista(bool createRelatedViews)
        {
            // The entity is created before the setters below, which store into it.
            _consulta = new ConsultaEntity();   
            if (createRelatedViews)
            {
                Usuario = new UsuarioView(true);
                Prodser = new ProdSerView(true);
            }
        }

        /// <summary>
        /// A null entity leaves the field unset, so later reads fail.
        /// </summary>
        public ConsultaView(ConsultaEntity unaEntidad)
		{
			if (null != unaEntidad) _consulta = unaEntidad;
		}

		public int Id
		{
			get
			{
           		return _consulta.Id;
			}
			set
			{
                _consulta.Id = value;
           	}
		}

		public UsuarioView Usuario
		{
			get
			{
				// Built lazily on first read and kept; later changes made directly on the entity
				// link are not picked up.
				if (_usuario == null)
				if (_consulta.Usuario != null)
                    _usuario = new UsuarioView(_consulta.Usuario);
					
                return _usuario;
			}
			set
			{
				if (value != null)
				{
                    // The entity link and cached wrapper are updated together.
                    _consulta.Usuario = value.MapToEntity();
                    _usuario = new UsuarioView(_consulta.Usuario);
				}
				else
				{
					// Clearing both prevents a stale cached wrapper.
					_consulta.Usuario = null;
					_usuario = null;
				}
            }
		}

		public ProdSerView Prodser
		{
			get
			{
				if (_prodser == null)
				if (_consulta.Prodser != null)
                    _prodser = new ProdSerView(_consulta.Prodser);
					
                return _prodser;
			}
			set
			{
				if (value != null)
				{
                    _consulta.Prodser = value.MapToEntity();
                    _prodser = new ProdSerView(_consulta.Prodser);
				}
				else
				{
					_consulta.Prodser = null;
					_prodser = null;
				}
            }
		}

		public string Consulta
		{
			get
			{
           		return _consulta.Consulta;
			}
			set
			{
                _consulta.Consulta = value;
           	}
		}

		public string Respuesta
		{
			get
			{
           		return _consulta.Respuesta;
			}
			set
			{
                _consulta.Respuesta = value;
           	}
		}

		public bool Respondido
		{
			get
			{
           		// This flag is stored on its own; setting Respuesta does not change it, so callers
           		// set both.
           		return _consulta.Respondido;
			}
			set
			{
                _consulta.Respondido = value;
           	}
		}

        public ConsultaEntity MapToEntity()
        {
            return _consulta;
        }

        public override Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
    }
}
