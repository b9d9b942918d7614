namespace Evvizo.Framework.CodeGenerator2.UI
{
    partial class FormPrincipal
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
            this.mnuPrincipal = new System.Windows.Forms.MenuStrip();
            this.mnuGenerador = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSql = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalir = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuPrincipal
            // 
            this.mnuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGenerador,
            this.mnuBase,
            this.mnuSalir});
            this.mnuPrincipal.Name = "mnuPrincipal";
            this.mnuPrincipal.Text = "Menu";
            // 
            // mnuGenerador
            // 
            this.mnuGenerador.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNet,
            this.mnuSql});
            this.mnuGenerador.Name = "mnuGenerador";
            this.mnuGenerador.Text = "Generador";
            // 
            // mnuNet
            // 
            this.mnuNet.Name = "mnuNet";
            this.mnuNet.Text = ".NET";
            this.mnuNet.Click += new System.EventHandler(this.mnuNet_Click);
            // 
            // mnuSql
            // 
            this.mnuSql.Name = "mnuSql";
            this.mnuSql.Text = "SQL";
            this.mnuSql.Click += new System.EventHandler(this.mnuSql_Click);
            // 
            // mnuBase
            // 
            this.mnuBase.Name = "mnuBase";
            this.mnuBase.Text = "Base de datos";
            this.mnuBase.Click += new System.EventHandler(this.mnuBase_Click);
            // 
            // mnuSalir
            // 
            this.mnuSalir.Name = "mnuSalir";
            this.mnuSalir.Text = "Salir";
            this.mnuSalir.Click += new System.EventHandler(this.mnuSalir_Click);
            // 
            // FormPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.mnuPrincipal);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuPrincipal;
            this.Name = "FormPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evvizo CodeGenerator2";
            this.mnuPrincipal.ResumeLayout(false);
            this.mnuPrincipal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mnuPrincipal;
        private System.Windows.Forms.ToolStripMenuItem mnuGenerador;
        private System.Windows.Forms.ToolStripMenuItem mnuNet;
        private System.Windows.Forms.ToolStripMenuItem mnuSql;
        private System.Windows.Forms.ToolStripMenuItem mnuBase;
        private System.Windows.Forms.ToolStripMenuItem mnuSalir;
    }
}
