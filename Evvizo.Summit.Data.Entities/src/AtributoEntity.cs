/*
 * Maps one row of the Atributo table to an object describing a single attribute of a ClaseEntity:
 * its position, name, database type and size, nullability, and the names used when it is a foreign
 * key, collection, reference or enum. Every property setter except Id's flags the entity as
 * modified. The two entity-valued properties, Clase and Enum, swap in a fetched instance on first
 * read. The static finders build a throwaway instance to reach the base class's protected query
 * methods, then cast the untyped results back to AtributoEntity.
 */
using System;
using System.Collections.Generic;
using CE = Evvizo.Framework.Persistencia;
using CE2 = Evvizo.Framework.Persistencia.Attribute;
using CE3 = Evvizo.Framework.Persistencia.Filters;
using CE4 = Evvizo.Framework.Persistencia.Order;

namespace Evvizo.Summit.Data.Entities
{
	/// <summary>
	/// Column mapping metadata sits on the properties below; the private fields carry none and are
	/// reached only through those properties.
	/// </summary>
	[CE2.TableAttribute("Atributo", Cacheable = false)]
	public class AtributoEntity : CE.Entity
	{
		#region Private Fields
		
		long _id;
		/// <summary>
		/// May hold an instance that has an Id but is not yet loaded; the Clase getter replaces it
		/// on first read.
		/// </summary>
		ClaseEntity _clase;
		int _posicionAtributo;
		string _nombre;
		string _tipoBD;
		int _longitudCampoBD;
		int _precision;
		int _escala;
		bool _esNullable;
		string _alcance;
		bool _esIdentity;
		bool _esClaveLogica;
		bool _esFK;
		bool _esEnum;
		string _nombreFK;
		string _tipoEntidadFK;
		string _namespaceFK;
		/// <summary>
		/// Nullable so the column's NULL stays distinct from false, matching IsNullable on the
		/// EsColeccion property.
		/// </summary>
		bool? _esColeccion;
		string _tipoEntidadColeccion;
		string _namespaceColeccion;
		string _propiedadFiltroDeColeccion;
		bool? _esEntidadReferencia;
		string _tipoEntidadReferencia;
		DefinicionEnumEntity _enum;
		string _namespaceEntidadReferencia;
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Unlike every other setter in this class, assigning Id leaves IsModified unchanged.
		/// </summary>
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Int64, 
		                     IsIdentity = true)]
		public long Id {
			get {
				return _id;
			}
			set {
				_id = value;
			}
		}
		
		/// <summary>
		/// Stored as the Int64 column IdClase rather than as the object itself.
		/// </summary>
		[CE2.ColumnAttribute(FKReference = true, 
		                     FKName = "IdClase", 
		                     DBType = System.Data.DbType.Int64)]
		public ClaseEntity Clase {
			get {
				// The fetch runs only for a non-null instance with an Id that is not marked
				// loaded. For example, an instance with Id 7 and IsLoaded false is replaced by
				// ClaseEntity.FindById(7), which is then marked loaded so later reads return it
				// without another query. A null _clase is returned as null.
				if(_clase != null && _clase.HasId && !(_clase.IsLoaded)){
					_clase = ClaseEntity.FindById(_clase.Id);
					_clase.IsLoaded = true;
					this.LoadedFKs.Add("Clase");
				}
				return _clase;
			}
			set {
				// The setter does not touch IsLoaded on the assigned value, so an instance with an
				// Id and IsLoaded false is still swapped for the FindById result on the next read.
				_clase = value;
				this.IsModified = true;
				this.LoadedFKs.Add("Clase");
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Int32)]
		public int PosicionAtributo {
			get {
				return _posicionAtributo;
			}
			set {
				_posicionAtributo = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100)]
		public string Nombre {
			get {
				return _nombre;
			}
			set {
				_nombre = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 30)]
		public string TipoBD {
			get {
				return _tipoBD;
			}
			set {
				_tipoBD = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Int32)]
		public int LongitudCampoBD {
			get {
				return _longitudCampoBD;
			}
			set {
				_longitudCampoBD = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Int32)]
		public int Precision {
			get {
				return _precision;
			}
			set {
				_precision = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Int32)]
		public int Escala {
			get {
				return _escala;
			}
			set {
				_escala = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Boolean)]
		public bool EsNullable {
			get {
				return _esNullable;
			}
			set {
				_esNullable = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 10)]
		public string Alcance {
			get {
				return _alcance;
			}
			set {
				_alcance = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Boolean)]
		public bool EsIdentity {
			get {
				return _esIdentity;
			}
			set {
				_esIdentity = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Boolean)]
		public bool EsClaveLogica {
			get {
				return _esClaveLogica;
			}
			set {
				_esClaveLogica = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Boolean)]
		public bool EsFK {
			get {
				return _esFK;
			}
			set {
				_esFK = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Boolean)]
		public bool EsEnum {
			get {
				return _esEnum;
			}
			set {
				_esEnum = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string NombreFK {
			get {
				return _nombreFK;
			}
			set {
				_nombreFK = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string TipoEntidadFK {
			get {
				return _tipoEntidadFK;
			}
			set {
				_tipoEntidadFK = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string NamespaceFK {
			get {
				return _namespaceFK;
			}
			set {
				_namespaceFK = value;
				this.IsModified = true;
			}
		}
		
		/// <summary>
		/// Declared nullable both in the column and in the type, so reading it needs a null check.
		/// </summary>
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Boolean, 
		                     IsNullable = true)]
		public bool? EsColeccion {
			get {
				return _esColeccion;
			}
			set {
				_esColeccion = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string TipoEntidadColeccion {
			get {
				return _tipoEntidadColeccion;
			}
			set {
				_tipoEntidadColeccion = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string NamespaceColeccion {
			get {
				return _namespaceColeccion;
			}
			set {
				_namespaceColeccion = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string PropiedadFiltroDeColeccion {
			get {
				return _propiedadFiltroDeColeccion;
			}
			set {
				_propiedadFiltroDeColeccion = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.Boolean, 
		                     IsNullable = true)]
		public bool? EsEntidadReferencia {
			get {
				return _esEntidadReferencia;
			}
			set {
				_esEntidadReferencia = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string TipoEntidadReferencia {
			get {
				return _tipoEntidadReferencia;
			}
			set {
				_tipoEntidadReferencia = value;
				this.IsModified = true;
			}
		}
		
		/// <summary>
		/// The IdEnum column is nullable, so _enum may be null; the getter then skips the fetch and
		/// returns null.
		/// </summary>
		[CE2.ColumnAttribute(FKReference = true, 
		                     FKName = "IdEnum", 
		                     DBType = System.Data.DbType.Int64, 
		                     IsNullable = true)]
		public DefinicionEnumEntity Enum {
			get {
				// Same load-on-first-read rule as Clase, keyed on DefinicionEnumEntity and
				// recorded under "Enum" in LoadedFKs.
				if(_enum != null && _enum.HasId && !(_enum.IsLoaded)){
					_enum = DefinicionEnumEntity.FindById(_enum.Id);
					_enum.IsLoaded = true;
					this.LoadedFKs.Add("Enum");
				}
				return _enum;
			}
			set {
				_enum = value;
				this.IsModified = true;
				this.LoadedFKs.Add("Enum");
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string NamespaceEntidadReferencia {
			get {
				return _namespaceEntidadReferencia;
			}
			set {
				_namespaceEntidadReferencia = value;
				this.IsModified = true;
			}
		}
		
		#endregion
		
		#region Public Static Methods
		
		/// <summary>
		/// A new instance exists only to call the protected instance method, and its result is cast
		/// to AtributoEntity.
		/// </summary>
		public static AtributoEntity FindById(long id){
			AtributoEntity obj = new AtributoEntity();
			return (AtributoEntity)obj.ProtectedFindById(id);
		}
		
		/// <summary>
		/// All three FindBy overloads funnel into CommonFindBy, passing null for whichever of the
		/// stored procedure name or ordering they lack.
		/// </summary>
		public static List<AtributoEntity> FindBy(List<CE3.EntityFilter> filters){
			return CommonFindBy(null, filters, null);
		}
		
		public static List<AtributoEntity> FindBy(List<CE3.EntityFilter> filters, List<CE4.FieldOrder> orderList){
			return CommonFindBy(null, filters, orderList);
		}
		
		public static List<AtributoEntity> FindBy(string spName, List<CE3.EntityFilter> filters){
			return CommonFindBy(spName, filters, null);
		}
		
		static List<AtributoEntity> CommonFindBy(string spName, List<CE3.EntityFilter> filters, List<CE4.FieldOrder> orderList){
			AtributoEntity obj = new AtributoEntity();
			
			List<object> objList;
			
			// A non-null spName wins, and the query then runs without orderList. Only the
			// FindBy(spName, filters) overload supplies it, and that overload passes null ordering
			// anyway.
			if(spName != null)
				objList = obj.ProtectedFindBy(spName, filters);
			else
				objList = obj.ProtectedFindBy(filters, orderList);
			
			List<AtributoEntity> result = new List<AtributoEntity>();
			
			// Each element is cast, so an element that is not an AtributoEntity raises
			// InvalidCastException. An empty objList yields an empty list.
			foreach(object o in objList)
				result.Add((AtributoEntity)o);
			
			return result;
		}
		
		/// <summary>
		/// Passes null ordering through to the overload below.
		/// </summary>
		public static List<AtributoEntity> FindAll(){
			return FindAll(null);
		}
		
		public static List<AtributoEntity> FindAll(List<CE4.FieldOrder> orderList){
			AtributoEntity obj = new AtributoEntity();
			List<object> objList = obj.ProtectedFindAll(orderList);
			
			List<AtributoEntity> result = new List<AtributoEntity>();
			
			foreach(object o in objList)
				result.Add((AtributoEntity)o);
			
			return result;
		}
		
		#endregion
	}
}
