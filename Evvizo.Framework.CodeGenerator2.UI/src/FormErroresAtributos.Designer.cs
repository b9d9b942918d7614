namespace Evvizo.Framework.CodeGenerator2.UI
{
    partial class FormErroresAtributos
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
            this.dgErrores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgErrores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColClase,
            this.ColAtributo,
            this.ColTipo,
            this.ColError});
            this.dgErrores.Location = new System.Drawing.Point(12, 12);
            this.dgErrores.MultiSelect = false;
            this.dgErrores.Name = "dgErrores";
            this.dgErrores.ReadOnly = true;
            this.dgErrores.Size = new System.Drawing.Size(760, 380);
            this.dgErrores.TabIndex = 0;
            // 
            // ColClase
            // 
            this.ColClase.HeaderText = "Clase";
            this.ColClase.Name = "ColClase";
            // 
            // ColAtributo
            // 
            this.ColAtributo.HeaderText = "Atributo";
            this.ColAtributo.Name = "ColAtributo";
            // 
            // ColTipo
            // 
            this.ColTipo.HeaderText = "Tipo";
            this.ColTipo.Name = "ColTipo";
            // 
            // ColError
            // 
            this.ColError.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColError.HeaderText = "Error";
            this.ColError.Name = "ColError";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.Location = new System.Drawing.Point(697, 400);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cerrar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(616, 400);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 25);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refrescar";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FormErroresAtributos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 437);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.dgErrores);
            this.MaximizeBox = false;
            this.Name = "FormErroresAtributos";
            this.ShowInTaskbar = false;
            this.Text = "Errores en las Clases";
            this.Load += new System.EventHandler(this.FormErroresAtributos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgErrores)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgErrores;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColClase;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColAtributo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColError;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnRefresh;
    }
}
