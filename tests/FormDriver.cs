using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Evvizo.Summit.Common.Controles.Menu;

namespace Evvizo.Tests
{
    /// <summary>
    /// Drives the forms as a user does: fields are filled, ribbon or plain buttons clicked, and
    /// each message box that comes up is answered with the given button.
    /// </summary>
    internal static class FormDriver
    {
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Clicks the ribbon button; true when a message box came up and was answered.</summary>
        public static bool Click(Form form, MenuEnums.Paneles panel, MenuEnums.BotonesForm boton, string answer = "OK")
        {
            RibbonMenuExt menu = Field<RibbonMenuExt>(form, "rmeMenu");
            foreach (RibbonTab tab in menu.Tabs)
                foreach (RibbonPanel p in tab.Panels)
                    foreach (RibbonButton b in p.Items)
                        if ((MenuEnums.Paneles)p.Tag == panel && (MenuEnums.BotonesForm)b.Tag == boton)
                            return Answering(answer, b.PerformClick);
            throw new ArgumentException("No button " + boton + " in panel " + panel);
        }

        /// <summary>Clicks the form's button; true when a message box came up and was answered.</summary>
        public static bool Press(Form form, string button, string answer = "OK")
        {
            return Answering(answer, Field<Button>(form, button).PerformClick);
        }

        /// <summary>
        /// Runs the action, answering each message box it brings up with the first of the
        /// answers ("Cancel|OK") the box offers; true when one came up.
        /// </summary>
        public static bool Answering(string answer, Action action)
        {
            bool answered = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in new System.Collections.ArrayList(Application.OpenForms))
                    if (box.GetType().Name == "MessageBoxForm")
                        foreach (string choice in answer.Split('|'))
                            foreach (Control control in box.Controls)
                                if (control is Button && control.Text == choice)
                                {
                                    answered = true;
                                    ((Button)control).PerformClick();
                                    return;
                                }
            };
            timer.Start();
            try
            {
                action();
                return answered;
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>Once a form of type T shows (a modal dialog), a timer hands it to the action.</summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is T && form.Visible)
                    {
                        timer.Dispose();
                        action((T)form);
                        return;
                    }
            };
            timer.Start();
        }

        /// <summary>Calls the control's protected On... method, as a user's click on it does.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null)
                .Invoke(control, new object[] { args });
        }

        /// <summary>The texts of one column of the form's grid, row by row.</summary>
        public static List<string> Column(Form form, string grid, int column)
        {
            List<string> texts = new List<string>();
            foreach (DataGridViewRow row in Field<DataGridView>(form, grid).Rows)
                texts.Add((string)row.Cells[column].Value);
            return texts;
        }

        /// <summary>The first open form of type T.</summary>
        public static T Open<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
                if (form is T)
                    return (T)form;
            return null;
        }
    }
}
