namespace Evvizo.Summit.Common.Controles.Menu
{
    using System.Drawing;
    using System.Windows.Forms;
    using Evvizo.Summit.Common.Extensiones;

    /// <summary>
    /// Ribbon that builds its tabs, panels and buttons from the menu enums and stores each enum
    /// value in the element's Tag, so click handlers can report enum values instead of controls.
    /// </summary>
    public class RibbonMenuExt : Ribbon
    {
        /// <summary>
        /// Raised with the main-menu item that was clicked.
        /// </summary>
        public delegate void BotonOrbClickHandler(MenuEnums.BotonesOrb boton);

        /// <summary>
        /// Raised with the button and the panel and tab that contain it, all read back from their
        /// Tags.
        /// </summary>
        public delegate void BotonClickHandler(MenuEnums.BotonesForm boton, MenuEnums.Paneles panel, MenuEnums.Tabs tab);

        public event BotonOrbClickHandler BotonClickOrb;

        public event BotonClickHandler BotonClickTab;

        #region AGREGADORES

        #region Agregado de Tab

        /// <summary>
        /// Genera un nuevo tab y lo agrega al sistema
        /// </summary>
        /// <param name="tabEnum">Tipo del tab</param>
        public RibbonTab AgregarTab(MenuEnums.Tabs tabEnum)
        {
            RibbonTab tab = new RibbonTab();
            // Tab text comes from the member name with underscores shown as spaces, not from its
            // StringValue.
            tab.Text = tabEnum.ToString().Replace("_", " ");
            tab.Tag = tabEnum;
            base.Tabs.Add(tab);

            return tab;
        }

        #endregion
        #region Agregado de Paneles

        public RibbonPanel AgregarPanel(RibbonTab tab, MenuEnums.Paneles panelEnum)
        {
            RibbonPanel panel = new RibbonPanel();
            // The click handler casts this Tag back to Paneles, so every panel that holds buttons
            // must be created here.
            panel.Tag = panelEnum;
            panel.Text = panelEnum.GetStringValue();
            panel.ButtonMoreVisible = false;

            tab.Panels.Add(panel);
            return panel;
        }

        #endregion
        #region Agregado de Botones

        /// <summary>
        /// Large button: it uses Image and is capped at Medium size, unlike the small variant,
        /// which uses SmallImage and Compact.
        /// </summary>
        public RibbonButton AgregarBotonPanelGrande(RibbonPanel panel, Image imagen, RibbonArrowDirection dirFlecha, RibbonButtonStyle estilo, MenuEnums.BotonesForm tipo)
        {
            RibbonButton boton = new RibbonButton();
            boton.DropDownArrowDirection = dirFlecha;
            boton.DropDownArrowSize = new System.Drawing.Size(5, 3);
            boton.Image = imagen;
            boton.Style = estilo;
            // Text comes from the StringValue attribute; a member without one gets a null text.
            boton.Text = tipo.GetStringValue();
            // Read back by Boton_Click_Tab; the tab and panel Tags must also be set for the click
            // to be reported.
            boton.Tag = tipo;
            boton.MaxSizeMode = RibbonElementSizeMode.Medium;
            // Clicks go to a shared handler that raises BotonClickTab.
            boton.Click += new System.EventHandler(this.Boton_Click_Tab);
            panel.Items.Add(boton);
            return boton;
        }

        /// <summary>
        /// Agrega los botones al panel
        /// </summary>
        /// <param name="panel">Panel</param>
        /// <param name="imagen">Icono boton</param>
        /// <param name="dirFlecha">Direccion flecha</param>
        /// <param name="estilo">Estilo de boton</param>
        /// <param name="tipo">Tipo boton</param>
        public RibbonButton AgregarBotonPanelPequeño(RibbonPanel panel, Image imagen, RibbonArrowDirection dirFlecha, RibbonButtonStyle estilo, MenuEnums.BotonesForm tipo)
        {
            RibbonButton boton = new RibbonButton();
            boton.DropDownArrowDirection = dirFlecha;
            boton.DropDownArrowSize = new System.Drawing.Size(5, 3);
            boton.SmallImage = imagen;
            boton.Style = estilo;
            boton.Text = tipo.GetStringValue();
            boton.Tag = tipo;
            boton.MaxSizeMode = RibbonElementSizeMode.Compact;
            boton.Click += new System.EventHandler(this.Boton_Click_Tab);
            panel.Items.Add(boton);
            return boton;
        }
        #endregion
        #region Agregado Quick Acces Bar

        public void AgregarItemQuickAccess()
        {
        }

        #endregion
        #region Agregado Orb Menu

        /// <summary>
        /// Agrega un item al menu orb
        /// </summary>
        /// <param name="tipo">Tipo del Item</param>
        public void AgregarItemOrb(MenuEnums.BotonesOrb tipo, Image imagen, RibbonButtonStyle estilo)
        {
            RibbonOrbMenuItem item = new RibbonOrbMenuItem();
            item.Style = estilo;
            item.Image = imagen;
            item.Text = tipo.GetStringValue();
            // Read back as BotonesOrb when the item is clicked.
            item.Tag = tipo;
            item.Click += new System.EventHandler(this.Boton_Click_Orb);
            base.OrbDropDown.MenuItems.Add(item);
        }

        #endregion
        #endregion

        #region MANEJADORES

        /// <summary>
        /// Carga la imagen del orb del menu.
        /// </summary>
        public void CargarMenu(Icon imageOrb)
        {
            // The icon is converted to a bitmap because OrbImage takes an Image.
            this.OrbImage = imageOrb.ToBitmap();
        }

        public void CargarMenu(Image imageOrb)
        {
            this.OrbImage = imageOrb;
        }

        #endregion

        #region MANEJADORES

        /// <summary>
        /// Manejador del boton del orb menu
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">EventArgs</param>
        private void Boton_Click_Orb(object sender, System.EventArgs e)
        {
            if (BotonClickOrb != null)
            {
                // Casts the sender to RibbonButton and its Tag to BotonesOrb, so it only works for
                // items added by AgregarItemOrb.
                BotonClickOrb((MenuEnums.BotonesOrb)((RibbonButton)sender).Tag);
            }
        }

        /// <summary>
        /// Manejador del boton del tab.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">EventArgs</param>
        private void Boton_Click_Tab(object sender, System.EventArgs e)
        {
            if (BotonClickTab != null)
            {
                // OwnerPanel and OwnerTab must be set and tagged with Paneles and Tabs values; a
                // button not added through AgregarPanel and AgregarTab fails this cast.
                BotonClickTab((MenuEnums.BotonesForm)((RibbonButton)sender).Tag, (MenuEnums.Paneles)((RibbonButton)sender).OwnerPanel.Tag, (MenuEnums.Tabs)((RibbonButton)sender).OwnerTab.Tag);
            }
        }

        #endregion
    }
}
