using System;

namespace Evvizo.Framework.EntityDefinitions.Views
{
    /// <summary>
    /// Editable view over a stored attribute definition; every plain property reads and writes the
    /// wrapped entity directly, so changes show up on that entity at once.
    /// </summary>
    public class AtributoView : Evvizo.Framework.BusinessLogic.AbstractView
    {

      #region Member's

        //Entity asociada
        Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity _atributo;
        ClaseView _clase = null;
        DefinicionEnumView _defEnum = null;

            #region ConstructorsAndInstance's

        //Constructor predeterminado que instancia una entidad nueva
        public AtributoView () { CrearVista( false ); }

        public AtributoView( bool createRelatedViews ) { CrearVista( createRelatedViews ); }


        private void CrearVista( bool createRelatedViews )
        {
          _atributo = new Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity();
          if ( createRelatedViews )
          {
            // Set through the property so the new class entity is also stored on the attribute
            // entity.
            Clase = new Evvizo.Framework.EntityDefinitions.Views.ClaseView( true );
          }
        }


        /// <summary>
        /// A null entity leaves _atributo unset, so any later property access on this view throws.
        /// </summary>
        public AtributoView( Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity unaEntidad )
        {
            if ( unaEntidad != null ) _atributo = unaEntidad;
        }

            #endregion

      #endregion

        #region Properties

        public Int32 Id
        {
            get { return _atributo.Id; }
            set { _atributo.Id = value; }
        }

        public Evvizo.Framework.EntityDefinitions.Views.ClaseView Clase
        {
            get
            {
                // The class view is built once, on first read, and cached; a class entity swapped
                // on the entity afterwards is not seen by this view.
                if ( _clase == null ) if ( _atributo.Clase != null ) _clase = new ClaseView( _atributo.Clase );
                return _clase;
            }
            set
            {
                if ( value != null )
                {
                    // The class view passed in is not kept; a fresh view over its entity is made,
                    // so later reads return a different view object on the same entity.
                    _atributo.Clase = value.MapToEntity();
                    _clase = new ClaseView( _atributo.Clase );
                }
                else
                {
                    _atributo.Clase = null;
                    _clase = null;
                }
            }

        }

        public Int32 PosicionAtributo
        {
            get { return _atributo.PosicionAtributo; }
            set { _atributo.PosicionAtributo = value; }
        }

        public String Nombre
        {
            get { return _atributo.Nombre; }
            set { _atributo.Nombre = value; }
        }

        public String TipoBD
        {
            get { return _atributo.TipoBD; }
            set { _atributo.TipoBD = value; }
        }

        public Int32 LongitudCampoBD
        {
            get { return _atributo.LongitudCampoBD; }
            set { _atributo.LongitudCampoBD = value; }
        }

        public Int32 Precision
        {
            get { return _atributo.Precision; }
            set { _atributo.Precision = value; }
        }

        public Int32 Escala
        {
            get { return _atributo.Escala; }
            set { _atributo.Escala = value; }
        }

        public Boolean EsNullable
        {
            get { return _atributo.EsNullable; }
            set { _atributo.EsNullable = value; }
        }

        public String Alcance
        {
            get { return _atributo.Alcance; }
            set { _atributo.Alcance = value; }
        }

        public Boolean EsIdentity
        {
            get { return _atributo.EsIdentity; }
            set { _atributo.EsIdentity = value; }
        }

        public Boolean EsClaveLogica
        {
            get { return _atributo.EsClaveLogica; }
            set { _atributo.EsClaveLogica = value; }
        }

        public Boolean EsFK
        {
            get { return _atributo.EsFK; }
            set { _atributo.EsFK = value; }
        }

        public Boolean EsEnum
        {
            get { return _atributo.EsEnum; }
            set { _atributo.EsEnum = value; }
        }

        public String NombreFK
        {
            get { return _atributo.NombreFK; }
            set { _atributo.NombreFK = value; }
        }

        /// <summary>
        /// Raw stored name; TipoEntidadFK gives the normalised form with a single "Entity" suffix.
        /// </summary>
        public String TipoEntidadFKCargada
        {
            get { return _atributo.TipoEntidadFK; }
            set { _atributo.TipoEntidadFK = value; }
        }

        public String NamespaceFK
        {
            get { return _atributo.NamespaceFK; }
            set { _atributo.NamespaceFK = value; }
        }

        public Boolean EsColeccion
        {
            get { return _atributo.EsColeccion; }
            set { _atributo.EsColeccion = value; }
        }

        public String TipoEntidadColeccionCargada
        {
            get { return _atributo.TipoEntidadColeccion; }
            set { _atributo.TipoEntidadColeccion = value; }
        }

        public String NamespaceColeccion
        {
            get { return _atributo.NamespaceColeccion; }
            set { _atributo.NamespaceColeccion = value; }
        }

        public String PropiedadFiltroDeColeccion
        {
            get { return _atributo.PropiedadFiltroDeColeccion; }
            set { _atributo.PropiedadFiltroDeColeccion = value; }
        }

        public Boolean EsEntidadReferencia
        {
            get { return _atributo.EsEntidadReferencia; }
            set { _atributo.EsEntidadReferencia = value; }
        }

        public String TipoEntidadReferenciaCargada
        {
            get { return _atributo.TipoEntidadReferencia; }
            set { _atributo.TipoEntidadReferencia = value; }
        }

        public String NamespaceEntidadReferencia
        {
            get { return _atributo.NamespaceEntidadReferencia; }
            set { _atributo.NamespaceEntidadReferencia = value; }
        }

        public Evvizo.Framework.EntityDefinitions.Views.DefinicionEnumView DefEnum
        {
            get
            {
                // Built once on first read and cached, like Clase.
                if ( _defEnum == null ) if ( _atributo.DefEnum != null ) _defEnum = new DefinicionEnumView( _atributo.DefEnum );
                return _defEnum;
            }
            set
            {
                if ( value != null )
                {
                    _atributo.DefEnum = value.MapToEntity();
                    _defEnum = new DefinicionEnumView( _atributo.DefEnum );
                }
                else
                {
                    _atributo.DefEnum = null;
                    _defEnum = null;
                }
            }

        }

        #endregion

        #region Methods
        //Obtengo la referencia de mi atributo
        public Evvizo.Framework.EntityDefinitions.Entitys.AtributoEntity MapToEntity()
        {
            return _atributo;
        }

        public override Evvizo.Framework.Persistencia.Entity MapToBaseEntity()
        {
            return MapToEntity();
        }

        #endregion

        #region Extended Methods

        public String NombreViewFK
        {
            // Throws when no foreign key type is stored, since TipoEntidadFK then returns null; ""
            // yields "View".
            get { return TipoEntidadFK.Replace( "Entity", "" ) + "View"; }
        }

        public String NombreViewER
        {
            // Same null rule as NombreViewFK, applied to the reference entity type.
            get { return TipoEntidadReferencia.Replace( "Entity", "" ) + "View"; }
        }

        public String NombreViewColeccion
        {
            // Same null rule as NombreViewFK, applied to the collection entity type.
            get { return TipoEntidadColeccion.Replace( "Entity", "" ) + "View"; }
        }

        public String TipoEntidadFK
        {
            get
            {
                // Every "Entity" is removed, then one appended, so "Cliente" and "ClienteEntity"
                // both give "ClienteEntity"; null and "" pass through unchanged.
                if ( TipoEntidadFKCargada == "" || TipoEntidadFKCargada == null ) return TipoEntidadFKCargada; else return TipoEntidadFKCargada.Replace( "Entity", "" ) + "Entity";
            }
        }

        public String TipoEntidadReferencia
        {
            get
            {
                if ( TipoEntidadReferenciaCargada == "" || TipoEntidadReferenciaCargada == null ) return TipoEntidadReferenciaCargada; else return TipoEntidadReferenciaCargada.Replace( "Entity", "" ) + "Entity";
            }
            // Stores the value as given, without adding the suffix the getter appends.
            set { _atributo.TipoEntidadReferencia = value; }
        }

        public String TipoEntidadColeccion
        {
            get
            {
                if ( TipoEntidadColeccionCargada == "" || TipoEntidadColeccionCargada == null ) return TipoEntidadColeccionCargada; else return TipoEntidadColeccionCargada.Replace( "Entity", "" ) + "Entity";
            }
            set { _atributo.TipoEntidadColeccion = value; }
        }

        #endregion

    }
}
