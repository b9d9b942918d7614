using System;
using System.Text;
using System.Reflection;
using Evvizo.Framework.Persistencia.Attribute;
using Evvizo.Framework.Persistencia;

namespace Evvizo.Framework.SQLGenerator
{
    /// <summary>
    /// Builds the table script, and gathers foreign key statements in ForeignKey so they can be
    /// emitted after all tables exist.
    /// </summary>
    public class OracleTable : TableBase
    {
        bool trigger;
        bool sequence;

        public OracleTable(string assemblyPath, bool Trigger, bool Sequence, StringBuilder ForeignKeyAux)
            : base (assemblyPath, ForeignKeyAux)
        {
            trigger = Trigger;
            sequence = Sequence;
        }

        #region Declaration Table With Script
        public override StringBuilder Generate_Table(Type type)
        {
            StringBuilder StrTable = new StringBuilder("");
            
            StrTable.Append("DECLARE\n k INT;\n");
            StrTable.Append("BEGIN\n");
            // Compares against the upper-case name because Oracle keeps unquoted names in upper
            // case in all_tables.
            StrTable.Append("SELECT count(*)INTO k \nFROM all_tables WHERE table_name = '" + GetTable(type).ToUpper() + "';\n");
            StrTable.Append("IF k = 1 THEN\n");
            StrTable.Append("dbms_utility.exec_ddl_statement('drop table " + GetTable(type).ToUpper() + "');\n");
            StrTable.Append("END IF;\n");
            StrTable.Append("END;");
            StrTable.Append("\n/\n");

            // The sequence is also created when only the trigger is requested, since the trigger
            // reads from it.
            if (sequence || trigger)
            {
                StrTable.Append("CREATE SEQUENCE " + GetTable(type) + "_sec;\n\n");
            }

            StrTable.Append("CREATE TABLE " + GetTable(type) + "\n");
            StrTable.Append(GetEntityFields(type).ToString());
            StrTable.Append(";\n\n");
            if (trigger)
            {
                StrTable.Append("CREATE OR REPLACE TRIGGER " + GetTable(type) + "_Trigger    \n");
                StrTable.Append("BEFORE INSERT ON " + GetTable(type) + "\n");
                StrTable.Append("FOR EACH ROW\n");
                StrTable.Append("BEGIN\n");
                // The trigger always fills a column named Id, whatever the identity property is
                // actually called.
                StrTable.Append("SELECT " + GetTable(type) + "_sec.nextval INTO :new.Id FROM dual;\n");
                StrTable.Append("END;\n");
                StrTable.AppendLine("/");
            }

            return StrTable;
        }

        public override void eGetEntityFields(string table, string namespaces, Type type, StringBuilder parameters, PropertyInfo p, ColumnAttribute ca)
        {
            parameters.Append("   " + (!ca.FKReference ? BuildCommon.ResolveFieldName(namespaces, "_", p, ca) : ca.FKName) + " " + BuildOracleCommon.GetDBType(ca.DBType) + BuildOracleCommon.GetDBTypeLength(ca) + BuildCommon.GetDBTypePrecisionScale(ca) + " ");
            if (ca.IsIdentity)
                parameters.Append(" NOT NULL CONSTRAINT PK_" + BuildCommon.GetTable(type) + " PRIMARY KEY");
            else
            {
                if (ca.FKReference == true)
                {
                    // Foreign key columns are always NOT NULL, so every referenced row is
                    // required.
                    parameters.Append("NOT NULL");
                    ForeignKey.Append("ALTER TABLE " + BuildCommon.GetTable(type));
                    ForeignKey.Append("\n");
                    // The constraint is named after the referenced table, this table and the
                    // foreign key column, so two foreign keys to the same table get distinct names.
                    ForeignKey.Append("ADD CONSTRAINT FK_" + BuildCommon.GetTable(p.PropertyType) + "_" + BuildCommon.GetTable(type) + "_" + ca.FKName + " FOREIGN KEY (" + ca.FKName + ")");
                    ForeignKey.Append("\n");
                    ForeignKey.Append("REFERENCES " + BuildCommon.GetTable(p.PropertyType) + " (" + BuildCommon.GetIdentity(p.PropertyType).Name + ");");
                    ForeignKey.Append("\n");
                }
                else
                    parameters.Append("NULL");
            }
            parameters.Append(",\n");
        }
        #endregion
    }
}
