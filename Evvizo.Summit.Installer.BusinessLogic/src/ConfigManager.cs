using System.Configuration;

namespace Evvizo.Summit.Installer.BusinessLogic.BusinessObjects.Operations
{
    /// <summary>
    /// Keeps connection entries and a numbered "Entorno_N" list in the configuration file next to
    /// the given executable, with "EntornosInstalados" holding the count.
    /// </summary>
    public class ConfigManager
    {
        #region Methods Actualization

        /// <summary>
        /// The entry named after the database must already exist here, or setting its connection
        /// string fails on a null entry.
        /// </summary>
        public void UpdateConnectionStringSQLAuthentication(string exePath, string database, string instance, string user, string password)
        {
            Configuration w_config = ConfigurationManager.OpenExeConfiguration(exePath);
            ConnectionStringSettings w_cadenaConexion = w_config.ConnectionStrings.ConnectionStrings[database];
            w_cadenaConexion.ConnectionString = string.Format("Database={0};Server={1};user={2};password={3};", database, instance, user, password);
            w_config.ConnectionStrings.ConnectionStrings[database].ProviderName = "System.Data.SqlClient";
            w_config.Save();
        }

        public void AddOrUpdateConnectionStringSQLAuthentication(string exePath, string database, string instance, string user, string password)
        {
            Configuration w_config = ConfigurationManager.OpenExeConfiguration(exePath);
            ConnectionStringSettings w_cadenaConexion = null;

            // The lookup result is null when the name is missing, which sends control to the add
            // branch.
            try { w_cadenaConexion = w_config.ConnectionStrings.ConnectionStrings[database]; }
            catch { ;}


            if (w_cadenaConexion == null)
            {
                w_cadenaConexion = new ConnectionStringSettings();
                w_cadenaConexion.Name = database;
                w_cadenaConexion.ConnectionString = string.Format("Database={0};Server={1};user={2};password={3};",database, instance, user, password);
                w_cadenaConexion.ProviderName = "System.Data.SqlClient";
                w_config.ConnectionStrings.ConnectionStrings.Add(w_cadenaConexion);
            }
            else
            {
                w_cadenaConexion = w_config.ConnectionStrings.ConnectionStrings[database];
                w_cadenaConexion.ConnectionString = string.Format("Database={0};Server={1};user={2};password={3};", database, instance, user, password);
                w_config.ConnectionStrings.ConnectionStrings[database].ProviderName = "System.Data.SqlClient";
            }


            w_config.Save();
        }

        public void UpdateAppSettingEnvironment(string exePath, string database, string entorno)
        {
             // An empty result means no matching entry, so nothing is written.
             string environment = FindEnvironmentKey(exePath, entorno);
             if (environment != string.Empty)
             {
                 Configuration w_config = ConfigurationManager.OpenExeConfiguration(exePath);
                 // Values take the form "first three letters|environment|database". For example,
                 // environment "Produccion" and database "Ventas" give "Pro|Produccion|Ventas".
                 // The environment name needs at least three characters.
                 w_config.AppSettings.Settings[environment].Value = string.Format("{0}|{1}|{2}", entorno.Substring(0, 3), entorno, database);
                 w_config.Save();
             }
        }

        private string FindEnvironmentKey(string exePath, string entorno)
        {
            Configuration w_config = ConfigurationManager.OpenExeConfiguration(exePath);
            int value = int.Parse(w_config.AppSettings.Settings["EntornosInstalados"].Value.ToString());
            for (int i = 1; i <= value; i++)
            {
                KeyValueConfigurationElement element = w_config.AppSettings.Settings[string.Format("Entorno_{0}", i)];
                if (element == null) continue;
                string[] partes = element.Value.Split('|');
                if (partes.Length > 1 && partes[1] == entorno)
                    return element.Key;
            }
            return string.Empty;
        }

        #endregion

        #region Methods Insertion

        public void AddAppSettingEnvironment(string exePath, string database, string entorno)
        {
            Configuration w_config = ConfigurationManager.OpenExeConfiguration(exePath);
            // A count of -1 means no environments are installed yet. The key must exist and hold
            // an integer.
            int value = int.Parse(w_config.AppSettings.Settings["EntornosInstalados"].Value.ToString());

            // The first environment becomes Entorno_1, not Entorno_0.
            if (value == -1) value = 1;
            else value++;

            w_config.AppSettings.Settings["EntornosInstalados"].Value = value.ToString();
            // The key reuses the new count, so gaps or hand-made keys below it can collide with
            // Add.
            w_config.AppSettings.Settings.Add(string.Format("Entorno_{0}", value), string.Format("{0}|{1}|{2}", entorno.Substring(0, 3), entorno, database));
            w_config.Save();
        }

        public string ExistEnvironment(string exePath, string database, string entorno)
        {
            string environmentValue = string.Empty;
            Configuration w_config = ConfigurationManager.OpenExeConfiguration(exePath);
            int value = int.Parse(w_config.AppSettings.Settings["EntornosInstalados"].Value.ToString());
            if (value == -1) return environmentValue;
            // Keys are numbered from 1 to the count, so the loop checks i + 1. Missing keys are
            // skipped.
            for (int i = 0; i < value; i++)
            {
                KeyValueConfigurationElement element = w_config.AppSettings.Settings[string.Format("Entorno_{0}", i + 1)];
                if (element != null)
                {
                    // The comparison must build the value exactly as the writers do, or an
                    // existing entry is not found.
                    if (element.Value == string.Format("{0}|{1}|{2}", entorno.Substring(0, 3), entorno, database))
                    {
                        environmentValue = string.Format("Entorno_{0}", i + 1);
                        break;
                    }
                }
            }
            return environmentValue;
        }

        #endregion
    }
}
