namespace Evvizo.Framework.CodeGenerator2.UI
{
    partial class FormClases
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormClases));
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.dgClases = new System.Windows.Forms.DataGridView();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnGenerar = new System.Windows.Forms.Button();
            this.btnLimpiar = new System.Windows.Forms.Button();
            this.lblBasica = new System.Windows.Forms.Label();
            this.ddlEsBasica = new System.Windows.Forms.ComboBox();
            this.imgAgregar = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.imgCalendarioGeneracion = new System.Windows.Forms.PictureBox();
            this.imgCalendarioEdicion = new System.Windows.Forms.PictureBox();
            this.txtFechaGeneracion = new System.Windows.Forms.TextBox();
            this.txtFechaEdicion = new System.Windows.Forms.TextBox();
            this.lblFechaEdicion = new System.Windows.Forms.Label();
            this.lblFechaGeneracion = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnInvertirSeleccion = new System.Windows.Forms.Button();
            this.btnValidar = new System.Windows.Forms.Button();
            this.btnSolucion = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ColId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColClase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTablaPersistencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEsBasica = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColFechaEdicion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFechaGeneracion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGenerar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColCopiar = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgClases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAgregar)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCalendarioGeneracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCalendarioEdicion)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new System.Drawing.Point(16, 23);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(93, 13);
            this.lblNombre.TabIndex = 0;
            this.lblNombre.Text = "Nombre Clase:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(117, 19);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(202, 21);
            this.txtNombre.TabIndex = 1;
            // 
            // dgClases
            // 
            this.dgClases.AllowUserToAddRows = false;
            this.dgClases.AllowUserToDeleteRows = false;
            this.dgClases.AllowUserToResizeColumns = false;
            this.dgClases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgClases.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgClases.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColId,
            this.ColClase,
            this.ColTablaPersistencia,
            this.ColEsBasica,
            this.ColFechaEdicion,
            this.ColFechaGeneracion,
            this.ColGenerar,
            this.ColEdit,
            this.ColDelete,
            this.ColCopiar});
            this.dgClases.Location = new System.Drawing.Point(7, 40);
            this.dgClases.Name = "dgClases";
            this.dgClases.Size = new System.Drawing.Size(876, 210);
            this.dgClases.TabIndex = 2;
            this.dgClases.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgClases_CellMouseClick);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(662, 91);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(87, 23);
            this.btnBuscar.TabIndex = 3;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnGenerar
            // 
            this.btnGenerar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerar.Location = new System.Drawing.Point(757, 257);
            this.btnGenerar.Name = "btnGenerar";
            this.btnGenerar.Size = new System.Drawing.Size(128, 23);
            this.btnGenerar.TabIndex = 4;
            this.btnGenerar.Text = "Generar Clases";
            this.btnGenerar.UseVisualStyleBackColor = true;
            this.btnGenerar.Click += new System.EventHandler(this.btnGenerar_Click);
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.Location = new System.Drawing.Point(757, 91);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(87, 23);
            this.btnLimpiar.TabIndex = 5;
            this.btnLimpiar.Text = "Limpiar";
            this.btnLimpiar.UseVisualStyleBackColor = true;
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // lblBasica
            // 
            this.lblBasica.AutoSize = true;
            this.lblBasica.Location = new System.Drawing.Point(434, 23);
            this.lblBasica.Name = "lblBasica";
            this.lblBasica.Size = new System.Drawing.Size(66, 13);
            this.lblBasica.TabIndex = 6;
            this.lblBasica.Text = "Es Básica:";
            // 
            // ddlEsBasica
            // 
            this.ddlEsBasica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlEsBasica.FormattingEnabled = true;
            this.ddlEsBasica.Location = new System.Drawing.Point(562, 19);
            this.ddlEsBasica.Name = "ddlEsBasica";
            this.ddlEsBasica.Size = new System.Drawing.Size(149, 21);
            this.ddlEsBasica.TabIndex = 7;
            // 
            // imgAgregar
            // 
            this.imgAgregar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgAgregar.ErrorImage = ((System.Drawing.Image)(resources.GetObject("imgAgregar.ErrorImage")));
            this.imgAgregar.Image = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.agregar_signo;
            this.imgAgregar.InitialImage = ((System.Drawing.Image)(resources.GetObject("imgAgregar.InitialImage")));
            this.imgAgregar.Location = new System.Drawing.Point(7, 16);
            this.imgAgregar.Name = "imgAgregar";
            this.imgAgregar.Size = new System.Drawing.Size(26, 19);
            this.imgAgregar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgAgregar.TabIndex = 14;
            this.imgAgregar.TabStop = false;
            this.imgAgregar.Click += new System.EventHandler(this.imgAgregar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.imgCalendarioGeneracion);
            this.groupBox1.Controls.Add(this.imgCalendarioEdicion);
            this.groupBox1.Controls.Add(this.txtFechaGeneracion);
            this.groupBox1.Controls.Add(this.txtFechaEdicion);
            this.groupBox1.Controls.Add(this.lblFechaEdicion);
            this.groupBox1.Controls.Add(this.lblFechaGeneracion);
            this.groupBox1.Controls.Add(this.ddlEsBasica);
            this.groupBox1.Controls.Add(this.lblNombre);
            this.groupBox1.Controls.Add(this.txtNombre);
            this.groupBox1.Controls.Add(this.lblBasica);
            this.groupBox1.Location = new System.Drawing.Point(8, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(896, 83);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // imgCalendarioGeneracion
            // 
            this.imgCalendarioGeneracion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgCalendarioGeneracion.ErrorImage = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.calendar;
            this.imgCalendarioGeneracion.Image = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.calendar;
            this.imgCalendarioGeneracion.InitialImage = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.calendar;
            this.imgCalendarioGeneracion.Location = new System.Drawing.Point(686, 51);
            this.imgCalendarioGeneracion.Name = "imgCalendarioGeneracion";
            this.imgCalendarioGeneracion.Size = new System.Drawing.Size(24, 21);
            this.imgCalendarioGeneracion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgCalendarioGeneracion.TabIndex = 17;
            this.imgCalendarioGeneracion.TabStop = false;
            this.imgCalendarioGeneracion.Click += new System.EventHandler(this.imgCalendarioGeneracion_Click);
            // 
            // imgCalendarioEdicion
            // 
            this.imgCalendarioEdicion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgCalendarioEdicion.ErrorImage = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.calendar;
            this.imgCalendarioEdicion.Image = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.calendar;
            this.imgCalendarioEdicion.InitialImage = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.calendar;
            this.imgCalendarioEdicion.Location = new System.Drawing.Point(240, 50);
            this.imgCalendarioEdicion.Name = "imgCalendarioEdicion";
            this.imgCalendarioEdicion.Size = new System.Drawing.Size(24, 21);
            this.imgCalendarioEdicion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgCalendarioEdicion.TabIndex = 17;
            this.imgCalendarioEdicion.TabStop = false;
            this.imgCalendarioEdicion.Click += new System.EventHandler(this.imgCalendarioEdicion_Click);
            // 
            // txtFechaGeneracion
            // 
            this.txtFechaGeneracion.Location = new System.Drawing.Point(562, 51);
            this.txtFechaGeneracion.Name = "txtFechaGeneracion";
            this.txtFechaGeneracion.Size = new System.Drawing.Size(116, 21);
            this.txtFechaGeneracion.TabIndex = 11;
            // 
            // txtFechaEdicion
            // 
            this.txtFechaEdicion.Location = new System.Drawing.Point(117, 51);
            this.txtFechaEdicion.Name = "txtFechaEdicion";
            this.txtFechaEdicion.Size = new System.Drawing.Size(116, 21);
            this.txtFechaEdicion.TabIndex = 10;
            // 
            // lblFechaEdicion
            // 
            this.lblFechaEdicion.AutoSize = true;
            this.lblFechaEdicion.Location = new System.Drawing.Point(16, 54);
            this.lblFechaEdicion.Name = "lblFechaEdicion";
            this.lblFechaEdicion.Size = new System.Drawing.Size(89, 13);
            this.lblFechaEdicion.TabIndex = 9;
            this.lblFechaEdicion.Text = "Fecha Edición:";
            // 
            // lblFechaGeneracion
            // 
            this.lblFechaGeneracion.AutoSize = true;
            this.lblFechaGeneracion.Location = new System.Drawing.Point(434, 54);
            this.lblFechaGeneracion.Name = "lblFechaGeneracion";
            this.lblFechaGeneracion.Size = new System.Drawing.Size(114, 13);
            this.lblFechaGeneracion.TabIndex = 8;
            this.lblFechaGeneracion.Text = "Fecha Generación:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnInvertirSeleccion);
            this.groupBox2.Controls.Add(this.btnValidar);
            this.groupBox2.Controls.Add(this.btnSolucion);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dgClases);
            this.groupBox2.Controls.Add(this.btnGenerar);
            this.groupBox2.Controls.Add(this.imgAgregar);
            this.groupBox2.Location = new System.Drawing.Point(8, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(896, 295);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // btnInvertirSeleccion
            // 
            this.btnInvertirSeleccion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInvertirSeleccion.Location = new System.Drawing.Point(484, 257);
            this.btnInvertirSeleccion.Name = "btnInvertirSeleccion";
            this.btnInvertirSeleccion.Size = new System.Drawing.Size(115, 23);
            this.btnInvertirSeleccion.TabIndex = 19;
            this.btnInvertirSeleccion.Text = "Invertir selección";
            this.btnInvertirSeleccion.UseVisualStyleBackColor = true;
            this.btnInvertirSeleccion.Click += new System.EventHandler(this.btnInvertirSeleccion_Click);
            // 
            // btnValidar
            // 
            this.btnValidar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnValidar.Location = new System.Drawing.Point(403, 257);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(75, 23);
            this.btnValidar.TabIndex = 18;
            this.btnValidar.Text = "Validar";
            this.btnValidar.UseVisualStyleBackColor = true;
            this.btnValidar.Click += new System.EventHandler(this.btnValidar_Click);
            // 
            // btnSolucion
            // 
            this.btnSolucion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSolucion.Location = new System.Drawing.Point(611, 257);
            this.btnSolucion.Name = "btnSolucion";
            this.btnSolucion.Size = new System.Drawing.Size(139, 23);
            this.btnSolucion.TabIndex = 16;
            this.btnSolucion.Text = "Generar Solución";
            this.btnSolucion.UseVisualStyleBackColor = true;
            this.btnSolucion.Click += new System.EventHandler(this.btnSolucion_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(269, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Haga click aquí para agregar una nueva clase";
            // 
            // ColId
            // 
            this.ColId.Frozen = true;
            this.ColId.HeaderText = "Id";
            this.ColId.Name = "ColId";
            this.ColId.Visible = false;
            // 
            // ColClase
            // 
            this.ColClase.Frozen = true;
            this.ColClase.HeaderText = "Clase";
            this.ColClase.Name = "ColClase";
            this.ColClase.ReadOnly = true;
            this.ColClase.ToolTipText = "Clase";
            this.ColClase.Width = 140;
            // 
            // ColTablaPersistencia
            // 
            this.ColTablaPersistencia.Frozen = true;
            this.ColTablaPersistencia.HeaderText = "Tabla Persistencia";
            this.ColTablaPersistencia.Name = "ColTablaPersistencia";
            this.ColTablaPersistencia.ReadOnly = true;
            this.ColTablaPersistencia.ToolTipText = "Tabla Persistencia";
            this.ColTablaPersistencia.Width = 140;
            // 
            // ColEsBasica
            // 
            this.ColEsBasica.Frozen = true;
            this.ColEsBasica.HeaderText = "Es Básica";
            this.ColEsBasica.Name = "ColEsBasica";
            this.ColEsBasica.ReadOnly = true;
            this.ColEsBasica.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColEsBasica.ToolTipText = "Es Básica";
            this.ColEsBasica.Width = 70;
            // 
            // ColFechaEdicion
            // 
            this.ColFechaEdicion.Frozen = true;
            this.ColFechaEdicion.HeaderText = "Fecha Ultima Edición";
            this.ColFechaEdicion.Name = "ColFechaEdicion";
            this.ColFechaEdicion.ReadOnly = true;
            this.ColFechaEdicion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColFechaEdicion.Width = 140;
            // 
            // ColFechaGeneracion
            // 
            this.ColFechaGeneracion.Frozen = true;
            this.ColFechaGeneracion.HeaderText = "Fecha Generación";
            this.ColFechaGeneracion.Name = "ColFechaGeneracion";
            this.ColFechaGeneracion.ReadOnly = true;
            this.ColFechaGeneracion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColFechaGeneracion.Width = 140;
            // 
            // ColGenerar
            // 
            this.ColGenerar.Frozen = true;
            this.ColGenerar.HeaderText = "Generar";
            this.ColGenerar.Name = "ColGenerar";
            this.ColGenerar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColGenerar.ToolTipText = "Generar";
            this.ColGenerar.Width = 55;
            // 
            // ColEdit
            // 
            this.ColEdit.Frozen = true;
            this.ColEdit.HeaderText = "Editar";
            this.ColEdit.Image = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.grid_Edit;
            this.ColEdit.Name = "ColEdit";
            this.ColEdit.ToolTipText = "Editar";
            this.ColEdit.Width = 50;
            // 
            // ColDelete
            // 
            this.ColDelete.Frozen = true;
            this.ColDelete.HeaderText = "Borrar";
            this.ColDelete.Image = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.grid_Delete;
            this.ColDelete.Name = "ColDelete";
            this.ColDelete.ToolTipText = "Borrar";
            this.ColDelete.Width = 50;
            // 
            // ColCopiar
            // 
            this.ColCopiar.Frozen = true;
            this.ColCopiar.HeaderText = "Copiar";
            this.ColCopiar.Image = global::Evvizo.Framework.CodeGenerator2.UI.Properties.Resources.Copy;
            this.ColCopiar.Name = "ColCopiar";
            this.ColCopiar.ToolTipText = "Copiar";
            this.ColCopiar.Width = 50;
            // 
            // FormClases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 422);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.btnLimpiar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormClases";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormClases";
            this.Load += new System.EventHandler(this.FormClases_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgClases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAgregar)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCalendarioGeneracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCalendarioEdicion)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.DataGridView dgClases;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Button btnGenerar;
        private System.Windows.Forms.Button btnLimpiar;
        private System.Windows.Forms.Label lblBasica;
        private System.Windows.Forms.ComboBox ddlEsBasica;
        private System.Windows.Forms.PictureBox imgAgregar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSolucion;
        private System.Windows.Forms.TextBox txtFechaGeneracion;
        private System.Windows.Forms.TextBox txtFechaEdicion;
        private System.Windows.Forms.Label lblFechaEdicion;
        private System.Windows.Forms.Label lblFechaGeneracion;
        private System.Windows.Forms.PictureBox imgCalendarioGeneracion;
        private System.Windows.Forms.PictureBox imgCalendarioEdicion;
        private System.Windows.Forms.Button btnValidar;
        private System.Windows.Forms.Button btnInvertirSeleccion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColClase;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTablaPersistencia;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColEsBasica;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFechaEdicion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFechaGeneracion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColGenerar;
        private System.Windows.Forms.DataGridViewImageColumn ColEdit;
        private System.Windows.Forms.DataGridViewImageColumn ColDelete;
        private System.Windows.Forms.DataGridViewImageColumn ColCopiar;
    }
}
