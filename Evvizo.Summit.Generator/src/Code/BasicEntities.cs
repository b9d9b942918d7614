using Evvizo.Summit.BusinessLogic.Views;
using Evvizo.Framework;

namespace Evvizo.Summit.Generator.Code
{
    /// <summary>
    /// Generator for entities with no persistence table. It emits no static finders and an empty
    /// table name, and only the entity name is kept.
    /// </summary>
    public class BasicEntities : AbstractEntities
    {
        public override string CrearMetodosEstaticos(ClaseView infoEntidad)
        {
            // An empty string means nothing is added to the generated class body.
            return "";
        }

        public override string NombreTabla(ClaseView infoEntidad)
        {
            // An empty table name marks the entity as having no backing table.
            return "";
        }

        public override string NombreEntidadBase(ClaseView infoEntidad)
        {
            return infoEntidad.NombreEntidad;
        }
        public override string DatosDeClaseBase(ClaseView infoEntidad)
        {
            return base.DatosDeClaseBase(infoEntidad);
        }

        public override bool EsUnaEntitySubSetView()
        {
            return base.EsUnaEntitySubSetView();
        }

        public override bool EsUnaNamedView()
        {
            return base.EsUnaNamedView();
        }
    }
}
