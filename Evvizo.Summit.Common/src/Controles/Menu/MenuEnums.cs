namespace Evvizo.Summit.Common.Controles.Menu
{
    using Evvizo.Summit.Common.Extensiones;

    public class MenuEnums
    {
        public enum Tabs
        {
            /// <summary>
            /// Tab captions use the member name, so these texts are not what is displayed on tabs.
            /// </summary>
            [StringValue("Generador")]Generador,
            [StringValue("Acciones")]Acciones,
            [StringValue("Grilla")]Grilla,
            [StringValue("Form")]Form,
            [StringValue("Entidades")]Entidades,
            [StringValue("Configuracion")]Configuracion,
            [StringValue("Listar")]Listar,
            [StringValue("Gestion")]Gestion,
            [StringValue("Busqueda")]Busqueda,
            [StringValue("Acciones Clases")]AccionesClases,
            [StringValue("Inicio")]Inicio,
            [StringValue("Entidad")]TabEntidad,
            [StringValue("Generar Script")]GenerarScript,
            [StringValue("Generar Script Extra")]GenerarScriptExtra,
            [StringValue("Inicio")]Tab_Inicio
        }

        public enum Paneles
        {
            /// <summary>
            /// Panel captions show these texts; a changed text changes only the display, because
            /// clicks are reported by enum value.
            /// </summary>
            [StringValue("Generador de código")]Generador,
            [StringValue("Nuevo")]Nuevo,
            [StringValue("Busqueda")]Busqueda,
            [StringValue("Grilla")]Grilla,
            [StringValue("Fila")]Fila,
            [StringValue("Cliente")]Cliente,
            [StringValue("Proyecto")]Proyecto,
            /// <summary>
            /// The displayed text differs from the member name, so a lookup by text must use "Dll
            /// Data".
            /// </summary>
            [StringValue("Dll Data")]Data,
            [StringValue("Script")]Script,
            [StringValue("Preferencias")]Preferencias,
            [StringValue("Listar")]Listar,
            [StringValue("Proceso")]Proceso,
            [StringValue("Clases")]AccionesClases,
            [StringValue("Generación")]CrudAdicionales,
            [StringValue("Selección")]BotonesAuxiliares,
            [StringValue("Acciones")]Acciones,
            [StringValue("Otros")]PanelOtros,
            [StringValue("Assembly")]GenerarScript,
            [StringValue("Recursos")]ScriptRecursos,
            [StringValue("Script")]GenerarScriptPanel,
            [StringValue("Carpeta destino")]CarpetaResultadoScript
        }

        public enum BotonesForm
        {
            #region Generador
            /// <summary>
            /// Member names hold accented letters and underscores; AgregarTab would show
            /// underscores as spaces, but buttons show these texts instead.
            /// </summary>
            [StringValue("SQL")]Código_SQL,
            [StringValue(".NET")]Código_NET,
            #endregion

            #region Acciones
            /// <summary>
            /// The same text appears in Paneles, but lookups are made per enum type, so they do not
            /// clash.
            /// </summary>
            [StringValue("Nuevo")]Nuevo,
            [StringValue("Borrar")]Borrar,
            [StringValue("Modificar")]Modificar,
            [StringValue("Buscar")]Buscar,
            [StringValue("Limpiar")]Limpiar,
            [StringValue("Ver")]Ver,
            [StringValue("Ayuda")]Ayuda,
            [StringValue("Exportar")]Exportar,
            [StringValue("Guardar")]Guardar,
            [StringValue("Cancelar")]Cancelar,
            #endregion

            #region Grilla & Form
            [StringValue("Clase")]Clase,
            [StringValue("Vista")]Vista,
            [StringValue("Seleccionar")]Seleccionar,
            [StringValue("Copiar")]Copiar,
            #endregion

            #region Entidades
            [StringValue("Validar")]Validar,
            [StringValue("Invertir")]Invertir,
            [StringValue("Solucion")]Solucion,
            [StringValue("Clases")]Clases,
            #endregion

            #region Configuracion
            [StringValue("Cargar")]Cargar,
            [StringValue("Configurar")]Configurar,
            #endregion

            #region Listado y clases
            [StringValue("Editar")]Editar,
            [StringValue("Copiar")]CopiarClase,
            [StringValue("Editar")]EditarClase,
            [StringValue("Eliminar")]EliminarClase,
            [StringValue("Generar Clases")]GenerarClases,
            [StringValue("Invertir Selección")]InvertirSeleccion,
            [StringValue("Generar Solución")]GenerarSolucion,
            #endregion

            #region Dialogos y script
            [StringValue("Aceptar")]btnOK,
            [StringValue("Cancelar")]btnCancelar,
            [StringValue("Eliminar Tags")]btnEliminarXTAG,
            [StringValue("Invertir Selección")]InvertirSeleccionAssembly,
            [StringValue("Buscar")]BuscarArchivo,
            [StringValue("Generar")]Generar
            #endregion
        }

        public enum BotonesOrb
        {
            /// <summary>
            /// Main-menu items are reported through BotonClickOrb, apart from the tab buttons.
            /// </summary>
            [StringValue("Acerca de Evvizo")]AcercaDe,
            [StringValue("Salir")]Salir
        }
    }
}
