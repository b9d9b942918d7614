/*
 * Keeps one process-wide Database in a static field, filled by either Create overload through the
 * Enterprise Library DatabaseFactory or assigned directly through CurrentDB. Provider maps that
 * database's provider factory type name to the DbProvider enum and falls back to None for any
 * factory not listed.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Evvizo.Framework.Persistencia.Connection{
	public class Conn
	{
		public enum DbProvider
		{
			None,
			Odbc,
			OleDb,
			OracleClient,
			SqlClient
		}
		
		private static Database _dbDefault;

		public static DbProvider Provider
		{
			get
			{
                // If neither Create nor the CurrentDB setter has run, the field is still null and
                // this call throws.
                switch (_dbDefault.DbProviderFactory.ToString())
                {
                    case "System.Data.Odbc.OdbcFactory":
                        return DbProvider.Odbc;
                    case "System.Data.OleDb.OleDbFactory":
                        return DbProvider.OleDb;
                    case "System.Data.OracleClient.OracleClientFactory":
                            return DbProvider.OracleClient;
                    case "System.Data.SqlClient.SqlClientFactory":
                        return DbProvider.SqlClient;
                    default:
                        return DbProvider.None;
                }
			}
		}

		public static Database CurrentDB
		{
			get { return _dbDefault; }
			set { _dbDefault = value; }
		}

		public static void Create(){
			try{                
				_dbDefault = DatabaseFactory.CreateDatabase();

			}catch(Exception ex){
				throw ex;
			}
		}

        /// <summary>
        /// dbName selects a named database from configuration, while the parameterless overload
        /// takes the configured default.
        /// </summary>
        public static void Create(string dbName)
        {
            try
            {
                
                _dbDefault = DatabaseFactory.CreateDatabase(dbName);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



	}
}
