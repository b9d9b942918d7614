using System;


namespace Evvizo.Essentials.Persistence
{
    /// <summary>
    /// Base for read-only views; both name properties always return an empty string, and the
    /// virtual getters let subclasses supply real names.
    /// </summary>
    public abstract class BasicView : Entity
    {
        public String NombreEntidadBase
        {
            get { return ""; }

        }
        public String NombreTabla
        {
            get { return ""; }
        }
        public virtual String GetEntidadBase()
        {
            return NombreEntidadBase;
        }
        public virtual String GetNombreTablaEntidadBase()
        {
            return this.NombreTabla;
        }
    }
}
