using System;
using Evvizo.Summit.Data.Entities;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views;
using Evvizo.Framework.Persistencia;
using System.Linq.Expressions;

namespace Evvizo.Summit.BusinessLogic.Views
{
    /// <summary>
    /// Wraps one AtributoEntity and exposes its fields; every setter writes straight through to
    /// that entity, so MapToEntity hands back the same edited instance.
    /// </summary>
    public class AtributoView : AbstractView
    {
        private AtributoEntity _aAtributo;

        /// <summary>
        /// Derives a view type name from the entity type name, e.g. "ClaseEntity" gives
        /// "ClaseView". Replace removes every "Entity" occurrence, not only a suffix, and a null
        /// TipoEntidadFK throws.
        /// </summary>
        public string NombreViewFK
        {
            get { return this.TipoEntidadFK.Replace("Entity", "") + "View"; }
        }

        /// <summary>
        /// Same derivation over TipoEntidadReferencia; throws when that value is null.
        /// </summary>
        public string NombreViewER
        {
            get { return this.TipoEntidadReferencia.Replace("Entity", "") + "View"; }
        }

        /// <summary>
        /// Same derivation over TipoEntidadColeccion; throws when that value is null.
        /// </summary>
        public string NombreViewColeccion
        {
            get { return this.TipoEntidadColeccion.Replace("Entity", "") + "View"; }
        }

        /// <summary>
        /// Caches for the related views, built lazily from the entity on first read.
        /// </summary>
        private ClaseView _clase = null;
        private DefinicionEnumView _enum = null;

        public AtributoView()
        {
            this.CrearVista(false);
        }

        public AtributoView(bool createRelatedViews)
        {
            this.CrearVista(createRelatedViews);
        }

        /// <summary>
        /// Shared by the parameterless and bool constructors. It always creates a fresh entity, and
        /// with createRelatedViews it also attaches new empty related views through the setters.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            this._aAtributo = new AtributoEntity();
            if (createRelatedViews)
            {
                this.Clase = new ClaseView(true);
                this.Enum = new DefinicionEnumView(true);
            }
        }

        /// <summary>
        /// Keeps the given entity without copying it. With null, _aAtributo stays null and every
        /// property access afterwards throws.
        /// </summary>
        public AtributoView(AtributoEntity unaEntidad)
        {
            if (unaEntidad != null) { this._aAtributo = unaEntidad; }
        }

        public Int64 Id
        {
            get { return this._aAtributo.Id; }
            set { this._aAtributo.Id = value; }
        }

        /// <summary>
        /// The getter builds the view once from the entity's Clase and then keeps returning it. If
        /// the entity's Clase is replaced elsewhere afterwards, this cache still points at the old
        /// one.
        /// </summary>
        public ClaseView Clase
        {
            get
            {
                if (this._clase == null)
                {
                    if (this._aAtributo.Clase != null) { this._clase = new ClaseView(this._aAtributo.Clase); }
                }
                return this._clase;
            }
            set
            {
                // The entity takes the value's own entity, and a new view is wrapped around it, so
                // the cached view is not the instance that was passed in.
                if (value != null)
                {
                    this._aAtributo.Clase = value.MapToEntity();
                    this._clase = new ClaseView(this._aAtributo.Clase);
                }
                else
                {
                    // Clearing both keeps the cache and the entity in step; otherwise the getter
                    // would keep returning the stale view.
                    this._aAtributo.Clase = null;
                    this._clase = null;
                }
            }
        }

        public Int32 PosicionAtributo
        {
            get { return this._aAtributo.PosicionAtributo; }
            set { this._aAtributo.PosicionAtributo = value; }
        }

        public String Nombre
        {
            get { return this._aAtributo.Nombre; }
            set { this._aAtributo.Nombre = value; }
        }

        public String TipoBD
        {
            get { return this._aAtributo.TipoBD; }
            set { this._aAtributo.TipoBD = value; }
        }

        public Int32 LongitudCampoBD
        {
            get { return this._aAtributo.LongitudCampoBD; }
            set { this._aAtributo.LongitudCampoBD = value; }
        }

        public Int32 Precision
        {
            get { return this._aAtributo.Precision; }
            set { this._aAtributo.Precision = value; }
        }

        public Int32 Escala
        {
            get { return this._aAtributo.Escala; }
            set { this._aAtributo.Escala = value; }
        }

        public bool EsNullable
        {
            get { return this._aAtributo.EsNullable; }
            set { this._aAtributo.EsNullable = value; }
        }

        public String Alcance
        {
            get { return this._aAtributo.Alcance; }
            set { this._aAtributo.Alcance = value; }
        }

        public bool EsIdentity
        {
            get { return this._aAtributo.EsIdentity; }
            set { this._aAtributo.EsIdentity = value; }
        }

        public bool EsClaveLogica
        {
            get { return this._aAtributo.EsClaveLogica; }
            set { this._aAtributo.EsClaveLogica = value; }
        }

        public bool EsFK
        {
            get { return this._aAtributo.EsFK; }
            set { this._aAtributo.EsFK = value; }
        }

        public bool EsEnum
        {
            get { return this._aAtributo.EsEnum; }
            set { this._aAtributo.EsEnum = value; }
        }

        public String NombreFK
        {
            get { return this._aAtributo.NombreFK; }
            set { this._aAtributo.NombreFK = value; }
        }

        public String TipoEntidadFK
        {
            get { return this._aAtributo.TipoEntidadFK; }
            set { this._aAtributo.TipoEntidadFK = value; }
        }

        public String NamespaceFK
        {
            get { return this._aAtributo.NamespaceFK; }
            set { this._aAtributo.NamespaceFK = value; }
        }

        public Nullable<bool> EsColeccion
        {
            get { return this._aAtributo.EsColeccion; }
            set { this._aAtributo.EsColeccion = value; }
        }

        public String TipoEntidadColeccion
        {
            get { return this._aAtributo.TipoEntidadColeccion; }
            set { this._aAtributo.TipoEntidadColeccion = value; }
        }

        public String NamespaceColeccion
        {
            get { return this._aAtributo.NamespaceColeccion; }
            set { this._aAtributo.NamespaceColeccion = value; }
        }

        public String PropiedadFiltroDeColeccion
        {
            get { return this._aAtributo.PropiedadFiltroDeColeccion; }
            set { this._aAtributo.PropiedadFiltroDeColeccion = value; }
        }

        public Nullable<bool> EsEntidadReferencia
        {
            get { return this._aAtributo.EsEntidadReferencia; }
            set { this._aAtributo.EsEntidadReferencia = value; }
        }

        public String TipoEntidadReferencia
        {
            get { return this._aAtributo.TipoEntidadReferencia; }
            set { this._aAtributo.TipoEntidadReferencia = value; }
        }

        /// <summary>
        /// Same lazy cache and write-through rules as Clase, applied to the entity's Enum.
        /// </summary>
        public DefinicionEnumView Enum
        {
            get
            {
                if (this._enum == null)
                {
                    if (this._aAtributo.Enum != null) { this._enum = new DefinicionEnumView(this._aAtributo.Enum); }
                }
                return this._enum;
            }
            set
            {
                if (value != null)
                {
                    this._aAtributo.Enum = value.MapToEntity();
                    this._enum = new DefinicionEnumView(this._aAtributo.Enum);
                }
                else
                {
                    this._aAtributo.Enum = null;
                    this._enum = null;
                }
            }
        }

        public String NamespaceEntidadReferencia
        {
            get { return this._aAtributo.NamespaceEntidadReferencia; }
            set { this._aAtributo.NamespaceEntidadReferencia = value; }
        }

        /// <summary>
        /// Returns the wrapped instance itself, not a copy, so changes made through the view are
        /// already on it.
        /// </summary>
        public AtributoEntity MapToEntity()
        {
            return this._aAtributo;
        }

        public override Entity MapToBaseEntity()
        {
            return this.MapToEntity();
        }
    }
}
