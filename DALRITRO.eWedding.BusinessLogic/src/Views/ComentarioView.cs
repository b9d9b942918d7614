using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.Persistencia;
using DALRITRO.eWedding.Data.Entities;

namespace DALRITRO.eWedding.BusinessLogic.Views
{
    /// <summary>
    /// Editable view over one customer comment, with its user, product-service and rating.
    /// </summary>
    public class ComentarioView : AbstractView
    {
		private ComentarioEntity _comentario;

			private UsuarioView _usuario = null;

			private ProdSerView _prodSer = null;


        public ComentarioView()
        {
            CrearVista(false);
        }

        public ComentarioView(bool createRelatedViews)
        {
            CrearVista(createRelatedViews);
        }

        private void CrearVista(bool createRelatedViews)
        {
            // The entity must exist before the setters below run, since they store into it.
            _comentario = new ComentarioEntity();   
            if (createRelatedViews)
            {
                Usuario = new UsuarioView(true);
                ProdSer = new ProdSerView(true);
            }
        }

        /// <summary>
        /// A null entity leaves the field unset and later property reads fail.
        /// </summary>
        public ComentarioView(ComentarioEntity unaEntidad)
		{
			if (null != unaEntidad) _comentario = unaEntidad;
		}

		public int Id
		{
			get
			{
           		return _comentario.Id;
			}
			set
			{
                _comentario.Id = value;
           	}
		}

		public UsuarioView Usuario
		{
			get
			{
				// Built on first read, then cached.
				if (_usuario == null)
				if (_comentario.Usuario != null)
                    _usuario = new UsuarioView(_comentario.Usuario);
					
                return _usuario;
			}
			set
			{
				if (value != null)
				{
                    // The link and the cached wrapper are set together so reads match the entity.
                    _comentario.Usuario = value.MapToEntity();
                    _usuario = new UsuarioView(_comentario.Usuario);
				}
				else
				{
					_comentario.Usuario = null;
					_usuario = null;
				}
            }
		}

		public ProdSerView ProdSer
		{
			get
			{
				if (_prodSer == null)
				if (_comentario.ProdSer != null)
                    _prodSer = new ProdSerView(_comentario.ProdSer);
					
                return _prodSer;
			}
			set
			{
				if (value != null)
				{
                    _comentario.ProdSer = value.MapToEntity();
                    _prodSer = new ProdSerView(_comentario.ProdSer);
				}
				else
				{
					_comentario.ProdSer = null;
					_prodSer = null;
				}
            }
		}

		public string Comentario
		{
			get
			{
           		return _comentario.Comentario;
			}
			set
			{
                _comentario.Comentario = value;
           	}
		}

		public TipoCalif Calificacion
		{
			get
			{
           		// The stored short is cast straight to the enum; a value outside 1 to 5 still
           		// casts but matches no named member.
           		return (TipoCalif)_comentario.Calificacion;
			}
			set
			{
                _comentario.Calificacion = (short)value;
           	}
		}

        public ComentarioEntity MapToEntity()
        {
            return _comentario;
        }

        public override Entity MapToBaseEntity()
        {
            return MapToEntity();
        }
        /// <summary>
        /// The scale runs backwards: 1 is Excelente and 5 is MuyMalo, so a lower stored number
        /// means a better rating.
        /// </summary>
        public enum TipoCalif
		{
														MuyMalo = 5, 
				Malo = 4, 
				Regular = 3, 
				Bueno = 2, 
				Excelente = 1	}
    }
}
