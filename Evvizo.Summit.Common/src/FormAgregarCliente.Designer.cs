using System.Windows.Forms;
using Evvizo.Summit.Common.Controles.Menu;

namespace Evvizo.Summit.Common
{
    partial class FormAgregarCliente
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
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.rmeMenu = new Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt();
            this.SuspendLayout();
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(29, 162);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(52, 13);
            this.lblCliente.TabIndex = 1;
            this.lblCliente.Text = "Cliente:";
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(97, 159);
            this.txtCliente.MaxLength = 100;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(285, 21);
            this.txtCliente.TabIndex = 2;
            // 
            // rmeMenu
            // 
            this.rmeMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rmeMenu.Location = new System.Drawing.Point(0, 0);
            this.rmeMenu.Minimized = false;
            this.rmeMenu.Name = "rmeMenu";
            this.rmeMenu.Size = new System.Drawing.Size(492, 138);
            this.rmeMenu.TabIndex = 0;
            this.rmeMenu.TabSpacing = 6;
            // 
            // FormAgregarCliente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 205);
            this.Controls.Add(this.rmeMenu);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.lblCliente);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAgregarCliente";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Clientes";
            this.Load += new System.EventHandler(this.FormAgregarCliente_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Label lblCliente;
        private TextBox txtCliente;
        private RibbonMenuExt rmeMenu;
    }
}
