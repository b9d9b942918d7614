using System.Windows.Forms;
using Evvizo.Summit.Common.Controles.Menu;
namespace Evvizo.Summit.Common
{

    partial class FormAgregarProyecto : Form
    {

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAgregarProyecto));
            this.lblProyecto = new System.Windows.Forms.Label();
            this.txtProyecto = new System.Windows.Forms.TextBox();
            this.lblBuscar = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.fbdSaveClasse = new System.Windows.Forms.FolderBrowserDialog();
            this.rmeMenu = new Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt();
            this.SuspendLayout();
            // 
            // lblProyecto
            // 
            this.lblProyecto.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblProyecto.AutoSize = true;
            this.lblProyecto.Location = new System.Drawing.Point(29, 162);
            this.lblProyecto.Name = "lblProyecto";
            this.lblProyecto.Size = new System.Drawing.Size(62, 13);
            this.lblProyecto.TabIndex = 3;
            this.lblProyecto.Text = "Proyecto:";
            // 
            // txtProyecto
            // 
            this.txtProyecto.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtProyecto.Location = new System.Drawing.Point(97, 159);
            this.txtProyecto.Name = "txtProyecto";
            this.txtProyecto.Size = new System.Drawing.Size(285, 21);
            this.txtProyecto.TabIndex = 4;
            // 
            // lblBuscar
            // 
            this.lblBuscar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblBuscar.AutoSize = true;
            this.lblBuscar.Location = new System.Drawing.Point(14, 197);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Size = new System.Drawing.Size(77, 13);
            this.lblBuscar.TabIndex = 5;
            this.lblBuscar.Text = "Guardar en:";
            // 
            // txtPath
            // 
            this.txtPath.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtPath.Location = new System.Drawing.Point(97, 194);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(285, 21);
            this.txtPath.TabIndex = 6;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBuscar.BackColor = System.Drawing.SystemColors.Control;
            this.btnBuscar.Image = global::Evvizo.Summit.Common.Properties.Resources.iBuscarCarpeta_x24;
            this.btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar.Location = new System.Drawing.Point(388, 189);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(92, 32);
            this.btnBuscar.TabIndex = 7;
            this.btnBuscar.Text = "Examinar";
            this.btnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // rmeMenu
            // 
            this.rmeMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rmeMenu.Location = new System.Drawing.Point(0, 0);
            this.rmeMenu.Minimized = false;
            this.rmeMenu.Name = "rmeMenu";
            // 
            // 
            // 
            this.rmeMenu.OrbDropDown.BorderRoundness = 8;
            this.rmeMenu.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.rmeMenu.OrbDropDown.Name = "";
            this.rmeMenu.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.rmeMenu.OrbDropDown.TabIndex = 0;
            this.rmeMenu.OrbImage = null;
            // 
            // 
            // 
            this.rmeMenu.QuickAcessToolbar.AltKey = null;
            this.rmeMenu.QuickAcessToolbar.Image = null;
            this.rmeMenu.QuickAcessToolbar.Tag = null;
            this.rmeMenu.QuickAcessToolbar.Text = null;
            this.rmeMenu.QuickAcessToolbar.ToolTip = null;
            this.rmeMenu.QuickAcessToolbar.ToolTipImage = null;
            this.rmeMenu.QuickAcessToolbar.ToolTipTitle = null;
            this.rmeMenu.Size = new System.Drawing.Size(492, 138);
            this.rmeMenu.TabIndex = 8;
            this.rmeMenu.TabSpacing = 6;
            this.rmeMenu.Text = "ribbonMenuExt1";
            // 
            // FormAgregarProyecto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(492, 233);
            this.Controls.Add(this.rmeMenu);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblBuscar);
            this.Controls.Add(this.txtProyecto);
            this.Controls.Add(this.lblProyecto);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAgregarProyecto";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proyectos";
            this.Load += new System.EventHandler(this.FormAgregarProyecto_Load);
            this.ResumeLayout(false);
           this.PerformLayout();
        }

       #endregion

       #region Declaraciones de propiedades
       private System.ComponentModel.IContainer components = null;
       private Label lblProyecto;
        private TextBox txtProyecto;
        private Label lblBuscar;
        private TextBox txtPath;
        private Button btnBuscar;
        private FolderBrowserDialog fbdSaveClasse;
        private RibbonMenuExt rmeMenu;
        #endregion
    }
}
