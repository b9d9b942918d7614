// The forms designer's part (a stand-in for the designer host, which is not on these machines).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Evvizo.Framework.CustomControls.Editors.Example
{
    /// <summary>
    /// The forms designer's part: a page's components, sited by name, and the editor service
    /// that drops an editor's list down (here it keeps what the list offers).
    /// </summary>
    public class Disenador : ITypeDescriptorContext, IWindowsFormsEditorService
    {
        private readonly Container _pagina = new Container();
        private List<string> _ofrecidos = new List<string>();

        public Disenador(IDictionary<string, IComponent> componentes)
        {
            foreach (KeyValuePair<string, IComponent> componente in componentes)
                _pagina.Add(componente.Value, componente.Key);
        }

        /// <summary>
        /// The names the editor lists for the page's components.
        /// </summary>
        public List<string> Ofrece(UITypeEditor editor)
        {
            _ofrecidos = new List<string>();
            editor.EditValue(this, this, null);
            return _ofrecidos;
        }

        public IContainer Container
        {
            get { return _pagina; }
        }

        public object Instance
        {
            get { return null; }
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return null; }
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public void OnComponentChanged()
        {
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
        }

        public void DropDownControl(Control control)
        {
            foreach (object item in ((ListBox)control).Items)
                _ofrecidos.Add(item.ToString());
        }

        public void CloseDropDown()
        {
        }

        public DialogResult ShowDialog(Form dialog)
        {
            return DialogResult.Cancel;
        }
    }
}
