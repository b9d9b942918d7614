// Stand-in for Enterprise Library Data (not served by any registry): the members the code calls,
// running stored procedures through the ADO.NET provider factory named by the connection string.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class Database
    {
        private static readonly Dictionary<string, List<string>> _procedureParameters = new Dictionary<string, List<string>>();
        private readonly string _connectionString;
        private readonly DbProviderFactory _factory;

        public Database(string connectionString, DbProviderFactory factory)
        {
            _connectionString = connectionString;
            _factory = factory;
        }

        public DbProviderFactory DbProviderFactory
        {
            get { return _factory; }
        }

        public DbConnection CreateConnection()
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            return connection;
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            DbCommand command = _factory.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = storedProcedureName;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, value);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, size, ParameterDirection.Output, DBNull.Value);
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            return command.Parameters[name].Value;
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            return Run(command, transaction, delegate { return command.ExecuteNonQuery(); });
        }

        public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
        {
            return Run(command, transaction, delegate
            {
                DataSet dataSet = new DataSet();
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                adapter.Fill(dataSet);
                return dataSet;
            });
        }

        private void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, object value)
        {
            DbParameter parameter = _factory.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Size = size;
            parameter.Direction = direction;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        private T Run<T>(DbCommand command, DbTransaction transaction, Func<T> execute)
        {
            DbConnection connection = transaction != null ? transaction.Connection : CreateConnection();
            bool own = transaction == null;
            try
            {
                if (own) connection.Open();
                command.Connection = connection;
                command.Transaction = transaction;
                // Enterprise Library sends only the parameters added to the command. This stub
                // also adds the procedure's other parameters as NULL, looked up with DATABASE(),
                // so it needs MySQL or MariaDB.
                AddMissingParameters(command);
                return execute();
            }
            finally
            {
                if (own) connection.Close();
            }
        }

        // The procedures give every parameter a NULL default on SQL Server; MariaDB has no
        // defaults, so each parameter the command does not set is passed as NULL.
        private void AddMissingParameters(DbCommand command)
        {
            foreach (string name in GetProcedureParameters(command))
                if (!command.Parameters.Contains(name))
                    AddInParameter(command, name, DbType.String, null);
        }

        private List<string> GetProcedureParameters(DbCommand command)
        {
            string key = _connectionString + "|" + command.CommandText;
            lock (_procedureParameters)
            {
                List<string> names;
                if (_procedureParameters.TryGetValue(key, out names))
                    return names;
                names = new List<string>();
                using (DbCommand query = command.Connection.CreateCommand())
                {
                    query.Transaction = command.Transaction;
                    query.CommandText = "SELECT PARAMETER_NAME FROM information_schema.PARAMETERS " +
                        "WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND PARAMETER_MODE IS NOT NULL " +
                        "ORDER BY ORDINAL_POSITION";
                    DbParameter name = query.CreateParameter();
                    name.ParameterName = "@name";
                    name.Value = command.CommandText;
                    query.Parameters.Add(name);
                    using (DbDataReader reader = query.ExecuteReader())
                        while (reader.Read())
                            names.Add(reader.GetString(0));
                }
                _procedureParameters[key] = names;
                return names;
            }
        }
    }

    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            Configuration.DatabaseSettings settings =
                (Configuration.DatabaseSettings)ConfigurationManager.GetSection("dataConfiguration");
            if (settings == null || string.IsNullOrEmpty(settings.DefaultDatabase))
                throw new ConfigurationErrorsException("No default database is configured in the dataConfiguration section.");
            return CreateDatabase(settings.DefaultDatabase);
        }

        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new ConfigurationErrorsException("The connection string '" + name + "' is not configured.");
            // Every provider gets this one Database class, while Enterprise Library gives
            // SqlClient connections its SqlDatabase.
            return new Database(settings.ConnectionString, DbProviderFactories.GetFactory(settings.ProviderName));
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Configuration
{
    /// <summary>The dataConfiguration section: names the default database.</summary>
    public class DatabaseSettings : ConfigurationSection
    {
        [ConfigurationProperty("defaultDatabase")]
        public string DefaultDatabase
        {
            get { return (string)this["defaultDatabase"]; }
            set { this["defaultDatabase"] = value; }
        }
    }
}
