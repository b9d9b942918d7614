/*
 * Generates the C# source of a view class for one entity by reading a template file, filling its
 * @@ tokens with generated code and metadata, and writing the result under the project's output
 * folder. Generar is the public entry point. It derives the name of the field that holds the
 * wrapped entity, then asks the private builders for properties, constructors, mappings,
 * collection synchronization and enums, and substitutes each result into the template.
 * CrearPropiedades also adds the namespaces it finds to a collection that Generar later turns into
 * using lines. In the generated class, properties read and write through the wrapped entity field.
 */
using System;
using System.Collections.Specialized;
using System.DirectoryServices;
using System.IO;
using System.Text;
using Evvizo.Summit.BusinessLogic.Views;
using System.Configuration;

namespace Evvizo.Summit.Generator.Code
{
    /// <summary>
    /// Crea una View de la entidad
    /// </summary>
    public class Views
    {
        /// <summary>
        /// Crea la vista sobre la entidad
        /// </summary>
        /// <param name="pathTemplate">Donde se encuentra el c?digo base para armar la entidad</param>
        /// <param name="pathDestino">Donde se guardar? la entidad</param>
        /// <param name="infoEntidad">Datos de la entidad</param>
        public static void Generar(string pathTemplate, string pathDestino, ClaseView infoEntidad)
        {
            // The template is read whole with the system default encoding. Each @@ token below is
            // replaced at every place it appears, and a token that the template lacks is simply
            // left unfilled.
            var sr = new StreamReader(pathTemplate, Encoding.Default);
            var sql = sr.ReadToEnd();

            // Only the first letter is lowered and put after the underscore, and the full name
            // still follows it, so Nombre "Cliente" gives "_cCliente". CrearPropiedad builds
            // attribute field names another way.
            var nombreVarEntity = "_" + infoEntidad.Nombre[0].ToString().ToLower() + infoEntidad.Nombre;

            var listaNameSpacesExtras = new StringCollection { infoEntidad.NamespaceEntidad };

            var variablesEntidad = "private " + infoEntidad.Nombre + "Entity " + nombreVarEntity + ";";
            // This call must come before the loop below, because it adds FK and collection
            // namespaces to listaNameSpacesExtras through the ref parameter.
            var propiedades = CrearPropiedades(nombreVarEntity, infoEntidad, ref listaNameSpacesExtras);
            var constructores = CrearConstructores(nombreVarEntity, infoEntidad);
            var mapeos = CrearMapeos(nombreVarEntity, infoEntidad);
            var syncroColeccion = CrearSincroColeccion(nombreVarEntity, infoEntidad);
            string enums = CrearEnums(infoEntidad);


            string strNameSpacesExtras = "";
            // Empty entries are skipped. Each remaining namespace becomes one using line ending in
            // CRLF.
            foreach (string s in listaNameSpacesExtras)
                if (s != "")
                    strNameSpacesExtras += ("using " + s + ";\r\n");

            sql = sql.Replace("@@NombreClase", infoEntidad.NombreView);
            sql = sql.Replace("@@ExtraNamespace", strNameSpacesExtras);
            sql = sql.Replace("@@Constructores", constructores);
            sql = sql.Replace("@@Mapeos", mapeos);
            sql = sql.Replace("@@Syncro", syncroColeccion);
            sql = sql.Replace("@@VarPrivadas", variablesEntidad);
            sql = sql.Replace("@@Propiedades", propiedades);
            sql = sql.Replace("@@Namespace", infoEntidad.NamespaceView);
            try
            {
                // Looks up the current Windows user's full name through the WinNT provider, in the
                // domain given by the "Domain" app setting. The author is written as the full name
                // followed by the lowercased login in parentheses. Any exception, such as an
                // unreachable directory or a missing fullName property, goes to the catch below,
                // which leaves the author blank so generation still completes.
                sql = sql.Replace("@@Usuario", (new DirectoryEntry("WinNT://" + ConfigurationManager.AppSettings.Get("Domain") + "/" + Environment.UserName).Properties["fullName"][0].ToString()) + "(" + Environment.UserName.ToLower() + ")");
            }
            catch
            {
                sql = sql.Replace("@@Usuario", "");
            }
            // Uses local time, with the day first and a 24-hour clock.
            sql = sql.Replace("@@Fecha", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
            sql = sql.Replace("@@Archivo", infoEntidad.NombreView);
            sql = sql.Replace("@@Cliente", infoEntidad.Proyecto.Cliente.Nombre);
            sql = sql.Replace("@@Proyecto", infoEntidad.Proyecto.Nombre);
            sql = sql.Replace("@@Enumeradores", enums);


            // The output folder is built as
            // base\Cliente\Proyecto\Cliente.Proyecto.BusinessLogic\Views\Generated. For example,
            // base "out", client "C" and project "P" give
            // out\C\P\C.P.BusinessLogic\Views\Generated.
            pathDestino += "\\" + infoEntidad.Proyecto.Cliente.Nombre + "\\" + infoEntidad.Proyecto.Nombre;
            pathDestino += "\\" + infoEntidad.Proyecto.Cliente.Nombre + "." + infoEntidad.Proyecto.Nombre + ".BusinessLogic";
            pathDestino += "\\Views\\Generated";

            // CreateDirectory creates every missing level of the path, not just the last one.
            if (!Directory.Exists(pathDestino))
                Directory.CreateDirectory(pathDestino);

            // The file is named after NombreView. A StreamWriter opened on a path overwrites any
            // existing file there.
            var sw = new StreamWriter(pathDestino + "\\" + infoEntidad.NombreView + ".cs");
            sw.Write(sql);
            sw.Close();
        }

        /// <summary>
        /// Returns the name of the first attribute in list order that is marked EsIdentity, or an
        /// empty string when no attribute is marked.
        /// </summary>
        private static string ObtenerCampoIdentidad(ClaseView infoEntidad)
        {
            string result = "";

            foreach (AtributoView atributo in infoEntidad.Atributos)
            {
                if (atributo.EsIdentity)
                {
                    result = atributo.Nombre;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// The identity of a collection's item class, found among the project's classes by its
        /// view name; the owner's own when the item class is not in the project.
        /// </summary>
        private static string ObtenerCampoIdentidadColeccion(ClaseView infoEntidad, AtributoView coleccion)
        {
            // The match is an exact, case-sensitive comparison of NombreView, and the first
            // matching class wins.
            foreach (ClaseView clase in infoEntidad.Proyecto.Clases)
                if (clase.NombreView == coleccion.NombreViewColeccion)
                    return ObtenerCampoIdentidad(clase);
            return ObtenerCampoIdentidad(infoEntidad);
        }

        /// <summary>
        /// Crea las propiedades de la entidad
        /// </summary>
        /// <param name="nombreVarEntity">Nombre de la variable de la entidad interna</param>
        /// <param name="infoEntidad">Informaci?n sobre la entidad</param>
        private static string CrearPropiedades(string nombreVarEntity, ClaseView infoEntidad, ref StringCollection colUsing)
        {
            var sql = "";

            // Attributes with a null or empty name are skipped entirely: they add no namespace and
            // no property. This also means CrearPropiedad never indexes the first character of an
            // empty name.
            foreach (AtributoView atributo in infoEntidad.Atributos)
            {
                if ((atributo.Nombre != null) && (atributo.Nombre != ""))
                {
                    if (atributo.EsFK)
                    {
                        // The FK check and the collection check are independent, so one attribute
                        // can add both namespaces. Contains keeps each namespace once, including
                        // the entity namespace that Generar seeded.
                        if ((atributo.NamespaceFK != null) && (atributo.NamespaceFK != "") && (!colUsing.Contains(atributo.NamespaceFK)))
                            colUsing.Add(atributo.NamespaceFK);
                    }
                    if ((atributo.EsColeccion.HasValue) && (atributo.EsColeccion.Value))
                    {
                        if ((atributo.NamespaceColeccion != null) && (atributo.NamespaceColeccion != "") && (!colUsing.Contains(atributo.NamespaceColeccion)))
                            colUsing.Add(atributo.NamespaceColeccion);
                    }

                    string propiedad = CrearPropiedad(nombreVarEntity, atributo);

                    // Properties are emitted in the same order as the attributes.
                    sql += propiedad;
                }
            }

            return sql;
        }

        /// <summary>
        /// Crea los constructores de la entidad
        /// </summary>
        /// <param name="nombreVarEntity">Nombre de la variable de la entidad interna</param>
        /// <param name="datosEntidad">Informaci?n sobre la entidad</param>
        private static string CrearConstructores(string nombreVarEntity, ClaseView datosEntidad)
        {
            // Emits three constructors. The parameterless one and the bool one both call
            // CrearVista; the third wraps an existing entity instead of creating one.
            var sql = new StringBuilder();
            sql.Append("\r\n");
            sql.Append("\t\tpublic " + datosEntidad.NombreView + "()\r\n");
            sql.Append("\t\t{\r\n");
            sql.Append("\t\t\tCrearVista(false);\r\n");
            sql.Append("\t\t}\r\n\r\n");
            sql.Append("\t\tpublic " + datosEntidad.NombreView + "(bool createRelatedViews)\r\n");
            sql.Append("\t\t{\r\n");
            sql.Append("\t\t\tCrearVista(createRelatedViews);\r\n");
            sql.Append("\t\t}\r\n\r\n");
            sql.Append("\t\tprivate void CrearVista(bool createRelatedViews)\r\n");
            sql.Append("\t\t{\r\n");
            // The entity must be created before the related views are assigned below, because the
            // generated FK and reference setters write into this field.
            sql.Append("\t\t\tthis." + nombreVarEntity + " = new " + datosEntidad.NombreEntidad + "();\r\n\r\n");

            // A foreign-key attribute that is also a reference entity gets two assignments, the
            // second one winning. Related views are built with (false), so only one level of them
            // is created and circular references cannot recurse.
            sql.Append("\t\t\tif (createRelatedViews)\r\n\r\n");
            sql.Append("\t\t\t{\r\n\r\n");

            foreach (AtributoView atributo in datosEntidad.Atributos)
            {
                if (atributo.EsFK)
                {
                    // This assignment goes through the property setter that CrearPropiedad
                    // generates. That setter stores the new view's entity in the wrapped entity
                    // and then caches a fresh view over it. Collection attributes get nothing
                    // here, because their getter builds the list lazily.
                    sql.Append("\t\t\t\tthis." + atributo.Nombre + " = new " + atributo.NombreViewFK + "(false);\r\n\r\n");
                }
                if ((atributo.EsEntidadReferencia.HasValue) && (atributo.EsEntidadReferencia.Value))
                {
                    sql.Append("\t\t\t\tthis." + atributo.Nombre + " = new " + atributo.NombreViewER + "(false);\r\n\r\n");
                }
            }

            sql.Append("\t\t\t}\r\n\r\n");
            sql.Append("\t\t}\r\n\r\n");

            sql.Append("\t\tpublic " + datosEntidad.NombreView + "(" + datosEntidad.NombreEntidad + " unaEntidad)\r\n");
            sql.Append("\t\t{\r\n");
            // When the argument is null, the entity field is not assigned at all.
            sql.Append("\t\t\tif (unaEntidad != null)\r\n");
            sql.Append("\t\t\t\tthis." + nombreVarEntity + " = unaEntidad;\r\n\r\n");
            sql.Append("\t\t}\r\n\r\n");

            return sql.ToString();
        }

        /// <summary>
        /// Crea el c?digo para la sincronizaci?n de las colecciones
        /// </summary>
        /// <param name="nombreVarEntity">Nombre de la variable de la entidad interna</param>
        /// <param name="datoEntidad">Informaci?n sobre la entidad</param>
        private static string CrearSincroColeccion(string nombreVarEntity, ClaseView datoEntidad)
        {
            // Holds the loops for every collection attribute. It stays empty when the entity has
            // no collections.
            var sql = new StringBuilder();

            foreach (AtributoView atributo in datoEntidad.Atributos)
            {
                if ((atributo.EsColeccion.HasValue) && (atributo.EsColeccion.Value))
                {
                    sql.Append("\t\t\t//search for deleted items\r\n");
                    // The generated loop removes each entity that has no view with the same
                    // identity. After RemoveAt, i-- makes the loop look again at the index the
                    // next item shifted into. For example, with entities [1,2,3] and views [1,3],
                    // item 2 is removed at i=1, i goes back to 0, and the next pass checks 3 at
                    // index 1.
                    sql.Append("\t\t\tfor (int i = 0; i < this." + nombreVarEntity + "." + atributo.Nombre + ".Count; i++)\r\n");
                    sql.Append("\t\t\t{\r\n");
                    sql.Append("\t\t\t\t" + atributo.TipoEntidadColeccion + "Entity anEntity = this." + nombreVarEntity + "." + atributo.Nombre + "[i];\r\n");
                    sql.Append("\t\t\t\tbool found = false;\r\n\r\n");
                    sql.Append("\t\t\t\tforeach (" + atributo.NombreViewColeccion + " aView in this." + atributo.Nombre + ")\r\n");
                    sql.Append("\t\t\t\t{\r\n");
                    // Both sides are compared by the identity name of the collection's item class.
                    string campoIdentidad = ObtenerCampoIdentidadColeccion(datoEntidad, atributo);
                    sql.Append("\t\t\t\t\tif (anEntity." + campoIdentidad + " == aView." + campoIdentidad + ")\r\n");
                    sql.Append("\t\t\t\t\t{\r\n");
                    sql.Append("\t\t\t\t\t\tfound = true;\r\n");
                    sql.Append("\t\t\t\t\t\tbreak;\r\n");
                    sql.Append("\t\t\t\t\t}\r\n");
                    sql.Append("\t\t\t\t}\r\n\r\n");
                    sql.Append("\t\t\t\tif (!found)\r\n");
                    sql.Append("\t\t\t\t{\r\n");
                    sql.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + atributo.Nombre + ".RemoveAt(i);\r\n");
                    sql.Append("\t\t\t\t\ti--;\r\n");
                    sql.Append("\t\t\t\t}\r\n");
                    sql.Append("\t\t\t}\r\n\r\n");

                    sql.Append("\t\t\t//search for added items\r\n");
                    // The second generated loop walks the view list and copies new items into the
                    // entity list.
                    sql.Append("\t\t\tfor (int i = 0; i < this." + atributo.Nombre + ".Count; i++)\r\n");
                    sql.Append("\t\t\t{\r\n");
                    sql.Append("\t\t\t\t" + atributo.NombreViewColeccion + " aView = this." + atributo.Nombre + "[i];\r\n\r\n");
                    // An identity of 0 marks an item not yet stored; items already stored that are
                    // new to this list are not added, nor is an entity already in the entity list.
                    sql.Append("\t\t\t\tif (aView." + campoIdentidad + " == 0 && !this." + nombreVarEntity + "." + atributo.Nombre + ".Contains(aView.MapToEntity()))\r\n");
                    // MapToEntity, as generated by CrearMapeos, returns the view's wrapped entity
                    // itself. So Contains and Add both see the same object.
                    sql.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + atributo.Nombre + ".Add(aView.MapToEntity());\r\n");
                    sql.Append("\t\t\t}\r\n");
                }
            }

            var sqlCompleto = new StringBuilder();

            // The SynchronizeCollections override is written only when at least one collection
            // exists. Otherwise @@Syncro is replaced with an empty string.
            if (sql.ToString() != "")
            {
                sqlCompleto.Append("public override void SynchronizeCollections()\r\n");
                sqlCompleto.Append("\t\t{\r\n");
                sqlCompleto.Append(sql.ToString());
                sqlCompleto.Append("\t\t}\r\n\r\n");
            }

            return sqlCompleto.ToString();
        }

        /// <summary>
        /// Crea los mapeos de la entidad a la clase interna
        /// </summary>
        /// <param name="nombreVarEntity">Nombre de la variable de la entidad interna</param>
        /// <param name="datoEntidad">Informaci?n sobre la entidad</param>
        private static string CrearMapeos(string nombreVarEntity, ClaseView datoEntidad)
        {
            // The generated MapToEntity returns the wrapped instance, not a copy. So changes made
            // through the view and changes made on the returned entity affect the same object.
            var sql = new StringBuilder();
            sql.Append("\r\n");
            sql.Append("\t\tpublic " + datoEntidad.NombreEntidad + " MapToEntity()\r\n");
            sql.Append("\t\t{\r\n");
            sql.Append("\t\t\treturn this." + nombreVarEntity + ";\r\n");
            sql.Append("\t\t}\r\n\r\n");

            // EsEntidadBasica must hold a value here. Basic entities get no MapToBaseEntity
            // override.
            if (!datoEntidad.EsEntidadBasica.Value)
            {
                sql.Append("\t\tpublic override Entity MapToBaseEntity()\r\n");
                sql.Append("\t\t{\r\n");
                sql.Append("\t\t\treturn MapToEntity();\r\n");
                sql.Append("\t\t}\r\n\r\n");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Crea los enums de la entidad a la clase interna
        /// </summary>
        /// <param name="datoEntidad">Informaci?n sobre la entidad</param>
        private static string CrearEnums(ClaseView datoEntidad)
        {
            // The #region line is written only before the first enum attribute, so an entity
            // without enums yields an empty string for @@Enumeradores.
            var sql = new StringBuilder();
            foreach (AtributoView atributo in datoEntidad.Atributos)
            {
                if (atributo.EsEnum)
                {
                    if (sql.Length == 0)
                    {
                        sql.Append("\n\t\t#region Enums\r\n\n");
                    }
                    // Each enum is declared with the attribute's scope and the enum's own name.
                    // The property that CrearPropiedad generates for the attribute uses this same
                    // name as its type.
                    sql.Append("\t\t" + atributo.Alcance + " enum  " + atributo.Enum.Nombre + "\r\n");
                    sql.Append("\t\t{\n");
                    foreach (ValoresEnumView valorEnum in atributo.Enum.Valores)
                    {
                        // Each value is written as "Nombre = Valor," and C# accepts the trailing
                        // comma on the last member.
                        sql.Append("\t\t\t" + valorEnum.Nombre + " = " + valorEnum.Valor + ",\r\n");
                    }
                    sql.Append("\t\t}\r\n\n");
                }
            }

            // The region is closed only if it was opened above.
            if (sql.Length != 0)
            {
                sql.Append("\t\t#endregion\n");
            }

            return sql.ToString();
        }

        /// <summary>
        /// Crea una propiedad por cada campo de la entidad en la clase para el mapeo
        /// </summary>
        /// <param name="unAtributo">Atributo de la entidad</param>
        private static string CrearPropiedad(string nombreVarEntity, AtributoView unAtributo)
        {
            var sql = new StringBuilder();

            sql.Append("\r\n");

            // Lowers the first letter and keeps the rest, so "Direccion" gives "_direccion". A
            // one-letter name "X" gives "_x", because Substring(1, 0) is empty.
            string nombreVarView = "_" + unAtributo.Nombre[0].ToString().ToLower() + unAtributo.Nombre.Substring(1, unAtributo.Nombre.Length - 1);

            // The branches choose exactly one kind, in this order: FK, then reference entity, then
            // collection, then enum, then plain column. An attribute that is both FK and reference
            // entity gets only the FK property.
            if (unAtributo.EsFK)
            {
                sql.Append("\t\tprivate " + unAtributo.NombreViewFK + " " + nombreVarView + " = null;\r\n");

                sql.Append("\t\t" + unAtributo.Alcance + " " + unAtributo.NombreViewFK + " " + unAtributo.Nombre + "\r\n");
                sql.Append("\t\t{\r\n");
                sql.Append("\t\t\tget\r\n");
                sql.Append("\t\t\t{\r\n");
                // The generated getter wraps the entity's related object lazily and then keeps
                // that view until the setter replaces it. It returns null while the entity side is
                // null.
                sql.Append("\t\t\t\tif (this." + nombreVarView + " == null)\r\n");
                sql.Append("\t\t\t\t{\r\n");
                sql.Append("\t\t\t\t\tif (this." + nombreVarEntity + "." + unAtributo.Nombre + " != null)\r\n");
                sql.Append("\t\t\t\t\t\tthis." + nombreVarView + " = new " + unAtributo.NombreViewFK + "(this." + nombreVarEntity + "." + unAtributo.Nombre + ");\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t\treturn " + nombreVarView + ";\r\n");
                sql.Append("\t\t\t}\r\n");
                sql.Append("\t\t\tset\r\n");
                sql.Append("\t\t\t{\r\n");
                sql.Append("\t\t\t\tif (value != null)\r\n");
                sql.Append("\t\t\t\t{\r\n");
                // The setter stores the given view's entity and then wraps it in a new view. So a
                // later get returns that new view, not the object that was assigned.
                sql.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = value.MapToEntity();\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarView + " = new " + unAtributo.NombreViewFK + "(this." + nombreVarEntity + "." + unAtributo.Nombre + ");\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t\telse\r\n");
                sql.Append("\t\t\t\t{\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = null;\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarView + " = null;\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t}\r\n");
            }
            else if ((unAtributo.EsEntidadReferencia.HasValue) && (unAtributo.EsEntidadReferencia.Value))
            {
                // This branch produces the same lazy getter and rewrapping setter as the FK
                // branch, but typed with NombreViewER.
                sql.Append("\t\tprivate " + unAtributo.NombreViewER + " " + nombreVarView + " = null;\r\n");

                sql.Append("\t\t" + unAtributo.Alcance + " " + unAtributo.NombreViewER + " " + unAtributo.Nombre + "\r\n");
                sql.Append("\t\t{\r\n");
                sql.Append("\t\t\tget\r\n");
                sql.Append("\t\t\t{\r\n");
                sql.Append("\t\t\t\tif (this." + nombreVarView + " == null)\r\n");
                sql.Append("\t\t\t\t{\r\n");
                sql.Append("\t\t\t\t\tif (this." + nombreVarEntity + "." + unAtributo.Nombre + " != null)\r\n");
                sql.Append("\t\t\t\t\t\tthis." + nombreVarView + " = new " + unAtributo.NombreViewER + "(this." + nombreVarEntity + "." + unAtributo.Nombre + ");\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t\treturn " + nombreVarView + ";\r\n");
                sql.Append("\t\t\t}\r\n");
                sql.Append("\t\t\tset\r\n");
                sql.Append("\t\t\t{\r\n");
                sql.Append("\t\t\t\tif (value != null)\r\n");
                sql.Append("\t\t\t\t{\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = value.MapToEntity();\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarView + " = new " + unAtributo.NombreViewER + "(this." + nombreVarEntity + "." + unAtributo.Nombre + ");\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t\telse\r\n");
                sql.Append("\t\t\t\t{\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = null;\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarView + " = null;\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t}\r\n");
            }
            else if ((unAtributo.EsColeccion.HasValue) && (unAtributo.EsColeccion.Value))
            {
                sql.Append("\r\nprivate List<" + unAtributo.NombreViewColeccion + "> " + nombreVarView + ";\r\n");

                sql.Append("\t\t" + unAtributo.Alcance + " List<" + unAtributo.NombreViewColeccion + "> " + unAtributo.Nombre + "\r\n");
                sql.Append("\t\t{\r\n");
                sql.Append("\t\t\tget\r\n");
                sql.Append("\t\t\t{\r\n");
                // The generated getter builds the view list once from the entity list and then
                // reuses it. Adding to or removing from that list changes only the views, until
                // SynchronizeCollections copies the changes into the entity list.
                sql.Append("\t\t\t\tif (" + nombreVarView + " == null)\r\n");
                sql.Append("\t\t\t\t{\r\n");
                sql.Append("\t\t\t\t\tList<" + unAtributo.TipoEntidadColeccion + "Entity> listaEntidades = this." + nombreVarEntity + "." + unAtributo.Nombre + ";\r\n\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarView + " = new List<" + unAtributo.NombreViewColeccion + ">();\r\n\r\n");
                sql.Append("\t\t\t\t\tforeach (" + unAtributo.TipoEntidadColeccion + "Entity unaEntidad in listaEntidades)\r\n\r\n");
                sql.Append("\t\t\t\t\t\tthis." + nombreVarView + ".Add(new " + unAtributo.NombreViewColeccion + "(unaEntidad));\r\n\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t\treturn " + nombreVarView + ";\r\n");
                sql.Append("\t\t\t}\r\n");
                sql.Append("\t\t\tset\r\n");
                sql.Append("\t\t\t{\r\n");
                // Assigning a whole list replaces the entity list at once with each view's entity,
                // in the same order. Assigning null clears both the view list and the entity list.
                sql.Append("\t\t\t\tthis." + nombreVarView + " = value;\r\n");
                sql.Append("\t\t\t\tif (value != null)\r\n");
                sql.Append("\t\t\t\t{\r\n");
                sql.Append("\t\t\t\t\tList<" + unAtributo.TipoEntidadColeccion + "Entity> listaEntidades = new List<" + unAtributo.TipoEntidadColeccion + "Entity>();\r\n\r\n");
                sql.Append("\t\t\t\t\tforeach (" + unAtributo.NombreViewColeccion + " unaView in value)\r\n\r\n");
                sql.Append("\t\t\t\t\t\tlistaEntidades.Add(unaView.MapToEntity());\r\n\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = listaEntidades;\r\n\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t\telse\r\n");
                sql.Append("\t\t\t\t{\r\n");
                sql.Append("\t\t\t\t\tthis." + nombreVarEntity + "." + unAtributo.Nombre + " = null;\r\n\r\n");
                sql.Append("\t\t\t\t}\r\n");
                sql.Append("\t\t\t}\r\n");
            }
            else if (unAtributo.EsEnum == true)
            {
                sql.Append("\t\t" + unAtributo.Alcance + " " + unAtributo.Enum.Nombre + " " + unAtributo.Nombre + "\r\n");
                sql.Append("\t\t{\r\n");
                // The enum value is stored in the entity as a short and cast in both directions,
                // so enum values must fit a short.
                sql.Append("\t\t\tget { return (" + unAtributo.Enum.Nombre + ")this." + nombreVarEntity + "." + unAtributo.Nombre + "; }\r\n");
                sql.Append("\t\t\tset { this." + nombreVarEntity + "." + unAtributo.Nombre + " = (short)value; }\r\n");
            }
            else
            {
                // The property type comes from FCommmon.TipoSegunTipoBD, using the column's
                // database type and whether it is nullable. The getter and setter pass values
                // straight through to the entity.
                sql.Append("\t\t" + unAtributo.Alcance + " " + FCommmon.TipoSegunTipoBD(unAtributo.TipoBD, unAtributo.EsNullable) + " " + unAtributo.Nombre + "\r\n");
                sql.Append("\t\t{\r\n");
                sql.Append("\t\t\tget { return this." + nombreVarEntity + "." + unAtributo.Nombre + "; }\r\n");
                sql.Append("\t\t\tset { this." + nombreVarEntity + "." + unAtributo.Nombre + " = value; }\r\n");
            }

            // This closes the property body for every branch. The FK, reference and collection
            // branches also emit a private backing field before their property.
            sql.Append("\t\t}\r\n");

            return sql.ToString();
        }
    }
}
