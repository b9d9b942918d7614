/*
 * Maps one row of the Proyecto table to an object with a client reference, name, creation date,
 * path and the list of ClaseEntity rows that point back to it. The client is fetched on first read
 * when only an unloaded instance is held. The class list is queried on first read by filtering
 * ClaseEntity on this project's Id. The static finders follow the same throwaway-instance and cast
 * pattern as the other entities.
 */
using System;
using System.Collections.Generic;
using CE = Evvizo.Framework.Persistencia;
using CE2 = Evvizo.Framework.Persistencia.Attribute;
using CE3 = Evvizo.Framework.Persistencia.Filters;
using CE4 = Evvizo.Framework.Persistencia.Order;

namespace Evvizo.Summit.Data.Entities
{
	[CE2.TableAttribute("Proyecto", Cacheable = false)]
	public class ProyectoEntity : CE.Entity
	{
		#region Private Fields
		
		long _id;
		ClienteEntity _cliente;
		string _nombre;
		DateTime? _fechaCreacion;
		List<ClaseEntity> _clases;
		string _path;
		
		#endregion
		
		#region Public Properties
		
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
		
		[CE2.ColumnAttribute(FKReference = true, 
		                     FKName = "IdCliente", 
		                     DBType = System.Data.DbType.Int64)]
		public ClienteEntity Cliente {
			get {
				// An instance with an Id and IsLoaded false is replaced by ClienteEntity.FindById
				// with that Id and marked loaded; null is returned as is.
				if(_cliente != null && _cliente.HasId && !(_cliente.IsLoaded)){
					_cliente = ClienteEntity.FindById(_cliente.Id);
					_cliente.IsLoaded = true;
					this.LoadedFKs.Add("Cliente");
				}
				return _cliente;
			}
			set {
				_cliente = value;
				this.IsModified = true;
				this.LoadedFKs.Add("Cliente");
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 100, 
		                     IsNullable = true)]
		public string Nombre {
			get {
				return _nombre;
			}
			set {
				_nombre = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.DateTime, 
		                     IsNullable = true)]
		public DateTime? FechaCreacion {
			get {
				return _fechaCreacion;
			}
			set {
				_fechaCreacion = value;
				this.IsModified = true;
			}
		}
		
		/// <summary>
		/// Marked as a collection reference instead of a typed column, so it holds no DBType.
		/// </summary>
		[CE2.ColumnAttribute(CollectionReference = true)]
		public List<ClaseEntity> Clases {
			get {
				// The query runs only while _clases is null, so assigning null through the setter
				// makes the next read query again.
				if(_clases == null){
					List<CE3.EntityFilter> filters = new List<CE3.EntityFilter>(){
						new CE3.CommonFilter(){
							PropertyName = "Proyecto",
							Value        = this.Id
						}
					};
					
					_clases = ClaseEntity.FindBy(filters);
					
					// Called only after a query, not when a list is assigned through the setter.
					this.BackupIds("Clases", _clases);
				}
				return _clases;
			}
			set {
				_clases = value;
				this.IsModified = true;
			}
		}
		
		[CE2.ColumnAttribute(DBType = System.Data.DbType.String, 
		                     Length = 500, 
		                     IsNullable = true)]
		public string Path {
			get {
				return _path;
			}
			set {
				_path = value;
				this.IsModified = true;
			}
		}
		
		#endregion
		
		#region Public Static Methods
		
		public static ProyectoEntity FindById(long id){
			ProyectoEntity obj = new ProyectoEntity();
			return (ProyectoEntity)obj.ProtectedFindById(id);
		}
		
		public static List<ProyectoEntity> FindBy(List<CE3.EntityFilter> filters){
			return CommonFindBy(null, filters, null);
		}
		
		public static List<ProyectoEntity> FindBy(List<CE3.EntityFilter> filters, List<CE4.FieldOrder> orderList){
			return CommonFindBy(null, filters, orderList);
		}
		
		public static List<ProyectoEntity> FindBy(string spName, List<CE3.EntityFilter> filters){
			return CommonFindBy(spName, filters, null);
		}
		
		/// <summary>
		/// A non-null spName selects the stored-procedure query, which ignores orderList; every
		/// result element is cast to ProyectoEntity.
		/// </summary>
		static List<ProyectoEntity> CommonFindBy(string spName, List<CE3.EntityFilter> filters, List<CE4.FieldOrder> orderList){
			ProyectoEntity obj = new ProyectoEntity();
			
			List<object> objList;
			
			if(spName != null)
				objList = obj.ProtectedFindBy(spName, filters);
			else
				objList = obj.ProtectedFindBy(filters, orderList);
			
			List<ProyectoEntity> result = new List<ProyectoEntity>();
			
			foreach(object o in objList)
				result.Add((ProyectoEntity)o);
			
			return result;
		}
		
		public static List<ProyectoEntity> FindAll(){
			return FindAll(null);
		}
		
		/// <summary>
		/// A new instance exists only to reach ProtectedFindAll; an empty result gives an empty
		/// list.
		/// </summary>
		public static List<ProyectoEntity> FindAll(List<CE4.FieldOrder> orderList){
			ProyectoEntity obj = new ProyectoEntity();
			List<object> objList = obj.ProtectedFindAll(orderList);
			
			List<ProyectoEntity> result = new List<ProyectoEntity>();
			
			foreach(object o in objList)
				result.Add((ProyectoEntity)o);
			
			return result;
		}
		
		#endregion
	}
}
