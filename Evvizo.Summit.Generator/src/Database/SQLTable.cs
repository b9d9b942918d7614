using System;
using System.Reflection;
using System.Text;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Summit.Generator.Database
{
    public class SQLTable : TableBase
    {
        public SQLTable(string assemblyPath, StringBuilder ForeignKeyAux)
            : base(assemblyPath, ForeignKeyAux)
        {
        }

        /// <summary>
        /// Genera el script de la tabla
        /// </summary>
        /// <param name="type">Tipo de la clase</param>
        /// <returns>Script</returns>
        public override StringBuilder Generate_Table(Type type)
        {
            // Output order matters: drop-if-exists, create, then index, each batch closed by GO so
            // the script runs in SQL Server tooling.
            StringBuilder parameters = new StringBuilder("");

            parameters.Append("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + Meta.GetTable(type) + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1)\n");
            parameters.Append("drop table [dbo].[" + Meta.GetTable(type) + "]\n");
            parameters.Append("GO\n");
            parameters.Append("\n");
            parameters.Append("CREATE TABLE [dbo].[" + Meta.GetTable(type) + "]\n");
            // Each field line ends with ",\n", including the last one.
            parameters.Append(GetEntityFields(type).ToString());
            parameters.Append("ON [PRIMARY]\n");
            parameters.Append("\n");
            parameters.Append("GO\n");
            parameters.Append("\n");
            string columns = "";
            foreach (PropertyInfo p in GetAllLogicalKey(type))
            {
                // Each logical key column is prefixed with a comma because it follows the identity
                // column in the index list, e.g. "[Id],[Codigo],[Fecha]".
                columns = columns + ",[" + p.Name + "]";
            }
            //genera el indice
            parameters.Append("CREATE INDEX [IDX_" + Meta.GetTable(type) + "] ON [" + Meta.GetTable(type) + "]([" + Meta.GetIdentity(type).Name + "]"
                + columns + ") ON [PRIMARY] \n\nGO\n");
            parameters.Append("\n");

            return parameters;
        }

        /// <summary>
        /// Crea la definicion de cada campo, realiza el tipo de dato y si puede ser nulo o el tamanio de la varchar 
        /// </summary>
        /// <param name="table">tabla</param>
        /// <param name="namespaces">namespace del type</param>
        /// <param name="type">Type</param>
        /// <param name="parameters">ESSParameters</param>
        /// <param name="p">Property</param>
        /// <param name="ca">ColumnAttribute</param>
        public override void eGetEntityFields(string table, string namespaces, Type type, StringBuilder parameters, 
            PropertyInfo p, Evvizo.Framework.Persistencia.Attribute.ColumnAttribute ca)
        {   
            // Foreign-key columns are always named "Id" plus the property name, e.g. property
            // Cliente becomes column [IdCliente]; other columns use the resolved field name.
            parameters.Append("   [" + ((!ca.FKReference) ? BuildCommon.ResolveFieldName(namespaces, "_", p, ca) : "Id" + p.Name) + "] " + BuildSQLCommon.GetDBType(ca.DBType, ca.IsUnicode, ca.FixedLength) + BuildSQLCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " ");

            if (ca.IsIdentity)
                parameters.Append("IDENTITY(1, 1) NOT NULL CONSTRAINT [PK_" + Meta.GetTable(type) + "] PRIMARY KEY CLUSTERED");
            else if (ca.FKReference) // Clave foranea
            {
                // si no permite nulos
                if (!ca.IsNullable) parameters.Append("NOT NULL");
                else parameters.Append("NULL");
                // alter foreign key
                ForeignKey.Append("ALTER TABLE [" + Meta.GetTable(type) + "]");
                ForeignKey.Append("\n");
                // The constraint name joins referenced table, owning table and FKName, e.g.
                // FK_Cliente_Pedido_IdCliente; it must stay unique across the database.
                ForeignKey.Append("ADD CONSTRAINT [FK_" + Meta.GetTable(p.PropertyType) + "_" + Meta.GetTable(type) + "_" + ca.FKName + "] FOREIGN KEY ([Id" + p.Name + "])");
                ForeignKey.Append("\n");
                ForeignKey.Append("REFERENCES [" + Meta.GetTable(p.PropertyType) + "] ([" + Meta.GetIdentity(p.PropertyType).Name + "])");
                ForeignKey.Append("\n");
            }
            else
            {
              // si no permite nulos
                if (!ca.IsNullable) parameters.Append("NOT NULL");
                else parameters.Append("NULL");
            }

            parameters.Append(",\n");
        }

    }
}
