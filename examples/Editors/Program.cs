using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace Evvizo.Framework.CustomControls.Editors.Example
{
    /// <summary>
    /// Prints what each of 005's editors offers for a page with a few controls.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // The keys are the names the components are sited under, so they are the names the
            // editors can print.
            Disenador disenador = new Disenador(new Dictionary<string, IComponent>
            {
                { "txtNombre", new TextBox() }, { "ddlProvincia", new DropDownList() }, { "chkActivo", new CheckBox() },
                { "lblTitulo", new Label() }, { "rfvNombre", new RequiredFieldValidator() }, { "btnGuardar", new RollOverButton() }
            });
            // Each call starts a fresh list, so every line shows one editor's offer alone.
            Console.WriteLine("DropDownDesign: " + string.Join(", ", disenador.Ofrece(new DropDownDesign())));
            Console.WriteLine("DdControlsToValidate: " + string.Join(", ", disenador.Ofrece(new DdControlsToValidate())));
            Console.WriteLine("DdValidator: " + string.Join(", ", disenador.Ofrece(new DdValidator())));
        }
    }
}
