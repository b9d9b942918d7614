using System;
using System.Collections.Generic;
using System.Text;
using Evvizo.Framework.Persistencia;
using System.IO;
using System.Reflection;
using System.Configuration;

namespace Evvizo.Framework.SQLGenerator
{
    class BussinesLogic:Common
    {
        private Assembly _assembly;

        public BussinesLogic(string assemblyPath)
        {
            _assembly = Assembly.LoadFrom(assemblyPath);
        }

        public void Generate()
        {
            StringBuilder sb = new StringBuilder("");

            foreach (Type t in _assembly.GetTypes())
            {
                // The builder is reused across types, so it is cleared first; without this every
                // file would also hold the text of all earlier types.
                sb.Remove(0, sb.Length);
                sb.Append("/*******************************************************************\n");
                sb.Append(" Evvizo.Framework.SQLGenerator\n");
                sb.Append(" * Fecha:" + DateTime.Now.ToString("g") + "\n");
                sb.Append(" *\n");
                sb.Append(" * Bussines Logic Class\n");
                sb.Append("*******************************************************************/\n");
                sb.Append("\n");
                sb.Append("using System;\n");
                sb.Append("using System.Collections.Generic;\n");
                sb.Append("using System.Text;\n");
                sb.Append("\n");

                // Only direct subclasses of Entity get the business class; a type deriving from
                // Entity through an intermediate class, or any type whose BaseType is null
                // (interfaces), falls to the struct branch.
                if (t.BaseType != null && t.BaseType.FullName == "Evvizo.Framework.Persistencia.Entity")
                {
                    sb.Append(GenerateBasedEntityClass(t).ToString());
                }
                else
                {
                    sb.Append(GenerateSimpleEntityStruct(t).ToString());
                }

                SaveBLClass(sb, t);
            }
        }

        private void SaveBLClass(StringBuilder sb, Type type)
        {
            string destinationPath = ConfigurationManager.AppSettings.Get("BussinesLogicDestinationPath");
            string fileName = GetBLClassName(type.Name) + ".M3.cs";
            // The folder setting is concatenated, not combined, so it must end with a path
            // separator; a missing setting makes the path just the file name, relative to the
            // working directory. Existing files are overwritten.
            File.WriteAllText(destinationPath + fileName, sb.ToString());
        }

        private string GetBLClassName(string dataClassName)
        {
            // Cuts at the first "Entity" anywhere in the name, not only a suffix: "CustomerEntity"
            // gives "Customer", while "EntityLog" gives an empty name.
            int i = dataClassName.IndexOf("Entity");

            if(i >= 0)
                return dataClassName.Substring(0, i);
            else
                return dataClassName;
        }

        private string GetVariableName(PropertyInfo property)
        {
            string name = property.Name;
            // Lower-cases only the first character to form the parameter name, e.g. "OrderId"
            // becomes "orderId". An empty name would throw, and a property named like a C# keyword
            // would yield invalid generated code.
            return name.Substring(0, 1).ToLower() + name.Substring(1);
        }

        private string WriteConvertion(Type type)
        {
            PropertyInfo[] propertyInfo = type.GetProperties();
            StringBuilder sb = new StringBuilder();
            string objectName = "e";

            foreach (PropertyInfo p in propertyInfo)
            {
                // Produces one assignment per property, pairing each with the parameter name
                // WriteParameters emits, so both must walk GetProperties in the same order.
                sb.Append("            " + objectName + "." + p.Name + " = " + GetVariableName(p) + ";\n");
            }

            return sb.ToString();
        }

        private string WriteParameters(Type type)
        {
            PropertyInfo[] propertyInfo = type.GetProperties();
            StringBuilder parameters = new StringBuilder();

            for (int i = 0; i < propertyInfo.Length; i++)
            {
                // Nullable properties are written as "Nullable<Int32>" because the reflected Name
                // of Nullable<int> is "Nullable`1", which would not compile.
                if (propertyInfo[i].PropertyType.IsGenericType && propertyInfo[i].PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    Type t = propertyInfo[i].PropertyType.GetGenericArguments()[0];
                    parameters.Append("Nullable<" + t.Name + ">");
                }
                else
                {
                    parameters.Append(propertyInfo[i].PropertyType.Name);
                }
                    
                // The separator is omitted only after the last property, so a type with no
                // properties yields an empty parameter list.
                parameters.Append(" " + GetVariableName(propertyInfo[i]) + (i != propertyInfo.Length - 1 ? ", " : ""));
            }

            return parameters.ToString();
        }

        private StringBuilder GenerateSimpleEntityStruct(Type t)
        {
            StringBuilder sb = new StringBuilder("");

            sb.Append("namespace " + GetBLNamespace(t.Namespace) + "\n");
            sb.Append("{\n");
            sb.Append("    public struct " + GetBLClassName(t.Name) + "\n");
            sb.Append("    {\n");

            foreach (PropertyInfo p in t.GetProperties())
            {
                // Uses the short type name, so generic types other than the plain form (e.g.
                // List`1) and types from namespaces not imported in the output will not compile;
                // nullable fields are written as "Nullable<Int32>", as in WriteParameters.
                string typeName = p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)
                    ? "Nullable<" + p.PropertyType.GetGenericArguments()[0].Name + ">"
                    : p.PropertyType.Name;
                sb.Append("        public " + typeName + " " + p.Name + ";\n");
            }
            sb.Append("\n");
            sb.Append(GenerateMaps(t).ToString());
            sb.Append("    }\n");
            sb.Append("}\n");
            return sb;
        }

        private StringBuilder GenerateMaps(Type t)
        {
            StringBuilder sb = new StringBuilder("");

            // Emits two Map overloads converting between the data type and the generated struct by
            // copying each property by name in both directions.
            sb.Append("        public " + t.FullName + " Map (" + GetBLNamespace(t.Namespace) + "." + GetBLClassName(t.Name) + " b)\n");
            sb.Append("        {\n");
            sb.Append("            " + t.FullName + " e = new " + t.FullName + "();\n");

            foreach (PropertyInfo p in t.GetProperties())
            {
                sb.Append("            e." + p.Name + " = b." + p.Name + ";\n");
            }

            sb.Append("            return e;\n");
            sb.Append("        }\n");
            sb.Append("\n");

            sb.Append("        public " + GetBLNamespace(t.Namespace) + "." + GetBLClassName(t.Name) + " Map (" + t.FullName + " e)\n");
            sb.Append("        {\n");
            sb.Append("            " + GetBLNamespace(t.Namespace) + "." + GetBLClassName(t.Name) + " b = new " + GetBLNamespace(t.Namespace) + "." + GetBLClassName(t.Name) + "();\n");

            foreach (PropertyInfo p in t.GetProperties())
            {
                sb.Append("            b." + p.Name + " = e." + p.Name + ";\n");
            }

            sb.Append("            return b;\n");
            sb.Append("        }\n");
            sb.Append("\n");

            return sb;
        }

        private string GetBLNamespace(string dataNamespace)
        {
            // Replaces every ".Data" occurrence, including inside longer segments such as
            // ".DataAccess"; a namespace without it stays unchanged, so the struct would share the
            // entity's namespace.
            return dataNamespace.Replace(".Data", ".BussinesLogic");
        }

        private StringBuilder GenerateBasedEntityClass(Type t)
        {
            StringBuilder sb = new StringBuilder("");

            sb.Append("using " + t.Namespace + ";\n");
            sb.Append("using Evvizo.Framework.Interface;\n");
            sb.Append("using Evvizo.Framework.Persistencia;\n");
            sb.Append("\n");

            sb.Append("namespace " + GetBLNamespace(t.Namespace) + "\n");
            sb.Append("{\n");
            sb.Append("    public class " + GetBLClassName(t.Name) + "\n");
            sb.Append("    {\n");
            // Every generated member here needs GetIdentity, so an entity for which no identity
            // property is found cannot be generated.
            sb.Append(GenerateMethod_Delete(t).ToString());
            sb.Append("\n");
            sb.Append(GenerateMethod_Insert(t).ToString());
            sb.Append("\n");
            sb.Append(GenerateMethod_Update(t).ToString());
            sb.Append("\n");
            sb.Append(GenerateMethod_FindBy(t).ToString());
            sb.Append("\n");
            sb.Append(GenerateMethod_FindById(t).ToString());
            sb.Append("\n");
            sb.Append(GenerateMethod_FindAll(t).ToString());
            sb.Append("\n");
            sb.Append(GenerateMethod_MapViewFiltersToEntityFilters(t).ToString());

            sb.Append("    }\n");
            sb.Append("}\n");

            return sb;
        }

        private StringBuilder GenerateMethod_Delete(Type type)
        {
            StringBuilder sb = new StringBuilder("");
            PropertyInfo identity = GetIdentity(type);
            string objectName = "e";

            sb.Append("        public static void Delete(" + identity.PropertyType.Name + " " + GetVariableName(identity) + ")\n");
            sb.Append("        {\n");
            // The generated code uses the short entity name and relies on the "using" of the
            // entity namespace written at the top of the class.
            sb.Append("            " + type.Name + " " + objectName + " = new " + type.Name + "();\n");
            sb.Append("\n");
            sb.Append("            " + objectName + "." + GetIdentity(type).Name + " = " + GetVariableName(identity) + ";\n");
            sb.Append("            " + objectName + ".Delete();\n");
            sb.Append("        }\n");

            return sb;
        }

        private StringBuilder GenerateMethod_Insert(Type type)
        {
            StringBuilder sb = new StringBuilder("");
            PropertyInfo identity = GetIdentity(type);
            string objectName = "e";

            sb.Append("        public static int Insert(");
            sb.Append(WriteParameters(type));
            sb.Append(")\n");
            sb.Append("        {\n");
            sb.Append("            " + type.Name + " " + objectName + " = new " + type.Name + "();\n");
            sb.Append("\n");
            sb.Append(WriteConvertion(type).ToString());
            sb.Append("\n");
            sb.Append("            " + objectName + ".Insert();\n");
            sb.Append("\n");
            // Returns the identity read back after Insert, so the generated Insert is declared int
            // and only compiles when the identity property is an int.
            sb.Append("            return " + objectName + "." + GetIdentity(type).Name + ";\n");
            sb.Append("        }\n");
            return sb;
        }

        private StringBuilder GenerateMethod_Update(Type type)
        {
            StringBuilder sb = new StringBuilder("");
            PropertyInfo identity = GetIdentity(type);
            string objectName = "e";

            sb.Append("        public static void Update(");
            sb.Append(WriteParameters(type));
            sb.Append(")\n");
            sb.Append("        {\n");
            sb.Append("            " + type.Name + " " + objectName + " = new " + type.Name + "();\n");
            sb.Append("\n");
            sb.Append(WriteConvertion(type).ToString());
            sb.Append("\n");
            sb.Append("            " + objectName + ".Update();\n");
            sb.Append("        }\n");

            return sb;
        }

        private StringBuilder GenerateMethod_FindBy(Type type)
        {
            StringBuilder sb = new StringBuilder("");
            string objectName = "e";

            sb.Append("        public static List<object> FindBy(List<FiltroView> filters)\n");
            sb.Append("        {\n");
            sb.Append("            " + type.Name + " " + objectName + " = new " + type.Name + "();\n");
            sb.Append("\n");
            // FindBy converts view filters with the MapViewFiltersToEntityFilters method generated
            // into the same class.
            sb.Append("            return " + objectName + ".FindBy(MapViewFiltersToEntityFilters(filters));\n");
            sb.Append("        }\n");

            return sb;
        }

        private StringBuilder GenerateMethod_FindById(Type type)
        {
            StringBuilder sb = new StringBuilder("");
            PropertyInfo identity = GetIdentity(type);
            string objectName = "e";

            sb.Append("        public static object FindById(" + identity.PropertyType.Name + " " + GetVariableName(identity) + ")\n");
            sb.Append("        {\n");
            sb.Append("            " + type.Name + " " + objectName + " = new " + type.Name + "();\n");
            sb.Append("\n");
            sb.Append("            return " + objectName + ".FindById(" + GetVariableName(identity) + ");\n");
            sb.Append("        }\n");

            return sb;
        }

        private StringBuilder GenerateMethod_FindAll(Type type)
        {
            StringBuilder sb = new StringBuilder("");
            string objectName = "e";

            sb.Append("        public static List<object> FindAll()\n");
            sb.Append("        {\n");
            sb.Append("            " + type.Name + " " + objectName + " = new " + type.Name + "();\n");
            sb.Append("\n");
            sb.Append("            return " + objectName + ".FindAll();\n");
            sb.Append("        }\n");

            return sb;
        }

        private StringBuilder GenerateMethod_MapViewFiltersToEntityFilters(Type type)
        {
            StringBuilder sb = new StringBuilder("");

            sb.Append("        public static List<EntityFilter> MapViewFiltersToEntityFilters(List<FiltroView> filters)\n");
            sb.Append("        {\n");
            sb.Append("            List<EntityFilter> list = new List<EntityFilter>();\n");
            sb.Append("\n");
            // In the generated code a null filter list throws here; an empty list gives an empty
            // result list.
            sb.Append("            foreach (FiltroView fv in filters)\n");
            sb.Append("            {\n");
            sb.Append("                EntityFilter ef = new EntityFilter();\n");
            sb.Append("                ef.FieldName = fv.FieldName;\n");
            sb.Append("                ef.DbType = fv.DbType;\n");
            sb.Append("                ef.Value = fv.Value;\n");
            sb.Append("                list.Add(ef);\n");
            sb.Append("            }\n");
            sb.Append("\n");
            sb.Append("            return list;\n");
            sb.Append("        }\n");

            return sb;
        }
    }
}
