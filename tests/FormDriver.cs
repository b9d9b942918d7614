using System;
using System.Reflection;
using System.Windows.Forms;
using Evvizo.Summit.Common.Controles.Menu;

namespace Evvizo.Tests
{
    /// <summary>
    /// Drives the Summit forms as a user does: fields are filled, ribbon buttons clicked, and
    /// each message box that comes up is answered with the given button.
    /// </summary>
    internal static class FormDriver
    {
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Click(Form form, MenuEnums.Paneles panel, MenuEnums.BotonesForm boton, string answer = "OK")
        {
            RibbonMenuExt menu = Field<RibbonMenuExt>(form, "rmeMenu");
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in new System.Collections.ArrayList(Application.OpenForms))
                    if (box.GetType().Name == "MessageBoxForm")
                        foreach (Control control in box.Controls)
                            if (control is Button && control.Text == answer)
                            {
                                ((Button)control).PerformClick();
                                return;
                            }
            };
            timer.Start();
            try
            {
                foreach (RibbonTab tab in menu.Tabs)
                    foreach (RibbonPanel p in tab.Panels)
                        foreach (RibbonButton b in p.Items)
                            if ((MenuEnums.Paneles)p.Tag == panel && (MenuEnums.BotonesForm)b.Tag == boton)
                            {
                                b.PerformClick();
                                return;
                            }
                throw new ArgumentException("No button " + boton + " in panel " + panel);
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
