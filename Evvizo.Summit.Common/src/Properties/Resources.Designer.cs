// The images of Evvizo.Summit.Common's forms, read from Resources.resx (blank placeholders).
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Evvizo.Summit.Common.Properties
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
                    resourceMan = new ResourceManager("Evvizo.Summit.Common.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap iBuscar_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iBuscar_x24", resourceCulture); }
        }

        internal static Bitmap iLimpiar_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iLimpiar_x24", resourceCulture); }
        }

        internal static Bitmap iVer_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iVer_x24", resourceCulture); }
        }

        internal static Bitmap iEdit_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iEdit_x24", resourceCulture); }
        }

        internal static Bitmap iBorrar_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iBorrar_x24", resourceCulture); }
        }

        internal static Bitmap iNuevo_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iNuevo_x24", resourceCulture); }
        }

        internal static Bitmap iClase_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iClase_x24", resourceCulture); }
        }

        internal static Bitmap iInvertir_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iInvertir_x24", resourceCulture); }
        }

        internal static Bitmap iValidar_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iValidar_x24", resourceCulture); }
        }

        internal static Bitmap iSolucion_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iSolucion_x24", resourceCulture); }
        }

        internal static Bitmap iGuardar_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iGuardar_x24", resourceCulture); }
        }

        internal static Bitmap iCancel_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iCancel_x24", resourceCulture); }
        }

        internal static Bitmap logomini
        {
            get { return (Bitmap)ResourceManager.GetObject("logomini", resourceCulture); }
        }

        internal static Bitmap iBuscarCarpeta_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iBuscarCarpeta_x24", resourceCulture); }
        }

        internal static Bitmap iCargar_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iCargar_x24", resourceCulture); }
        }

        internal static Bitmap iGenerarSQL_x24
        {
            get { return (Bitmap)ResourceManager.GetObject("iGenerarSQL_x24", resourceCulture); }
        }

        internal static Bitmap invertir_24
        {
            get { return (Bitmap)ResourceManager.GetObject("invertir_24", resourceCulture); }
        }
    }
}
