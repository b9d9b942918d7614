using System;
using System.Configuration;
using System.Data.Common;
using System.Collections.Generic;
using Evvizo.Summit.BusinessLogic;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Summit.BusinessLogic.Handlers;

namespace Evvizo.Summit.Common.Preferencias
{
    public class Config
    {
        #region Preferencias

        public static Boolean Preferencias
        {
            get
            {
                // Refreshing forces a reread from disk, so a value saved by a setter in this
                // process is seen by the next get.
                ConfigurationManager.RefreshSection("appSettings");
                return Boolean.Parse(ConfigurationManager.AppSettings["Preferencias"].ToString());
            }
            set
            {
                Configuration l_Configuracion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                AppSettingsSection l_AppSettingsSection = l_Configuracion.AppSettings;
                // Remove before Add keeps a single entry; Add on an existing key would append the
                // value to the old one.
                l_AppSettingsSection.Settings.Remove("Preferencias");
                l_AppSettingsSection.Settings.Add("Preferencias", value.ToString());
                l_Configuracion.Save(ConfigurationSaveMode.Modified);
            }
        }

        #endregion
        
        #region Cliente

        public static ClienteView Cliente
        {
            get
            {
                try
                {
                    ConfigurationManager.RefreshSection("appSettings");
                    // The id is parsed as Int32 and widened to Int64, so an id above
                    // Int32.MaxValue fails to parse and the catch returns null, as does a missing
                    // key or a failed lookup.
                    Int64 l_IDCliente = Int32.Parse(ConfigurationManager.AppSettings["Cliente"].ToString());
                    ClienteView l_Cliente = ClienteHandler.FindById(l_IDCliente);
                    return l_Cliente;
                }
                catch { return null; }
            }

            set
            {
                Configuration l_Configuracion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                AppSettingsSection l_AppSettingsSection = l_Configuracion.AppSettings;
                l_AppSettingsSection.Settings.Remove("Cliente");
                // A null value throws here before anything is saved.
                l_AppSettingsSection.Settings.Add("Cliente", value.Id.ToString());
                l_Configuracion.Save(ConfigurationSaveMode.Modified);
            }
        }

        #endregion

        #region Proyecto

        public static ProyectoView Proyecto
        {
            get
            {
                try
                {
                    ConfigurationManager.RefreshSection("appSettings");
                    // Same rule as the customer id: any parse or lookup failure returns null.
                    Int64 l_IDProyecto = Int32.Parse(ConfigurationManager.AppSettings["Proyecto"].ToString());
                    ProyectoView l_Proyecto = ProyectoHandler.FindById(l_IDProyecto);
                    return l_Proyecto;

                }
                catch { return null; }
            }

            set
            {
                Configuration l_Configuracion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                AppSettingsSection l_AppSettingsSection = l_Configuracion.AppSettings;
                l_AppSettingsSection.Settings.Remove("Proyecto");
                l_AppSettingsSection.Settings.Add("Proyecto", value.Id.ToString());
                l_Configuracion.Save(ConfigurationSaveMode.Modified);
            }
        }

        #endregion

        #region Compatibilidad

        public static Boolean Compatibilidad
        {
            get
            {
                try
                {
                    ConfigurationManager.RefreshSection("appSettings");
                    // A missing or non-boolean entry reads as false.
                    return Boolean.Parse(ConfigurationManager.AppSettings["Compatibilidad"].ToString());
                }
                catch { return false; }
            }
        }
        #endregion

        #region SolutionVersion

        public static string SolutionVersion
        {
            get
            {
                try
                {
                    ConfigurationManager.RefreshSection("appSettings");
                    return ConfigurationManager.AppSettings["SolutionVersion"].ToString();
                }
                catch { return "10"; }
            }
        }

        #endregion

        #region Entornos

        private static Int32 EntornosInstalados
        {
            get
            {
                try
                {
                    ConfigurationManager.RefreshSection("appSettings");
                    return Int32.Parse(ConfigurationManager.AppSettings["EntornosInstalados"].ToString());
                }
                catch { return -1; }
            }
        }

        public static List<Entorno> Entornos
        {
            get
            {
                // A missing or unparsable count yields -1, so the list is built only for a
                // positive count; otherwise the property returns null, never an empty list.
                Int32 entornosInstalados = EntornosInstalados;
                if (entornosInstalados != -1 && entornosInstalados > 0)
                {
                    List<Entorno> l_Lista = new List<Entorno>();
                    for (Int32 indice = 0; indice < entornosInstalados; indice++)
                    {
                        Entorno l_Entorno = new Entorno();
                        // Keys are numbered from 1, so entry "Entorno_1" is read at index 0; with
                        // a count of 3, keys Entorno_1 to Entorno_3 are read.
                        String temp = ConfigurationManager.AppSettings[String.Format("Entorno_{0}", (indice + 1).ToString())];
                        // Each value holds name, description and connection-string id separated by
                        // '|'; a value with fewer than three parts or a missing key throws here,
                        // since this loop has no catch.
                        l_Entorno.Nombre = temp.Split('|')[0];
                        l_Entorno.Descripcion = temp.Split('|')[1];
                        l_Entorno.IdStringConexion = temp.Split('|')[2];
                        l_Lista.Add(l_Entorno);
                    }
                    return l_Lista;
                }
                else
                    return null;
            }
        }

        #endregion

        #region Conexion a BD
        public static void UpdateConnectionStringSQLAuthentication(String tag, String database, String instance, String user, String password)
        {
            Configuration l_Configuracion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The entry for the tag must already exist; a missing tag makes the indexer return
            // null and this assignment throw.
            l_Configuracion.ConnectionStrings
                .ConnectionStrings[tag].ConnectionString = new DbConnectionStringBuilder
                { { "Database", database }, { "Server", instance }, { "user", user }, { "password", password } }.ConnectionString;
            // Unlike the setters, this saves with the default save mode.
            l_Configuracion.Save();
        }
        #endregion
    }
}
