using System;
using System.Configuration;

namespace Evvizo.Summit.BusinessLogic.BusinessObjects.Operations
{
    /// <summary>
    /// Edits the application's .config. Each public write method opens the file again and saves it,
    /// so the calls do not share any state.
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// Modifica los parametros de conexión del archivo .config.
        /// Se utiliza System.Data.SqlClient como proveedor y autenticacion por SQL
        /// </summary>
        /// <param name="exePath">Path del archivo .config</param>
        /// <param name="database">Nombre de la base de datos a la que se conectará la aplicación</param>
        /// <param name="instance">Instancia del SQL a la que apunta el cliente</param>
        /// <param name="user">Unuario de SQL</param>
        /// <param name="password">Password del usuario de SQL</param>
        public void UpdateConnectionStringSQLAuthentication(string exePath, string database, string instance, string user, string password)
        {
           
            Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);

            // The connection string must already exist under the database name; if it does not,
            // con is null and the next line throws.
            ConnectionStringSettings con = config.ConnectionStrings.ConnectionStrings[database];
            //Using instance without port
            con.ConnectionString = string.Format("Database={0};Server={1};user={2};password={3};", database, instance, user, password);
            config.ConnectionStrings.ConnectionStrings[database].ProviderName = "System.Data.SqlClient";
            config.Save();
        
        }

        /// <summary>
        /// Agrega un entorno o lo modifica si ya existe. Los entornos se representan en el archivo .config con una connectionstring con el nombre del entorno.
        /// </summary>
        /// <param name="exePath">Path del archivo .config</param>
        /// <param name="database">Nombre de la base de datos a la que se conectará la aplicación</param>
        /// <param name="instance">Instancia del SQL a la que apunta el cliente</param>
        /// <param name="user">Unuario de SQL</param>
        /// <param name="password">Password del usuario de SQL</param>
        public void AddOrUpdateConnectionStringSQLAuthentication(string exePath, string database, string instance, string user, string password)
        {

            // Entries are keyed by the database name, so a second call with the same name
            // overwrites the entry instead of adding another.
            Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
            ConnectionStringSettings con = null;
            try
            {
                con = config.ConnectionStrings.ConnectionStrings[database];
            }
            catch
            {
                //si la coleccion no existe, no hacemos nada con el catch
            }
            // No entry under this name yet, so a new one is built and added with the same format
            // and provider.
            if (con == null)
            {
                con = new ConnectionStringSettings();
                con.Name = database;
                con.ConnectionString = string.Format("Database={0};Server={1};user={2};password={3};",
                    database,
                    instance,
                    user,
                    password);
                con.ProviderName = "System.Data.SqlClient";
                config.ConnectionStrings.ConnectionStrings.Add(con);
            }
            else
            {
                config.ConnectionStrings.ConnectionStrings[database].ConnectionString = string.Format("Database={0};Server={1};user={2};password={3};",
                    database,
                    instance,
                    user,
                    password);
                config.ConnectionStrings.ConnectionStrings[database].ProviderName = "System.Data.SqlClient";
            }
            config.Save();


        }

        /// <summary>
        /// Modifica los parámetros del entorno si existe
        /// </summary>
        /// <param name="exePath">Path del archivo .config</param>
        /// <param name="database">Nombre de la base de datos a la que se conectará la aplicación</param>
        /// <param name="entorno">Nombre del entorno</param>
        public void UpdateAppSettingEnvironment(string exePath, string database, string entorno)
        {
            // The entry is found by the environment name alone, so its database can be changed.
            string entornoKey = FindEnvironmentKey(exePath, entorno);
            if (entornoKey != string.Empty)
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);

                // Writes the new database into the matched entry. entorno.Substring(0, 3) throws when
                // entorno is shorter than 3 characters.
                config.AppSettings.Settings[entornoKey].Value = string.Format("{0}|{1}|{2}", entorno.Substring(0, 3), entorno, database);

                config.Save();
            }
        }

        private string FindEnvironmentKey(string exePath, string entorno)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
            int entornosInstalados = int.Parse(config.AppSettings.Settings["EntornosInstalados"].Value.ToString());
            for (int i = 0; i < entornosInstalados; i++)
            {
                KeyValueConfigurationElement entornoConfig = config.AppSettings.Settings[string.Format("Entorno_{0}", (i + 1))];
                if (entornoConfig != null)
                {
                    string[] partes = entornoConfig.Value.Split('|');
                    if (partes.Length > 1 && partes[1] == entorno)
                        return string.Format("Entorno_{0}", (i + 1));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Agrega un nuevo entorno
        /// </summary>
        /// <param name="exePath">Path del archivo .config</param>
        /// <param name="database">Nombre de la base de datos a la que se conectará la aplicación</param>
        /// <param name="entorno">Nombre del entorno</param>
        public void AddAppSettingEnvironment(string exePath, string database, string entorno)
        {
            //Incremento la cantidad de entornos en EntornosInstalados
            Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
            // EntornosInstalados must exist and parse as an integer. -1 marks no environments, so
            // the first one added becomes 1.
            int entornosInstalados = int.Parse(config.AppSettings.Settings["EntornosInstalados"].Value.ToString());
            if (entornosInstalados == -1)
                entornosInstalados = 1;
            else
                entornosInstalados++;

            config.AppSettings.Settings["EntornosInstalados"].Value = entornosInstalados.ToString();


            //Agrego el nuevo entorno
            config.AppSettings.Settings.Add(string.Format("Entorno_{0}", entornosInstalados), string.Format("{0}|{1}|{2}", entorno.Substring(0, 3), entorno, database));

            config.Save();
        }

        /// <summary>
        /// Determina si existe un entorno.
        /// </summary>
        /// <param name="exePath">Path del archivo .config</param>
        /// <param name="database">Nombre de la base de datos a la que se conectará la aplicación</param>
        /// <param name="entorno">Nombre del entorno</param>
        public string ExistEnvironment(string exePath, string database, string entorno)
        {
            string entornoKey = string.Empty;
            Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
            // Looks at keys Entorno_1 through Entorno_N. A key that is missing is skipped instead
            // of ending the search.
            int entornosInstalados = int.Parse(config.AppSettings.Settings["EntornosInstalados"].Value.ToString());

            if (entornosInstalados == -1)
                return entornoKey;

            for (int i = 0; i < entornosInstalados; i++)
            {
                KeyValueConfigurationElement entornoConfig = config.AppSettings.Settings[string.Format("Entorno_{0}", (i + 1))];

                if (entornoConfig != null)
                    if (entornoConfig.Value == string.Format("{0}|{1}|{2}", entorno.Substring(0, 3), entorno, database))
                    {
                        // Returns the key that matched; string.Empty means no match or no
                        // environments.
                        entornoKey = string.Format("Entorno_{0}", (i + 1));
                        break;
                    }
            }
            return entornoKey;
        }

        /// <summary>
        /// Determina si existe un entorno.
        /// </summary>
        /// <param name="exePath">Path del archivo .config</param>
        /// <param name="entorno">Nombre del entorno</param>
        public string ExistEnvironment(string exePath, string entorno)
        {
            string entornoKey = string.Empty;
            Configuration config = ConfigurationManager.OpenExeConfiguration(exePath);
            int entornosInstalados = int.Parse(config.AppSettings.Settings["EntornosInstalados"].Value.ToString());

            if (entornosInstalados == -1)
                return entornoKey;

            for (int i = 0; i < entornosInstalados; i++)
            {
                KeyValueConfigurationElement entornoConfig = config.AppSettings.Settings[string.Format("Entorno_{0}", (i + 1))];

                if (entornoConfig != null)
                    if (entornoConfig.Value.Split('|')[1] == entorno)
                    {
                        entornoKey = string.Format("Entorno_{0}", (i + 1));
                        break;
                    }
            }
            return entornoKey;
        }

        /// <summary>
        /// Reads DbName from the running application's settings rather than from a path. A missing
        /// key gives null, not string.Empty.
        /// </summary>
        public string GetDatabaseName()
        {
            string databaseName = string.Empty;

            try
            {
                databaseName = ConfigurationManager.AppSettings["DbName"];
            }
            catch
            {
            }    
            return databaseName;
        }
    }
}
