/*
 * Holds a project name, path and guid as plain strings; unlike ProyectoEntity, its setters store
 * values without setting IsModified.
 */
using System;
using Evvizo.Framework.EntityDefinitions.Entitys;
using Evvizo.Framework.Persistencia.Attribute;

namespace Evvizo.Framework.EntityDefinitions.Views
{
    /// <summary>
    /// Does not derive from Entity and carries no Table or Column attributes.
    /// </summary>
    public class ProyectoGeneracionView
    {
        private string _nombreProyecto;
        private string _path;
        private string _guid;

        public string NombreProyecto
        {
            get { return _nombreProyecto; }
            set { _nombreProyecto = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
    }
}
