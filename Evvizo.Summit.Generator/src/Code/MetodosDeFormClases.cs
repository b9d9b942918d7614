using System;
using System.Collections.Generic;

using Evvizo.Summit.BusinessLogic.Handlers;
using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Evvizo.Framework.BusinessLogic;

namespace Evvizo.Summit.Generator.Code
{
    public class MetodosDeFormClases
    {
        public static void CopiarClase(long id , out string nombreclase)
        {
            // The same instance is reused as the copy: zeroing Id makes Persist store a new row
            // instead of overwriting the source.
            ClaseView claseBase = ClaseHandler.FindById(id);
            List<ViewFilter> filters = new List<ViewFilter>();
            filters.Add(new ViewCommonFilter("Clase", id));
            // Attributes must be read before the class Id is reset, since the filter uses the
            // original id.
            List<AtributoView> atributosClaseBase =
                AtributoHandler.FindBy(filters);

            claseBase.Id = 0;
            // No uniqueness check is made here; copying twice gives the same "Copy" name twice.
            claseBase.Nombre = "Copy" + claseBase.Nombre;
            claseBase.TablaPersistencia = "Copy" + claseBase.TablaPersistencia;
            AbstractHandler.Persist(claseBase);

            foreach (AtributoView atributo in atributosClaseBase)
            {
                atributo.Id = 0;
                atributo.Clase = claseBase;
                AbstractHandler.Persist (atributo);
            }

            nombreclase = claseBase.Nombre;
        }

        public static void CrearVistaEntitySubSet(long id, out string nombreclase)
        {
            int i = 0;
            ClaseView claseBase = ClaseHandler.FindById(id);
            // A second fetch is kept unmodified as the base side of the view relation, because
            // claseBase is turned into the new view below.
            ClaseView vistaNueva = ClaseHandler.FindById(id);
            string nombreVista = "View" + claseBase.Nombre;
            ProyectoView proyecto = ProyectoHandler.FindById(claseBase.Proyecto.Id);
            
            List<ViewFilter> filters = new List<ViewFilter>();
            filters.Add(new ViewCommonFilter("Clase", id));
            List<AtributoView> atributosClaseBase =
                AtributoHandler.FindBy(filters);

            claseBase.Id = 0;

            // Tries at most 100 suffixes: "ViewX", then "ViewX_0" up to "ViewX_99"; if all exist,
            // the last tried name is used even though it exists.
            while (i < 100)
            {
                if (ClaseExisteEnLaBase(nombreVista, proyecto))
                {
                    nombreVista = "View" + claseBase.Nombre + "_" + i.ToString (); 
                }
                else
                {
                    break;
                }
                i++;
            }
            claseBase.Nombre = nombreVista;
            claseBase.TablaPersistencia = "";
            claseBase.CrearHandler = false;
            claseBase.CrearEntity = true;
            claseBase.CrearView = true;
            claseBase.FechaEdicion = DateTime.Now ;
            claseBase.FechaGeneracion = DateTime.Now;
            claseBase.EsEntidadBasica = false;
            AbstractHandler.Persist(claseBase);

            foreach (AtributoView atributo in atributosClaseBase)
            {
                atributo.Id = 0;
                atributo.Clase = claseBase;
                AbstractHandler.Persist(atributo);
            }

            // Persisted last so the relation points at the view class after it has received its
            // new Id.
            AbstractHandler.Persist(new VistaView {ClaseBase = vistaNueva , ClaseVista = claseBase , FechaEdicion = DateTime.Now ,
            Fechageneracion = DateTime.Now , Comentarios = "Vista de la entidad:" + vistaNueva.Nombre});

            nombreclase = claseBase.Nombre;
        }

        public static void CrearVistaNamedView(string nombreVistaEnLaBase, string nombreNamedView, string proyecto, string cliente, 
            ClaseView clase)
        {
            int i = 0;
            clase.Nombre = nombreNamedView;
            ViewFilter filtroProyecto = new ViewStringFilter ("Nombre" , proyecto, true);
            List<ViewFilter> filters = new List<ViewFilter>();
            filters.Add(filtroProyecto);
            //obtiene la entidad proyecto
            ProyectoView Proyecto ;
            try
            {//obtiene el proyecto al q pertenece
                // An empty result throws on [0]; any such failure makes the whole method return
                // without changes.
                Proyecto = ProyectoHandler.FindBy(filters)[0];
            }
            catch
            {
                return;
            }

            while (i < 100)
            {
                if (ClaseExisteEnLaBase(nombreNamedView, Proyecto))
                {
                    // The fallback name is derived from nombreNamedView (already set into
                    // clase.Nombre), so suffixes read "ViewName_0", "ViewName_1".
                    nombreNamedView = "View" + clase.Nombre + "_" + i.ToString();
                }
                else
                {
                    break;
                }
                i++;
            }
            clase.Nombre = nombreNamedView;

            clase.TablaPersistencia = nombreVistaEnLaBase;
            clase.Id = 0;
            clase.FechaEdicion = DateTime.Now;
            clase.FechaGeneracion = DateTime.Now;
            clase.EsEntidadBasica = false;
            clase.NamespaceHandler = "";
            clase.CrearHandler = false;
            clase.NamespaceEntidad = cliente + "." + proyecto + ".Data.Entities";
            clase.CrearEntity = true;
            clase.NamespaceView = cliente + "." + proyecto + ".BusinessLogic.Views"; ;
            clase.CrearView = true;
            clase.Proyecto = Proyecto;

            AbstractHandler.Persist(clase);

            //Archivaer la vista en el formulario
            VistaView vista = new VistaView();
            vista.ClaseBase = new ClaseView();
            vista.Comentarios = "Named View de " + nombreVistaEnLaBase;
            vista.FechaEdicion = DateTime.Now;
            vista.Fechageneracion = DateTime.Now;
            filters = new List<ViewFilter>();
            filters.Add(new ViewCommonFilter("Nombre", nombreNamedView));
            filters.Add(new ViewCommonFilter("Proyecto", Proyecto.Id));
            // A named view is recorded with the same class on both sides, which is what
            // EsUnaNamedView checks.
            vista.ClaseBase =  ClaseHandler.FindBy(filters)[0];
            vista.ClaseVista = ClaseHandler.FindBy(filters)[0];

            AbstractHandler.Persist(vista);
        }

        /// <summary>
        /// Determina si una clase es una entitysubsetview
        /// </summary>
        /// <param name="id">id de la clase</param>
        /// <returns> bool </returns>
        public static bool EsUnaEntitySubSetView(long id)
        {
            return (EsUnaVista(id) && !EsUnaNamedView (id));
        }

        public static bool EsUnaNamedView(long id)
        {
            bool esUnaNamedView = false;
            try
            {
                // No matching relation throws on [0], which is logged and read as false; any other
                // lookup error also yields false.
                VistaView Vista = VistaHandler.FindBy(new List<ViewFilter>()
                { new ViewCommonFilter("ClaseVista", id), new ViewCommonFilter("ClaseBase", id) })[0];
                esUnaNamedView = true;
            }
            catch (Exception e)
            {
                esUnaNamedView = false;
                Logger.Write("MetodosFormClases-EsUnaNamedView: " + e.Message);
            }
            return esUnaNamedView;
        }

        public static bool EsUnaVista(long id)
        {
            bool esUnaVista;
            ClaseView clase = ClaseHandler.FindById(id);
            try
            {
                // A class counts as a view when any relation names it as ClaseVista.
                VistaView vista = VistaHandler.FindBy(new List<ViewFilter>()
                { new ViewCommonFilter("ClaseVista", clase.Id) })[0];
                esUnaVista = true;
            }
            catch (Exception e)
            {
                esUnaVista = false;
                Logger.Write("MetodosDeFormClases-EsUnaVista: " + e.Message);
            }
            return esUnaVista;
        }

        /// <summary>
        /// Retorna la tabla de la entidad base de la vista
        /// </summary>
        public static string TablaDeLaVista(long Id)
        {
            string tabla = "";
            List<ViewFilter> filtrosVista = new List<ViewFilter>();
            filtrosVista.Add(new ViewCommonFilter("ClaseVista", Id));
            try
            {
                VistaView vista = VistaHandler.FindBy(filtrosVista)[0];
                ClaseView claseVista;
                claseVista = ClaseHandler.FindById(vista.ClaseBase.Id);
                tabla = claseVista.TablaPersistencia.Trim();
            }
            catch (Exception e)
            {
                tabla = "";
                // Failures here go to the console, not to the logging block used by the other
                // lookups.
                Console.WriteLine(e.Message);
            }
            return tabla;
        }

        public static string NombreEntidadBaseDeVista(long Id)
        {
            string claseBase = "";
            List<ViewFilter> filtrosVista = new List<ViewFilter>();
            filtrosVista.Add(new ViewCommonFilter("ClaseVista", Id));
            try
            {
                VistaView vista = VistaHandler.FindBy(filtrosVista)[0];
                ClaseView claseVista;
                claseVista = ClaseHandler.FindById(vista.ClaseBase.Id);
                claseBase = claseVista.NombreEntidad;
            }
            catch (Exception e)
            {
                claseBase = "";
                Console.WriteLine(e.Message);
            }
            return claseBase;
        }

        public static bool ClaseExisteEnLaBase(string nombreClase, ProyectoView Proyecto)
        {
            List<ViewFilter> filters = new List<ViewFilter>();
            filters.Add(new ViewCommonFilter("Proyecto", Proyecto.Id));
            filters.Add(new ViewCommonFilter("Nombre", nombreClase));
            try { 
            ClaseView clase = ClaseHandler.FindBy(filters)[0];
            // FindBy with no match throws on [0] and lands in the catch, so "not found" and lookup
            // errors both return false.
            if (clase == null) return false;
            else return true;
            }
            catch (Exception e)
            {
                Logger.Write("MetodosDeFormClases-ClaseExisteEnLaBase: " + e.Message);
                return false;
            }
        }

        public static bool ClaseExisteEnLaBase(string nombreClase, string Proyecto)
        {
            // Throws if no project has that name; the exception is not caught here.
            ProyectoView proyectoV = ProyectoHandler.FindBy(new List<ViewFilter>() { new ViewCommonFilter("Nombre", Proyecto) })[0];
            return ClaseExisteEnLaBase(nombreClase, proyectoV);
        }
    }
}
