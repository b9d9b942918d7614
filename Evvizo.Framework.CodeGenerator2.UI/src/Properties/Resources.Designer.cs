// The images of CodeGenerator2's forms, read from Resources.resx (blank placeholders).
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Evvizo.Framework.CodeGenerator2.UI.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Evvizo.Framework.CodeGenerator2.UI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap agregar_signo
        {
            get { return (Bitmap)ResourceManager.GetObject("agregar_signo", resourceCulture); }
        }

        internal static Bitmap calendar
        {
            get { return (Bitmap)ResourceManager.GetObject("calendar", resourceCulture); }
        }

        internal static Bitmap grid_Edit
        {
            get { return (Bitmap)ResourceManager.GetObject("grid_Edit", resourceCulture); }
        }

        internal static Bitmap grid_Delete
        {
            get { return (Bitmap)ResourceManager.GetObject("grid_Delete", resourceCulture); }
        }

        internal static Bitmap Copy
        {
            get { return (Bitmap)ResourceManager.GetObject("Copy", resourceCulture); }
        }
    }
}
