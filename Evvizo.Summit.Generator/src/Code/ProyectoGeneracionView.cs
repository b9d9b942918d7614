/*
 * Holds a project's name, path and Guid text as three settable string properties, each reading and
 * writing its own private field with no checks.
 */
using System;

namespace Evvizo.Summit.Generator.Code
{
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
        /// <summary>
        /// The Guid is kept as a plain string, so any text or null is stored without being parsed.
        /// </summary>
        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
    }
}
