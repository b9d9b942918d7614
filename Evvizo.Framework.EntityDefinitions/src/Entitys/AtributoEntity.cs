/*
 * Maps one row of the Atributo table onto an Entity subclass, with each persisted column declared
 * by a Column attribute on a property. Every setter except Id's stores the value and sets
 * IsModified, so edits are tracked on the instance. The two reference properties, Clase and
 * DefEnum, can hold a stub entity. On first read, that stub is swapped for a full one from
 * FindById, and the property name is recorded in LoadedFKs. The static finders build a blank
 * instance only to reach the base class's protected queries, then cast the returned objects to
 * AtributoEntity.
 */
using System;
using System.Collections.Generic;
using Evvizo.Framework.Persistencia;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia.Filters;
namespace Evvizo.Framework.EntityDefinitions.Entitys
{
	[Table("Atributo")]
	public class AtributoEntity : Entity
	{
#region Propiedades

		/// <summary>
		/// Id's setter leaves IsModified untouched, so assigning a key alone does not flag the
		/// instance as changed.
		/// </summary>
		private Int32 _id;
		[Column(DBType=System.Data.DbType.Int32, IsIdentity=true)]
		public Int32 Id 
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}
		private ClaseEntity _clase;
		/// <summary>
		/// Persisted through the IdClase column as an Int32 key rather than as the object itself,
		/// per the FKReference and FKName settings.
		/// </summary>
		[Column(FKReference=true, FKName="IdClase", DBType=System.Data.DbType.Int32)]
		public ClaseEntity Clase
		{
			get
			{
				// Lazy load: only a stub that has an Id but is not yet loaded is fetched, while a
				// null field, a stub without an Id or an already loaded object is returned as is.
				// For example, a stub with Id 7 and IsLoaded false is replaced by
				// ClaseEntity.FindById(7), flagged loaded, and "Clase" is added to LoadedFKs, so
				// the next read skips the query.
				if (_clase != null && _clase.HasId && !_clase.IsLoaded)
				{
					_clase = ClaseEntity.FindById(_clase.Id);
					_clase.IsLoaded = true;
					LoadedFKs.Add("Clase");
				}
				return _clase;
			}
			set
			{
				// Assigning marks this entity modified and records "Clase" in LoadedFKs. The
				// getter still checks the assigned object's own IsLoaded flag, so a stub with an
				// Id is fetched on the next read.
				_clase = value;
				IsModified = true;
				LoadedFKs.Add("Clase");
			}
		}
		private Int32 _posicionAtributo;
		[Column(DBType=System.Data.DbType.Int32)]
		public Int32 PosicionAtributo 
		{
			get
			{
				return _posicionAtributo;
			}
			set
			{
				_posicionAtributo = value;
				IsModified = true;
			}
		}
		private String _nombre;
		/// <summary>
		/// The Length values (100 here, 30 for TipoBD, 10 for Alcance) are declared column sizes;
		/// the setters do not check them.
		/// </summary>
		[Column(DBType=System.Data.DbType.String, Length=100)]
		public String Nombre 
		{
			get
			{
				return _nombre;
			}
			set
			{
				_nombre = value;
				IsModified = true;
			}
		}
		private String _tipoBD;
		[Column(DBType=System.Data.DbType.String, Length=30)]
		public String TipoBD 
		{
			get
			{
				return _tipoBD;
			}
			set
			{
				_tipoBD = value;
				IsModified = true;
			}
		}
		private Int32 _longitudCampoBD;
		[Column(DBType=System.Data.DbType.Int32)]
		public Int32 LongitudCampoBD 
		{
			get
			{
				return _longitudCampoBD;
			}
			set
			{
				_longitudCampoBD = value;
				IsModified = true;
			}
		}
		private Int32 _precision;
		[Column(DBType=System.Data.DbType.Int32)]
		public Int32 Precision 
		{
			get
			{
				return _precision;
			}
			set
			{
				_precision = value;
				IsModified = true;
			}
		}
		private Int32 _escala;
		[Column(DBType=System.Data.DbType.Int32)]
		public Int32 Escala 
		{
			get
			{
				return _escala;
			}
			set
			{
				_escala = value;
				IsModified = true;
			}
		}
		private Boolean _esNullable;
		[Column(DBType=System.Data.DbType.Boolean)]
		public Boolean EsNullable 
		{
			get
			{
				return _esNullable;
			}
			set
			{
				_esNullable = value;
				IsModified = true;
			}
		}
		private String _alcance;
		[Column(DBType=System.Data.DbType.String, Length=10)]
		public String Alcance 
		{
			get
			{
				return _alcance;
			}
			set
			{
				_alcance = value;
				IsModified = true;
			}
		}
		private Boolean _esIdentity;
		[Column(DBType=System.Data.DbType.Boolean)]
		public Boolean EsIdentity 
		{
			get
			{
				return _esIdentity;
			}
			set
			{
				_esIdentity = value;
				IsModified = true;
			}
		}
		private Boolean _esClaveLogica;
		[Column(DBType=System.Data.DbType.Boolean)]
		public Boolean EsClaveLogica 
		{
			get
			{
				return _esClaveLogica;
			}
			set
			{
				_esClaveLogica = value;
				IsModified = true;
			}
		}
		private Boolean _esFK;
		[Column(DBType=System.Data.DbType.Boolean)]
		public Boolean EsFK 
		{
			get
			{
				return _esFK;
			}
			set
			{
				_esFK = value;
				IsModified = true;
			}
		}
		private Boolean _esEnum;
		[Column(DBType=System.Data.DbType.Boolean)]
		public Boolean EsEnum 
		{
			get
			{
				return _esEnum;
			}
			set
			{
				_esEnum = value;
				IsModified = true;
			}
		}
		private String _nombreFK;
		/// <summary>
		/// From NombreFK on, every string column is declared IsNullable, unlike Nombre, TipoBD and
		/// Alcance above.
		/// </summary>
		[Column(DBType=System.Data.DbType.String, Length=100, IsNullable=true)]
		public String NombreFK 
		{
			get
			{
				return _nombreFK;
			}
			set
			{
				_nombreFK = value;
				IsModified = true;
			}
		}
		private String _tipoEntidadFK;
		[Column(DBType=System.Data.DbType.String, Length=100, IsNullable=true)]
		public String TipoEntidadFK 
		{
			get
			{
				return _tipoEntidadFK;
			}
			set
			{
				_tipoEntidadFK = value;
				IsModified = true;
			}
		}
		private String _namespaceFK;
		[Column(DBType=System.Data.DbType.String, Length=100, IsNullable=true)]
		public String NamespaceFK 
		{
			get
			{
				return _namespaceFK;
			}
			set
			{
				_namespaceFK = value;
				IsModified = true;
			}
		}
		private Boolean _esColeccion;
		/// <summary>
		/// EsColeccion and EsEntidadReferencia are declared IsNullable but are plain Boolean, so in
		/// memory they default to false and cannot hold null.
		/// </summary>
		[Column(DBType=System.Data.DbType.Boolean, IsNullable=true)]
		public Boolean EsColeccion 
		{
			get
			{
				return _esColeccion;
			}
			set
			{
				_esColeccion = value;
				IsModified = true;
			}
		}
		private String _tipoEntidadColeccion;
		[Column(DBType=System.Data.DbType.String, Length=100, IsNullable=true)]
		public String TipoEntidadColeccion 
		{
			get
			{
				return _tipoEntidadColeccion;
			}
			set
			{
				_tipoEntidadColeccion = value;
				IsModified = true;
			}
		}
		private String _namespaceColeccion;
		[Column(DBType=System.Data.DbType.String, Length=100, IsNullable=true)]
		public String NamespaceColeccion 
		{
			get
			{
				return _namespaceColeccion;
			}
			set
			{
				_namespaceColeccion = value;
				IsModified = true;
			}
		}
		private String _propiedadFiltroDeColeccion;
		[Column(DBType=System.Data.DbType.String, Length=100, IsNullable=true)]
		public String PropiedadFiltroDeColeccion 
		{
			get
			{
				return _propiedadFiltroDeColeccion;
			}
			set
			{
				_propiedadFiltroDeColeccion = value;
				IsModified = true;
			}
		}
		private Boolean _esEntidadReferencia;
		[Column(DBType=System.Data.DbType.Boolean, IsNullable=true)]
		public Boolean EsEntidadReferencia 
		{
			get
			{
				return _esEntidadReferencia;
			}
			set
			{
				_esEntidadReferencia = value;
				IsModified = true;
			}
		}
		private String _tipoEntidadReferencia;
		[Column(DBType=System.Data.DbType.String, Length=100, IsNullable=true)]
		public String TipoEntidadReferencia 
		{
			get
			{
				return _tipoEntidadReferencia;
			}
			set
			{
				_tipoEntidadReferencia = value;
				IsModified = true;
			}
		}
		private String _namespaceEntidadReferencia;
		[Column(DBType=System.Data.DbType.String, Length=100, IsNullable=true)]
		public String NamespaceEntidadReferencia 
		{
			get
			{
				return _namespaceEntidadReferencia;
			}
			set
			{
				_namespaceEntidadReferencia = value;
				IsModified = true;
			}
		}
		private DefinicionEnumEntity _defEnum;
		/// <summary>
		/// Stored through the IdEnum column; the getter and setter follow the same lazy-load and
		/// LoadedFKs pattern as Clase, under the key "DefEnum".
		/// </summary>
		[Column(FKReference=true, FKName="IdEnum", DBType=System.Data.DbType.Int32)]
		public DefinicionEnumEntity DefEnum
		{
			get
			{
				if (_defEnum != null && _defEnum.HasId && !_defEnum.IsLoaded)
				{
					_defEnum = DefinicionEnumEntity.FindById(_defEnum.Id);
					_defEnum.IsLoaded = true;
					LoadedFKs.Add("DefEnum");
				}
				return _defEnum;
			}
			set
			{
				_defEnum = value;
				IsModified = true;
				LoadedFKs.Add("DefEnum");
			}
		}
		#endregion
		#region m√©todos est√°ticos de busqueda
		/// <summary>
		/// The new instance only serves to call the protected base query, whose result is cast back
		/// to AtributoEntity; what an unknown id yields is decided by ProtectedFindById.
		/// </summary>
		public static AtributoEntity FindById(Int32 id)
		{
			AtributoEntity entity = new AtributoEntity();
			return (AtributoEntity)entity.ProtectedFindById(id);
		}
		public static List<AtributoEntity> FindBy(List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
		{
			return CommonFindBy(null, filters);
		}
		public static List<AtributoEntity> FindBy(String spName, List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
		{
			return CommonFindBy(spName, filters);
		}
		/// <summary>
		/// Shared by both FindBy overloads: a non-null spName selects the base overload that takes
		/// it, while null runs the filter-only query.
		/// </summary>
		private static List<AtributoEntity> CommonFindBy(String spName, List<Evvizo.Framework.Persistencia.Filters.EntityFilter> filters)
		{
			AtributoEntity entity = new AtributoEntity();
			List<Object> lista;
			if (spName != null)
				lista = entity.ProtectedFindBy(spName, filters);
			else
				lista = entity.ProtectedFindBy(filters);
			List<AtributoEntity> castedList = new List<AtributoEntity>();
			// Each returned object is cast to AtributoEntity, so an element of another type throws
			// InvalidCastException; an empty result gives an empty list.
			foreach (Entity ent in lista)
				castedList.Add((AtributoEntity)ent);
			return castedList;				
		}
		/// <summary>
		/// Same pattern without filters: every object the base query returns is cast and copied
		/// into a new typed list.
		/// </summary>
		public static List<AtributoEntity> FindAll()
		{
			AtributoEntity entity = new AtributoEntity();
			List<Object> lista = entity.ProtectedFindAll();
			List<AtributoEntity> castedList = new List<AtributoEntity>();
			foreach (Entity ent in lista)
				castedList.Add((AtributoEntity)ent);
			return castedList;				
		}
		#endregion
	}
}
