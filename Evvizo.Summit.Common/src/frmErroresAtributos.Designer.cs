namespace Evvizo.Summit.Common
{
    partial class frmErroresAtributos
    {
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErroresAtributos));
            this.dgErrores = new System.Windows.Forms.DataGridView();
            this.ColClase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColAtributo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgErrores)).BeginInit();
            this.SuspendLayout();
            // 
            // dgErrores
            // 
            this.dgErrores.AllowUserToAddRows = false;
            this.dgErrores.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgErrores, "dgErrores");
            this.dgErrores.BackgroundColor = System.Drawing.Color.Orange;
            this.dgErrores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgErrores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColClase,
            this.ColAtributo,
            this.ColTipo,
            this.ColError});
            this.dgErrores.GridColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgErrores.MultiSelect = false;
            this.dgErrores.Name = "dgErrores";
            this.dgErrores.ReadOnly = true;
            // 
            // ColClase
            // 
            resources.ApplyResources(this.ColClase, "ColClase");
            this.ColClase.Name = "ColClase";
            this.ColClase.ReadOnly = true;
            // 
            // ColAtributo
            // 
            resources.ApplyResources(this.ColAtributo, "ColAtributo");
            this.ColAtributo.Name = "ColAtributo";
            this.ColAtributo.ReadOnly = true;
            // 
            // ColTipo
            // 
            resources.ApplyResources(this.ColTipo, "ColTipo");
            this.ColTipo.Name = "ColTipo";
            this.ColTipo.ReadOnly = true;
            // 
            // ColError
            // 
            this.ColError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColError, "ColError");
            this.ColError.Name = "ColError";
            this.ColError.ReadOnly = true;
            // 
            // btnCancelar
            // 
            resources.ApplyResources(this.btnCancelar, "btnCancelar");
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // frmErroresAtributos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.dgErrores);
            this.MaximizeBox = false;
            this.Name = "FormErroresAtributos";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormErroresAtributos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgErrores)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgErrores;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColClase;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColError;
        private System.Windows.Forms.Button btnRefresh;
    }
}
