/*
 * Lists the site names of design-time components whose full type name contains one of the listed
 * control kinds. It shows them in a drop-down and returns the clicked name as the new property
 * value. It shares the base editor's list box, editor service field and click handler, which
 * closes the drop-down.
 */
using System;
using System.Linq;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Evvizo.Framework.CustomControls
{
    public class DdControlsToValidate :DropDownDesign
    {

        public override object EditValue(
                System.ComponentModel.ITypeDescriptorContext context,
                IServiceProvider provider, object value)
        {
            _myListBox.Click += new EventHandler(Box1_Click);
            _myListBox.Items.Clear();
            string controlType;
            // Matching is by substring of the full type name, so any type whose name contains one
            // of these words is listed.
            string[] controletypes = { "TextBox", "RadioButton",
                                "CheckBox","DropDownList", "HiddenField" };
            foreach (System.ComponentModel.IComponent x
                in context.Container.Components)
            {
                controlType = x.GetType().FullName;
                
                // Pick only the objects of type specified in array
                foreach(string s in controletypes)
                    if (controlType.Contains(s) == true)
                    {
                        _myListBox.Items.Add(x.Site.Name);
                    }
                   
                    
            }

            // Leaves one spare row: with 3 items of height 13 the box is 52 pixels, and with none
            // it is still one row tall.
            _myListBox.Height = _myListBox.ItemHeight * (_myListBox.Items.Count + 1);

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
            return value;
        }
    }
}
