using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Summit.Generator.Database.Compatibility
{
    /// <summary>
    ///  Class that contain meta methods to help solve differences between 
    ///  dbms strings.
    /// </summary>
    public class MetaDeprecated
    {
        //indica que a instrução SQL esta formatada
        public delegate void FormatString(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        public static event FormatString FormatClass;
        public static event FormatString FormatAttribute;
        public static event FormatString FormatIdentity;

        #region Fields

        /// <summary>
        /// Same skip list as Meta; it is kept separate because the attribute and entity types come
        /// from the older persistence namespace.
        /// </summary>
        private static List<string> _PropertiesOfBasicEntity = PropertiesOfBasicEntity();
        private static List<string> _PropertiesOfAView = ExclusivePropertiesOfAView();

        /// <summary>
        /// Returns a list of properties from base class BasicEntity
        /// </summary>
        /// <returns>list of base entity properties</returns>
        private static List<string> PropertiesOfBasicEntity()
        {
            return new List<string>()
               {
                  "ContextoTransaccion", "IsLoaded", "HasId"
               };
        }

        /// <summary>
        /// Returns the list of properties of a VIEW instance
        /// </summary>
        /// <returns>list of exclusive view properties</returns>
        private static List<string> ExclusivePropertiesOfAView()
        {
            return new List<string>()
               {
                  "NombreEntidadBase", "NombreTabla"
               };
        }

        #endregion Fields

        #region Metodos Comuns

        /// <summary>
        /// get the attribute column of a property
        /// </summary>
        /// <param name="property">object PropertyInfo</param>
        /// <returns>Column object</returns>
        protected ColumnAttribute GetColumn(PropertyInfo property)
        {
            // Zero or multiple matching attributes yield null.
            object[] obj = property.GetCustomAttributes(typeof(ColumnAttribute), true);
            if (obj.Length == 1)
                return obj[0] as ColumnAttribute;
            else
                return null;
        }

        /// <summary>
        /// returns the table attribute of entity
        /// </summary>
        /// <param name="type">type of entity</param>
        /// <returns>string returns the name of the table</returns>
        public static string GetTable(Type type)
        {
            if (IsAView(type))
                return GetTableOfAView(type);
            else
            {
                object[] obj = type.GetCustomAttributes(typeof(TableAttribute), true);
                if (obj.Length == 1)
                    return (obj[0] as TableAttribute).Name;
                else
                    return null;
            }
        }

        /// <summary>
        /// indicates if a given type is a view or not
        /// </summary>
        /// <param name="aType">object type</param>
        /// <returns>bool true/false</returns>
        public static bool IsAView(Type aType)
        {
            //View tem NOMETABELA and NOMEENTIDADEBASE
            bool retorno = false;

            PropertyInfo[] propertyInfos = aType.GetProperties();

            for (int i = 0; i < propertyInfos.Length; i++)
            {
                if (propertyInfos[i].Name == "NombreTabla")
                {
                    retorno = true;
                    break;
                }
            }

            return retorno;
        }

        /// <summary>
        /// gets tua table name
        /// </summary>
        /// <param name="type">view type</param>
        /// <returns>string</returns>
        private static string GetTableOfAView(Type type)
        {
            //se for View, pega a tabela definida na entidade base
            if (!IsAView(type))
                return null;

            //retorna o nome da tabela da entidade base.
            BasicEntity entity = (BasicEntity)Activator.CreateInstance(type);
            // Needs a public parameterless constructor and a public method with this exact name.
            object obj = type.InvokeMember("GetNombreTablaEntidadBase", BindingFlags.InvokeMethod, null, entity, null);
            return (string)obj;
        }

        /// <summary>
        /// indicates if a given type is a basic entity or not
        /// </summary>
        /// <param name="aType">object type</param>
        /// <returns>bool true/false</returns>
        public static bool IsBasicEntity(Type aType)
        {
            //se for view
            if (IsAView(aType))
                return false;

            object[] obj = aType.GetCustomAttributes(typeof(TableAttribute), true);
            TableAttribute attrib = obj.Length > 0 ? obj[0] as TableAttribute : null;
            // True only for a non-view with exactly one TableAttribute that has an empty Name.
            if (obj.Length == 1 && attrib.Name.Equals(""))
                return true;
            else
                return false;
        }

        #endregion Metodos Comuns

        #region Metodos SQL

        /// <summary>
        /// Properties
        /// </summary>
        /// <param name="table">table name of the current entity</param>
        /// <param name="namespaces">grava na coluna mais aumenta o namespace na proxima execucao</param>
        /// <param name="parameters"></param> 
        /// <param name="type"></param>
        public void GetProperties(string table, string namespaces, StringBuilder parameters, Type type)
        {
            GetProperties(table, namespaces, parameters, type, true);
        }

        /// <summary>
        /// Properties
        /// </summary>
        /// <param name="table">table name of the current entity</param>
        /// <param name="namespaces">writes current namespace and appends it in recursive call</param>
        /// <param name="parameters"></param> 
        /// <param name="type"></param>
        public void GetProperties(string table, string namespaces, StringBuilder parameters, Type type, bool acceptByteArray)
        {
            if (table == "")
            {
                table = "[" + GetTable(type) + "]";
            }

            ColumnAttribute column;
            PropertyInfo[] properties = type.GetProperties();

            foreach (PropertyInfo p in properties)
            {
                if (_PropertiesOfAView.Contains(p.Name))
                {
                    //nao faz nada no caso de ser uma view
                    continue;
                }

                // if does not enter the class properties of basic entity
                if (_PropertiesOfBasicEntity.Contains(p.Name)) continue;

                // if the column is a "CollectionReference", do not generate it; a property with no
                // single ColumnAttribute is not persisted either
                if (GetColumn(p) == null || GetColumn(p).CollectionReference)
                    continue;

                // disregards properties with byte[] type if it's not accepted
                if (!acceptByteArray && p.PropertyType.Name.Equals("Byte[]"))
                    continue;

                column = GetColumn(p);

                if (column.Persistable)
                {
                    if (!column.IsIdentity)
                    {
                        if (column.EntityReference)
                        {
                            // recursive actions
                            // invocation update of namespaces
                            string previousNamespaces = namespaces;
                            if (namespaces == "")
                                namespaces = p.Name;
                            else
                                namespaces += "_" + p.Name;

                            GetProperties(table, namespaces, parameters, p.PropertyType);

                            if (FormatClass != null)
                                FormatClass(table, namespaces, type, parameters, p, column);

                            // restore the parameter namespaces
                            // The prefix is restored to the value it had before this property.
                            namespaces = previousNamespaces;
                        }
                        else
                        {
                            if (FormatAttribute != null)
                                FormatAttribute(table, namespaces, type, parameters, p, column);
                        }
                    }
                    else
                    {
                        if (FormatIdentity != null)
                            FormatIdentity(table, namespaces, type, parameters, p, column);
                    }
                }
            }
        }

        /// <summary>
        /// Gets all the logical keys of a DTO (might be more than 1)
        /// </summary>
        /// <param name="type">DTO type</param>
        /// <returns>List<PropertyInfo> with all the logical keys</returns>
        public List<PropertyInfo> GetAllLogicalKey(Type type)
        {
            List<PropertyInfo> retorno = new List<PropertyInfo>();
            ColumnAttribute column;
            PropertyInfo[] properties = type.GetProperties();

            foreach (PropertyInfo p in properties)
            {
                column = GetColumn(p);
                if (column != null && column.IsLogicalKey)
                {
                    retorno.Add(p);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Return the identity of the entity
        /// </summary>
        public static PropertyInfo GetIdentity(Type type)
        {
            PropertyInfo retorno = null;
            PropertyInfo[] properties = type.GetProperties();
            ColumnAttribute column;

            //busca a property da PK do tipo identity
            foreach (PropertyInfo p in properties)
            {
                // A null column throws inside the try; it is logged and the property is skipped.
                column = BuildCommonDeprecated.GetColumn(p);
                try
                {
                    if (column.IsIdentity)
                    {
                        retorno = p;
                        break;
                    }
                } catch(Exception ex)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex.Message);
                }
            }

            //se nao achou a identity procura property chave primaria logica
            if (retorno == null)
            {
                //busca a property da PK do tipo identity
                foreach (PropertyInfo p in properties)
                {
                    column = BuildCommonDeprecated.GetColumn(p);
                    try
                    {
                        // If there is no identity, the first logical key in reflection order is
                        // used; otherwise null is returned.
                        if (column.IsLogicalKey)
                        {
                            retorno = p;
                            break;
                        }
                    }catch (Exception ex)
                    {
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write("MetaDeprecated : "+ex.Message);
                    }

                }
            }


            return retorno;
        }
        
        #endregion Metodos SQL
    } // public class MetaDeprecated

    public abstract class TableBaseDeprecated : MetaDeprecated
    {
        /// <summary>
        /// Summarize the DBMS TableBaseDeprecated
        /// </summary>
        /// <param name="type">type to be summarized</param>
        public abstract System.Text.StringBuilder Generate_Table(Type type);

        /// <summary>
        /// Function that performs string interpolation.
        /// </summary>
        /// <param name="table">current table</param>
        /// <param name="namespaces">current namespace</param>
        /// <param name="type">current type</param>
        /// <param name="parameters">parameters string</param>
        /// <param name="p">current property</param>
        /// <param name="ca">current column attribute</param>
        public abstract void eGetEntityFields(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);

        private string LineSeparator = "--" + new string('*', 66) + "\n";

        public TableBaseDeprecated(string assemblyPath, StringBuilder ForeignKeyAux)
        {
            _assembly = Assembly.LoadFrom(assemblyPath);
            ForeignKey = ForeignKeyAux;
        }
        
        public System.Text.StringBuilder Generate(bool foreignKeyCheck)
        {
            return Generate(_assembly.GetTypes(), foreignKeyCheck);
        }

        private Assembly _assembly;

        private StringBuilder _foreignKey;

        protected StringBuilder ForeignKey
        {
            get { return _foreignKey; }
            set { _foreignKey = value; }
        }

        /// <summary>
        /// Generates all TableBaseDeprecated
        /// </summary>
        /// <param name="tipos">Array de tipos a serem procesados</param>
        /// <param name="foreignKeyCheck">True to generate the foreign key</param>
        /// <returns>String con la sintaxis del Table de Base de Datos</returns>
        public System.Text.StringBuilder Generate(Type[] tipos, bool foreignKeyCheck)
        {
            StringBuilder sql = new StringBuilder("");
            sql.Append(LineSeparator);
            sql.Append("-- Evvizo.Framework.Generated\n");
            sql.Append("-- Fecha:" + DateTime.Now.ToString("g") + "\n");
            sql.Append("--\n");
            sql.Append("-- TABLES\n");
            sql.Append(LineSeparator);
            sql.Append("\n");
            sql.Append("\n");

            foreach (Type type in tipos)
            {
                // Only direct subclasses of the older Entity base type are generated.
                if (type.BaseType != null && type.BaseType.ToString() == "Evvizo.Framework.Persistencia.Entity")
                {
                    sql.Append(LineSeparator);
                    sql.Append("-- Entity: [" + type.Name + "]\n");
                    sql.Append(LineSeparator);
                    sql.Append("\n");
                    sql.Append(Generate_Table(type).ToString());
                    sql.Append("\n");
                }
            }

            /// <summary>
            /// Ao final gerar as strings de constraint
            /// </summary>
            if (foreignKeyCheck)
                sql.Append(ForeignKey.ToString());

            return sql;
        }
        
        /// <summary>
        /// Get parameters base on BaseEntity Type and table name
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public System.Text.StringBuilder GetEntityFields(Type type)
        {
            StringBuilder parameters = new StringBuilder("");
            MetaDeprecated table = new MetaDeprecated();
            // Static events are shared by every generator running at the same time.
            MetaDeprecated.FormatAttribute += new FormatString(eGetEntityFields);
            MetaDeprecated.FormatIdentity += new FormatString(eGetEntityFields);
            parameters.Append("(\n");
            table.GetProperties("", "", parameters, type);
            // This drops the trailing comma and keeps the newline.
            parameters = parameters.Remove(parameters.Length - 2, 1);
            parameters.Append(")\n");
            MetaDeprecated.FormatAttribute -= new FormatString(eGetEntityFields);
            MetaDeprecated.FormatIdentity -= new FormatString(eGetEntityFields);
            return parameters;
        }
    }
}
