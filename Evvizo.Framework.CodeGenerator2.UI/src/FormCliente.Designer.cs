namespace Evvizo.Framework.CodeGenerator2.UI
{
    partial class FormCliente
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCliente = new System.Windows.Forms.Label();
            this.cbCliente = new System.Windows.Forms.ComboBox();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.btnAgregarCliente = new System.Windows.Forms.Button();
            this.btnEliminarCliente = new System.Windows.Forms.Button();
            this.lblProyecto = new System.Windows.Forms.Label();
            this.txtProyecto = new System.Windows.Forms.TextBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnLimpiar = new System.Windows.Forms.Button();
            this.dgvProyectos = new System.Windows.Forms.DataGridView();
            this.btnNuevoProyecto = new System.Windows.Forms.Button();
            this.btnEditarProyecto = new System.Windows.Forms.Button();
            this.btnEliminarProyecto = new System.Windows.Forms.Button();
            this.btnClases = new System.Windows.Forms.Button();
            this.ColIdProyecto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColProyecto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProyectos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCliente
            // 
            this.lblCliente.Location = new System.Drawing.Point(12, 15);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(60, 13);
            this.lblCliente.TabIndex = 0;
            this.lblCliente.Text = "Cliente:";
            // 
            // cbCliente
            // 
            this.cbCliente.Location = new System.Drawing.Point(80, 12);
            this.cbCliente.Name = "cbCliente";
            this.cbCliente.Size = new System.Drawing.Size(250, 21);
            this.cbCliente.TabIndex = 1;
            this.cbCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCliente.SelectionChangeCommitted += new System.EventHandler(this.cbCliente_SelectionChangeCommitted);
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(350, 12);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(180, 21);
            this.txtCliente.TabIndex = 2;
            // 
            // btnAgregarCliente
            // 
            this.btnAgregarCliente.Location = new System.Drawing.Point(540, 10);
            this.btnAgregarCliente.Name = "btnAgregarCliente";
            this.btnAgregarCliente.Size = new System.Drawing.Size(110, 23);
            this.btnAgregarCliente.TabIndex = 3;
            this.btnAgregarCliente.Text = "Agregar cliente";
            this.btnAgregarCliente.Click += new System.EventHandler(this.btnAgregarCliente_Click);
            // 
            // btnEliminarCliente
            // 
            this.btnEliminarCliente.Location = new System.Drawing.Point(655, 10);
            this.btnEliminarCliente.Name = "btnEliminarCliente";
            this.btnEliminarCliente.Size = new System.Drawing.Size(110, 23);
            this.btnEliminarCliente.TabIndex = 4;
            this.btnEliminarCliente.Text = "Eliminar cliente";
            this.btnEliminarCliente.Click += new System.EventHandler(this.btnEliminarCliente_Click);
            // 
            // lblProyecto
            // 
            this.lblProyecto.Location = new System.Drawing.Point(12, 45);
            this.lblProyecto.Name = "lblProyecto";
            this.lblProyecto.Size = new System.Drawing.Size(60, 13);
            this.lblProyecto.TabIndex = 5;
            this.lblProyecto.Text = "Proyecto:";
            // 
            // txtProyecto
            // 
            this.txtProyecto.Location = new System.Drawing.Point(80, 42);
            this.txtProyecto.Name = "txtProyecto";
            this.txtProyecto.Size = new System.Drawing.Size(250, 21);
            this.txtProyecto.TabIndex = 6;
            // 
            // lblFecha
            // 
            this.lblFecha.Location = new System.Drawing.Point(350, 45);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(45, 13);
            this.lblFecha.TabIndex = 7;
            this.lblFecha.Text = "Fecha:";
            // 
            // dtpFecha
            // 
            this.dtpFecha.Location = new System.Drawing.Point(400, 42);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new System.Drawing.Size(130, 21);
            this.dtpFecha.TabIndex = 8;
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.ShowCheckBox = true;
            this.dtpFecha.Checked = false;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(540, 40);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(110, 23);
            this.btnBuscar.TabIndex = 9;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.Location = new System.Drawing.Point(655, 40);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(110, 23);
            this.btnLimpiar.TabIndex = 10;
            this.btnLimpiar.Text = "Limpiar";
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // dgvProyectos
            // 
            this.dgvProyectos.Location = new System.Drawing.Point(12, 75);
            this.dgvProyectos.Name = "dgvProyectos";
            this.dgvProyectos.Size = new System.Drawing.Size(753, 300);
            this.dgvProyectos.TabIndex = 11;
            this.dgvProyectos.AllowUserToAddRows = false;
            this.dgvProyectos.AllowUserToDeleteRows = false;
            this.dgvProyectos.ReadOnly = true;
            this.dgvProyectos.MultiSelect = false;
            this.dgvProyectos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProyectos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProyectos_CellDoubleClick);
            this.dgvProyectos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIdProyecto,
            this.ColProyecto,
            this.ColPath,
            this.ColFechaCreacion});
            // 
            // btnNuevoProyecto
            // 
            this.btnNuevoProyecto.Location = new System.Drawing.Point(12, 385);
            this.btnNuevoProyecto.Name = "btnNuevoProyecto";
            this.btnNuevoProyecto.Size = new System.Drawing.Size(110, 23);
            this.btnNuevoProyecto.TabIndex = 12;
            this.btnNuevoProyecto.Text = "Nuevo proyecto";
            this.btnNuevoProyecto.Click += new System.EventHandler(this.btnNuevoProyecto_Click);
            // 
            // btnEditarProyecto
            // 
            this.btnEditarProyecto.Location = new System.Drawing.Point(127, 385);
            this.btnEditarProyecto.Name = "btnEditarProyecto";
            this.btnEditarProyecto.Size = new System.Drawing.Size(110, 23);
            this.btnEditarProyecto.TabIndex = 13;
            this.btnEditarProyecto.Text = "Editar";
            this.btnEditarProyecto.Click += new System.EventHandler(this.btnEditarProyecto_Click);
            // 
            // btnEliminarProyecto
            // 
            this.btnEliminarProyecto.Location = new System.Drawing.Point(242, 385);
            this.btnEliminarProyecto.Name = "btnEliminarProyecto";
            this.btnEliminarProyecto.Size = new System.Drawing.Size(110, 23);
            this.btnEliminarProyecto.TabIndex = 14;
            this.btnEliminarProyecto.Text = "Eliminar";
            this.btnEliminarProyecto.Click += new System.EventHandler(this.btnEliminarProyecto_Click);
            // 
            // btnClases
            // 
            this.btnClases.Location = new System.Drawing.Point(655, 385);
            this.btnClases.Name = "btnClases";
            this.btnClases.Size = new System.Drawing.Size(110, 23);
            this.btnClases.TabIndex = 15;
            this.btnClases.Text = "Clases";
            this.btnClases.Click += new System.EventHandler(this.btnClases_Click);
            // 
            // ColIdProyecto
            // 
            this.ColIdProyecto.HeaderText = "Id";
            this.ColIdProyecto.Name = "ColIdProyecto";
            this.ColIdProyecto.Visible = false;
            // 
            // ColProyecto
            // 
            this.ColProyecto.HeaderText = "Proyecto";
            this.ColProyecto.Name = "ColProyecto";
            this.ColProyecto.Width = 300;
            // 
            // ColPath
            // 
            this.ColPath.HeaderText = "Guardar en";
            this.ColPath.Name = "ColPath";
            this.ColPath.Width = 250;
            // 
            // ColFechaCreacion
            // 
            this.ColFechaCreacion.HeaderText = "Fecha Creación";
            this.ColFechaCreacion.Name = "ColFechaCreacion";
            this.ColFechaCreacion.Width = 150;
            // 
            // FormCliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 420);
            this.Controls.Add(this.btnClases);
            this.Controls.Add(this.btnEliminarProyecto);
            this.Controls.Add(this.btnEditarProyecto);
            this.Controls.Add(this.btnNuevoProyecto);
            this.Controls.Add(this.dgvProyectos);
            this.Controls.Add(this.btnLimpiar);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.txtProyecto);
            this.Controls.Add(this.lblProyecto);
            this.Controls.Add(this.btnEliminarCliente);
            this.Controls.Add(this.btnAgregarCliente);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.cbCliente);
            this.Controls.Add(this.lblCliente);
            this.Name = "FormCliente";
            this.Text = "Clientes y Proyectos";
            this.Load += new System.EventHandler(this.FormCliente_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProyectos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.ComboBox cbCliente;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Button btnAgregarCliente;
        private System.Windows.Forms.Button btnEliminarCliente;
        private System.Windows.Forms.Label lblProyecto;
        private System.Windows.Forms.TextBox txtProyecto;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Button btnLimpiar;
        private System.Windows.Forms.DataGridView dgvProyectos;
        private System.Windows.Forms.Button btnNuevoProyecto;
        private System.Windows.Forms.Button btnEditarProyecto;
        private System.Windows.Forms.Button btnEliminarProyecto;
        private System.Windows.Forms.Button btnClases;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIdProyecto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColProyecto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFechaCreacion;
    }
}
