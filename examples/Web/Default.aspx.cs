using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Evvizo.Framework.CustomControls.Example
{
    /// <summary>
    /// Two RollOverButtons: Guardar has a server Click handler, which counts the posts it gets;
    /// Ver has none.
    /// </summary>
    public class Default : Page
    {
        protected RollOverButton btnGuardar;
        protected Label lblClicks;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            btnGuardar.Click += btnGuardar_Click;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            Application.Lock();
            Application["clicks"] = (int)(Application["clicks"] ?? 0) + 1;
            Application.UnLock();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            lblClicks.Text = "Clicks en Guardar: " + (Application["clicks"] ?? 0);
        }
    }
}
