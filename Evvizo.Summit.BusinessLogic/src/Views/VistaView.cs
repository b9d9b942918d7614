using System;
using Evvizo.Summit.Data.Entities;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Views;
using Evvizo.Framework.Persistencia;
using System.Linq.Expressions;

namespace Evvizo.Summit.BusinessLogic.Views
{
    /// <summary>
    /// Wraps one VistaEntity and links it to two classes, ClaseBase and ClaseVista, each cached as
    /// a view.
    /// </summary>
    public class VistaView : AbstractView
    {
        private VistaEntity _vVista;

        private ClaseView _claseBase = null;
        private ClaseView _claseVista = null;

        public VistaView()
        {
            this.CrearVista(false);
        }

        public VistaView(bool createRelatedViews)
        {
            this.CrearVista(createRelatedViews);
        }

        /// <summary>
        /// Always starts from a new entity; with createRelatedViews both related classes get new
        /// empty views through their setters.
        /// </summary>
        private void CrearVista(bool createRelatedViews)
        {
            this._vVista = new VistaEntity();
            if (createRelatedViews)
            {
                this.ClaseBase = new ClaseView(true);
                this.ClaseVista = new ClaseView(true);
            }
        }

        /// <summary>
        /// Keeps the given entity without copying it. A null argument leaves _vVista null, so later
        /// property access throws.
        /// </summary>
        public VistaView(VistaEntity unaEntidad)
        {
            if (unaEntidad != null) { this._vVista = unaEntidad; }
        }

        public Int64 Id
        {
            get { return this._vVista.Id; }
            set { this._vVista.Id = value; }
        }

        /// <summary>
        /// Lazily wraps the entity's ClaseBase and keeps it. Later changes made directly on the
        /// entity are not seen by this cache.
        /// </summary>
        public ClaseView ClaseBase
        {
            get
            {
                if (this._claseBase == null)
                {
                    if (this._vVista.ClaseBase != null) { this._claseBase = new ClaseView(this._vVista.ClaseBase); }
                }
                return this._claseBase;
            }
            set
            {
                // Stores the value's entity and caches a new view over it, not the passed
                // instance.
                if (value != null)
                {
                    this._vVista.ClaseBase = value.MapToEntity();
                    this._claseBase = new ClaseView(this._vVista.ClaseBase);
                }
                else
                {
                    // Clears both so the getter cannot return a stale view.
                    this._vVista.ClaseBase = null;
                    this._claseBase = null;
                }
            }
        }

        /// <summary>
        /// Same caching and write-through rules as ClaseBase.
        /// </summary>
        public ClaseView ClaseVista
        {
            get
            {
                if (this._claseVista == null)
                {
                    if (this._vVista.ClaseVista != null) { this._claseVista = new ClaseView(this._vVista.ClaseVista); }
                }
                return this._claseVista;
            }
            set
            {
                if (value != null)
                {
                    this._vVista.ClaseVista = value.MapToEntity();
                    this._claseVista = new ClaseView(this._vVista.ClaseVista);
                }
                else
                {
                    this._vVista.ClaseVista = null;
                    this._claseVista = null;
                }
            }
        }

        public String Comentarios
        {
            get { return this._vVista.Comentarios; }
            set { this._vVista.Comentarios = value; }
        }

        public DateTime Fechageneracion
        {
            get { return this._vVista.Fechageneracion; }
            set { this._vVista.Fechageneracion = value; }
        }

        public DateTime FechaEdicion
        {
            get { return this._vVista.FechaEdicion; }
            set { this._vVista.FechaEdicion = value; }
        }

        public bool BoolAux
        {
            get { return this._vVista.BoolAux; }
            set { this._vVista.BoolAux = value; }
        }

        public VistaEntity MapToEntity()
        {
            return this._vVista;
        }

        public override Entity MapToBaseEntity()
        {
            return this.MapToEntity();
        }
    }
}
