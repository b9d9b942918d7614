/*
 * Derived views get two virtual name lookups whose defaults just return non-virtual properties, so
 * a view must override the methods, not the properties, to supply its own names.
 */
using System;

namespace Evvizo.Framework.Persistencia
{
    public abstract class BasicView : Entity
    {
        public String NombreEntidadBase
        {
            get
            {
                return "";
            }
        }

        public String NombreTabla
        {
            get
            {
                return "";
            }
        }

        public virtual string GetEntidadBase()
        {
            return NombreEntidadBase;
        }

        public virtual string GetNombreTablaEntidadBase()
        {
            return NombreTabla;
        }

    }
}
