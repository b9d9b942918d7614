using System.Drawing;
using System.Windows.Forms;
using Evvizo.Summit.Common.Controles.Menu;

namespace Evvizo.Summit.Common
{
    partial class FormEdicionClaseEx
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rmeMenu = new Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt();
            this.gbClase = new System.Windows.Forms.GroupBox();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.txtTabla = new System.Windows.Forms.TextBox();
            this.txtNamespaceEntidad = new System.Windows.Forms.TextBox();
            this.txtNamespaceView = new System.Windows.Forms.TextBox();
            this.txtNamespaceHandler = new System.Windows.Forms.TextBox();
            this.chkEsEntidadBasica = new System.Windows.Forms.CheckBox();
            this.chkEsCacheable = new System.Windows.Forms.CheckBox();
            this.chkCrearEntity = new System.Windows.Forms.CheckBox();
            this.chkCrearView = new System.Windows.Forms.CheckBox();
            this.chkCrearHandler = new System.Windows.Forms.CheckBox();
            this.dgAtributos = new System.Windows.Forms.DataGridView();
            this.ColPosicion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTipoBD = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColLongitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEscala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEsNullable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColAlcance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEsIdentity = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColEsClaveLogica = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColRelacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColExtra = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgAtributos)).BeginInit();
            this.gbClase.SuspendLayout();
            this.SuspendLayout();
            // 
            // rmeMenu
            // 
            this.rmeMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rmeMenu.Name = "rmeMenu";
            this.rmeMenu.Size = new System.Drawing.Size(963, 138);
            this.rmeMenu.TabIndex = 0;
            // 
            // gbClase
            // 
            this.gbClase.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbClase.Height = 120;
            this.gbClase.Name = "gbClase";
            this.gbClase.Text = "Clase";
            AgregarCampo("Nombre:", this.txtNombre, 12, 20, 100);
            AgregarCampo("Tabla:", this.txtTabla, 12, 47, 100);
            AgregarCampo("Namespace Entity:", this.txtNamespaceEntidad, 330, 20, 100);
            AgregarCampo("Namespace View:", this.txtNamespaceView, 330, 47, 100);
            AgregarCampo("Namespace Handler:", this.txtNamespaceHandler, 330, 74, 100);
            AgregarOpcion("Entidad básica", this.chkEsEntidadBasica, 12, 80);
            AgregarOpcion("Cacheable", this.chkEsCacheable, 130, 80);
            AgregarOpcion("Crear Entity", this.chkCrearEntity, 720, 20);
            AgregarOpcion("Crear View", this.chkCrearView, 720, 47);
            AgregarOpcion("Crear Handler", this.chkCrearHandler, 720, 74);
            // 
            // dgAtributos
            // 
            this.dgAtributos.AllowUserToAddRows = false;
            this.dgAtributos.AllowUserToDeleteRows = false;
            this.dgAtributos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColPosicion, this.ColNombre, this.ColTipoBD, this.ColLongitud, this.ColPrecision, this.ColEscala,
            this.ColEsNullable, this.ColAlcance, this.ColEsIdentity, this.ColEsClaveLogica, this.ColRelacion, this.ColExtra});
            this.dgAtributos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAtributos.MultiSelect = false;
            this.dgAtributos.Name = "dgAtributos";
            this.dgAtributos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAtributos_CellContentClick);
            this.ColPosicion.HeaderText = "Posición";
            this.ColPosicion.Width = 60;
            this.ColNombre.HeaderText = "Nombre";
            this.ColNombre.MaxInputLength = 100;
            this.ColTipoBD.HeaderText = "Tipo BD";
            this.ColTipoBD.Width = 180;
            this.ColLongitud.HeaderText = "Longitud";
            this.ColLongitud.Width = 60;
            this.ColPrecision.HeaderText = "Precisión";
            this.ColPrecision.Width = 60;
            this.ColEscala.HeaderText = "Escala";
            this.ColEscala.Width = 50;
            this.ColEsNullable.HeaderText = "Nullable";
            this.ColEsNullable.Width = 55;
            this.ColAlcance.HeaderText = "Alcance";
            this.ColAlcance.MaxInputLength = 10;
            this.ColAlcance.Width = 60;
            this.ColEsIdentity.HeaderText = "Identity";
            this.ColEsIdentity.Width = 55;
            this.ColEsClaveLogica.HeaderText = "Clave lógica";
            this.ColEsClaveLogica.Width = 70;
            this.ColRelacion.HeaderText = "Relación";
            this.ColRelacion.ReadOnly = true;
            this.ColRelacion.Width = 140;
            this.ColExtra.HeaderText = "";
            this.ColExtra.Text = "...";
            this.ColExtra.UseColumnTextForButtonValue = true;
            this.ColExtra.Width = 30;
            // 
            // FormEdicionClaseEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 560);
            this.Controls.Add(this.dgAtributos);
            this.Controls.Add(this.gbClase);
            this.Controls.Add(this.rmeMenu);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormEdicionClaseEx";
            this.Text = "Clase";
            this.Load += new System.EventHandler(this.FormEdicionClaseEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAtributos)).EndInit();
            this.gbClase.ResumeLayout(false);
            this.gbClase.PerformLayout();
            this.ResumeLayout(false);
        }

        private void AgregarCampo(string texto, TextBox campo, int x, int y, int longitud)
        {
            this.gbClase.Controls.Add(new Label { Text = texto, AutoSize = true, Location = new Point(x, y + 3) });
            campo.Location = new Point(x + 125, y);
            campo.Size = new Size(180, 21);
            campo.MaxLength = longitud;
            this.gbClase.Controls.Add(campo);
        }

        private void AgregarOpcion(string texto, CheckBox opcion, int x, int y)
        {
            opcion.Text = texto;
            opcion.AutoSize = true;
            opcion.Location = new Point(x, y);
            this.gbClase.Controls.Add(opcion);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private RibbonMenuExt rmeMenu;
        private GroupBox gbClase;
        private TextBox txtNombre;
        private TextBox txtTabla;
        private TextBox txtNamespaceEntidad;
        private TextBox txtNamespaceView;
        private TextBox txtNamespaceHandler;
        private CheckBox chkEsEntidadBasica;
        private CheckBox chkEsCacheable;
        private CheckBox chkCrearEntity;
        private CheckBox chkCrearView;
        private CheckBox chkCrearHandler;
        private DataGridView dgAtributos;
        private DataGridViewTextBoxColumn ColPosicion;
        private DataGridViewTextBoxColumn ColNombre;
        private DataGridViewComboBoxColumn ColTipoBD;
        private DataGridViewTextBoxColumn ColLongitud;
        private DataGridViewTextBoxColumn ColPrecision;
        private DataGridViewTextBoxColumn ColEscala;
        private DataGridViewCheckBoxColumn ColEsNullable;
        private DataGridViewTextBoxColumn ColAlcance;
        private DataGridViewCheckBoxColumn ColEsIdentity;
        private DataGridViewCheckBoxColumn ColEsClaveLogica;
        private DataGridViewTextBoxColumn ColRelacion;
        private DataGridViewButtonColumn ColExtra;
    }
}
