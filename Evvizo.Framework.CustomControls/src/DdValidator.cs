/*
 * Works like the base drop-down editor but lists only components whose full type name contains
 * "Validator", so the user picks one by its site name.
 */
using System;
using System.Linq;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Evvizo.Framework.CustomControls
{
    public class DdValidator :DropDownDesign
    {
        public override object EditValue(
                System.ComponentModel.ITypeDescriptorContext context,
                IServiceProvider provider, object value)
        {
            _myListBox.Click += new EventHandler(Box1_Click);
            _myListBox.Items.Clear();
            foreach (System.ComponentModel.IComponent x
               in context.Container.Components)
            {

                if (x.GetType().FullName.Contains("Validator") == true)
                    _myListBox.Items.Add(x.Site.Name);
            }
            // Leaves room for every item plus one blank row, so an empty list is still one row
            // tall.
            _myListBox.Height = _myListBox.ItemHeight * 
                                    (_myListBox.Items.Count + 1);



            _edSvc =
                (IWindowsFormsEditorService)provider.GetService(
                    typeof(IWindowsFormsEditorService));

            if (_edSvc != null)
            {
                // Display the list box
                _edSvc.DropDownControl(_myListBox);

                // After clicking the selected name is returned
                if (_myListBox.SelectedItem != null)
                    return _myListBox.SelectedItem;
            }
            // Reached when no editor service is offered or the drop-down closed without a
            // selection, so the property keeps its old value.
            return value;
        }
    }
}
