using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Summit.Generator.Database
{
    /// <summary>
    ///  Class that contain meta methods to help solve differences between 
    ///  dbms strings.
    /// </summary>
    public class Meta
    {
        //indica que a instrução SQL esta formatada
        public delegate void FormatString(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca);
        public static event FormatString FormatClass;
        public static event FormatString FormatAttribute;
        public static event FormatString FormatIdentity;

        #region Fields

        /// <summary>
        /// Built once per type load; property names in this list are skipped by GetProperties
        /// whatever their column markings say.
        /// </summary>
        private static List<string> _PropertiesOfBasicEntity = PropertiesOfBasicEntity();
        /// <summary>
        /// Both names are skipped as columns; "NombreTabla" is also the marker IsAView looks for.
        /// </summary>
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
            // Inherited attributes count too; if a property carries zero or more than one
            // ColumnAttribute, the result is null.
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
            // A view's table name is taken from its base entity through an instance, not from its
            // own TableAttribute.
            if (IsAView(type))
                return GetTableOfAView(type);
            else
            {
                object[] obj = type.GetCustomAttributes(typeof(TableAttribute), true);
                // Returns null when the type has no TableAttribute or more than one, so callers
                // that call ToUpper or concatenate must expect that.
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

            // Only the presence of a public property named "NombreTabla" decides this; its type
            // and value are not checked.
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
            // Requires a public parameterless constructor and a public instance method with this
            // exact name, or reflection throws.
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
            // A basic entity is marked with exactly one TableAttribute whose Name is empty; a
            // non-view type with a named table returns false.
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
            // The default overload always accepts byte[] properties, so entity references recursed
            // into below include them too.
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
                // Only the outermost call has an empty table; recursive calls pass the bracketed
                // name down unchanged.
                table = "[" + GetTable(type) + "]";
            }

            ColumnAttribute column;
            PropertyInfo[] properties = type.GetProperties();

            foreach (PropertyInfo p in properties)
            {
                // The view and base properties are skipped whatever their column markings say.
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

                // Every property reaching this point has exactly one ColumnAttribute.
                column = GetColumn(p);

                if (column.Persistable)
                {
                    if (!column.IsIdentity)
                    {
                        // A referenced entity is flattened into this table's columns, and its
                        // property names are prefixed with the path of reference names. For
                        // example, references Cliente then Direccion give the prefix
                        // "Cliente_Direccion".
                        if (column.EntityReference)
                        {
                            // recursive actions
                            // invocation update of namespaces
                            string previousNamespaces = namespaces;
                            if (namespaces == "")
                                namespaces = p.Name;
                            else
                                namespaces += "_" + p.Name;

                            // The recursion uses the default overload, so acceptByteArray is not
                            // passed down, and an identity inside the referenced type fires
                            // FormatIdentity too.
                            GetProperties(table, namespaces, parameters, p.PropertyType);

                            // FormatClass runs after the nested columns have been written, with
                            // the prefix still including this property.
                            if (FormatClass != null)
                                FormatClass(table, namespaces, type, parameters, p, column);

                            // restore the parameter namespaces
                            namespaces = previousNamespaces;
                        }
                        else
                        {
                            // When no handler is subscribed, nothing is written for the column.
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
                // Properties without a single ColumnAttribute are skipped here, unlike in
                // GetIdentity, where they throw and are logged.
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
                // A property without a column attribute makes column null. The
                // NullReferenceException is caught and logged, and the search continues.
                column = BuildCommon.GetColumn(p);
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
                    column = BuildCommon.GetColumn(p);
                    try
                    {
                        if (column.IsLogicalKey)
                        {
                            retorno = p;
                            break;
                        }
                    }catch (Exception ex)
                    {
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write("Meta : "+ex.Message);
                    }

                }
            }


            return retorno;
        }
        
        #endregion Metodos SQL
    } // public class Meta

    public abstract class TableBase : Meta
    {
        /// <summary>
        /// Summarize the DBMS TableBase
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

        /// <summary>
        /// Comment rule line, "--" followed by 66 asterisks: 68 characters plus a newline.
        /// </summary>
        private string LineSeparator = "--" + new string('*', 66) + "\n";

        public TableBase(string assemblyPath, StringBuilder ForeignKeyAux)
        {
            // LoadFrom loads the assembly into the current AppDomain; all of its types are scanned
            // by Generate(bool).
            _assembly = Assembly.LoadFrom(assemblyPath);
            // The same builder collects FK statements across every table generated, so it must
            // outlive each Generate_Table call.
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
        /// Generates all TableBase
        /// </summary>
        /// <param name="tipos">Array de tipos a serem procesados</param>
        /// <param name="foreignKeyCheck">True to generate the foreign key</param>
        /// <returns>String con la sintaxis del Table de Base de Datos</returns>
        public System.Text.StringBuilder Generate(Type[] tipos, bool foreignKeyCheck)
        {
            StringBuilder sql = new StringBuilder("");
            sql.Append(LineSeparator);
            sql.Append("-- Evvizo.Framework.Generated\n");
            // The "g" format follows the current culture, so the header differs between machines.
            sql.Append("-- Fecha:" + DateTime.Now.ToString("g") + "\n");
            sql.Append("--\n");
            sql.Append("-- TABLES\n");
            sql.Append(LineSeparator);
            sql.Append("\n");
            sql.Append("\n");

            foreach (Type type in tipos)
            {
                // Only direct subclasses of this exact type name are generated; deeper subclasses
                // and views are skipped, and so is a type with no base class, such as an interface.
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
            Meta table = new Meta();
            // The handlers are static events, so two generators running at the same time would
            // write into each other's builders.
            Meta.FormatAttribute += new FormatString(eGetEntityFields);
            Meta.FormatIdentity += new FormatString(eGetEntityFields);
            parameters.Append("(\n");
            // An empty table argument makes GetProperties resolve the table name from the type.
            table.GetProperties("", "", parameters, type);
            // Each column ends with ",\n"; this removes the last comma but keeps its newline. With
            // no columns it would remove "(" instead.
            parameters = parameters.Remove(parameters.Length - 2, 1);
            parameters.Append(")\n");
            // Removing a new delegate of the same target and method unsubscribes the one added
            // above.
            Meta.FormatAttribute -= new FormatString(eGetEntityFields);
            Meta.FormatIdentity -= new FormatString(eGetEntityFields);
            return parameters;
        }
    }

    public class OracleTable : TableBase
    {
        private bool trigger;
        private bool sequence;

        public OracleTable(string assemblyPath, bool Trigger, bool Sequence, StringBuilder ForeignKeyAux) : base(assemblyPath, ForeignKeyAux)
        {
            trigger = Trigger;
            sequence = Sequence;
        }

        public override StringBuilder Generate_Table(Type type)
        {
            StringBuilder sql = new StringBuilder("");

            /// <summary>
            /// Método para efetuar uma nova criação da tabela destruindo a antiga 
            /// caso ela exista.
            /// </summary>
            sql.Append("DECLARE\n k INT;\n");
            sql.Append("BEGIN\n");
            // all_tables stores unquoted names in upper case, hence ToUpper. Any owner's table of
            // that name counts toward k.
            sql.Append("SELECT count(*)INTO k \nFROM all_tables WHERE table_name = '" + GetTable(type).ToUpper() + "';\n");
            sql.Append("IF k = 1 THEN\n");
            sql.Append("dbms_utility.exec_ddl_statement('drop table " + GetTable(type).ToUpper() + "');\n");
            sql.Append("END IF;\n");
            sql.Append("END;");
            sql.Append("\n/\n");

            // The trigger reads from this sequence, so asking for a trigger alone still creates
            // it.
            if (sequence || trigger)
            {
                sql.Append("CREATE SEQUENCE " + GetTable(type) + "_sec;\n\n");
            }
            sql.Append("CREATE TABLE " + GetTable(type) + "\n");
            sql.Append(GetEntityFields(type).ToString());
            sql.Append(";\n\n");

            if (trigger)
            {
                sql.Append("CREATE OR REPLACE TRIGGER " + GetTable(type) + "_Trigger    \n");
                sql.Append("BEFORE INSERT ON " + GetTable(type) + "\n");
                sql.Append("FOR EACH ROW\n");
                sql.Append("BEGIN\n");
                // Assumes the identity column is named Id.
                sql.Append("SELECT " + GetTable(type) + "_sec.nextval INTO :new.Id FROM dual;\n");
                sql.Append("END;\n");
                sql.AppendLine("/");
            }

            return sql;
        }

        public override void eGetEntityFields(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            // An FK column takes the name given in its attribute; other columns get the reference
            // path prefix with "_".
            parameters.Append("   " + (ca.FKReference ? ca.FKName : BuildCommon.ResolveFieldName(namespaces, "_", p, ca)) + " ");
            parameters.Append(BuildOracleCommon.GetDBType(ca.DBType) + BuildOracleCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " ");
            /// <summary>
            /// Método para condição de verificação de valor vazio
            /// </summary>
            if (ca.IsIdentity)
                parameters.Append(" NOT NULL CONSTRAINT PK_" + GetTable(type) + " PRIMARY KEY");
            else if (ca.FKReference)
            {
                parameters.Append("NOT NULL");
                ForeignKey.Append("ALTER TABLE " + GetTable(type));
                ForeignKey.Append("\n");
                // The constraint name joins the referenced and owning table names and must fit
                // Oracle's identifier length limit.
                ForeignKey.Append("ADD CONSTRAINT FK_" + GetTable(p.PropertyType) + "_" + GetTable(type) +" FOREIGN KEY (" + ca.FKName + ")");
                ForeignKey.Append("\n");
                // GetIdentity returns null when the referenced type has neither an identity nor a
                // logical key, and .Name then throws.
                ForeignKey.Append("REFERENCES " + GetTable(p.PropertyType) + " (" + GetIdentity(p.PropertyType).Name + ");");
                ForeignKey.Append("\n");
            }
            else
                parameters.Append("NULL");
            parameters.Append(",\n");
        }
    }

}
