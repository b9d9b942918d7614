using System;
using System.Linq;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Evvizo.Framework.CustomControls
{
    /// <summary>
    /// Drop-down property editor that lists the site names of page components. Subclasses change
    /// only which components are listed.
    /// </summary>
    public class DropDownDesign : UITypeEditor
    {
        protected IWindowsFormsEditorService _edSvc;
        /// Create the dropdown style editor  
        public override UITypeEditorEditStyle GetEditStyle(
                    System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    /// This method will activate when user clicks att drop down icon
    /// Will display a list box holding all controls on aspx page
    public override object EditValue(
                System.ComponentModel.ITypeDescriptorContext context,
                IServiceProvider provider, object value)
        {
            _myListBox.Click+=new EventHandler(Box1_Click);
            // One list box field is reused on every edit, so names from the previous call must be
            // cleared first.
            _myListBox.Items.Clear();
            foreach (System.ComponentModel.IComponent x 
                in context.Container.Components)
            {

                // Matches on the direct base type's full name only, by substring.
                if (x.GetType().BaseType.FullName.Contains("WebControls") == true)
                _myListBox.Items.Add(x.Site.Name);
            }
            // Leaves one spare row: three items at 13 px give 52 px.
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

        protected void Box1_Click(object sender, EventArgs e)
        {
            // Closing the drop-down lets the DropDownControl call in EditValue return.
            _edSvc.CloseDropDown();
        }
            // the ListBox goes here
        protected ListBox _myListBox = new ListBox();

    }
}
