namespace Evvizo.Summit.ClientSide
{
    partial class FormPrincipal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rmeMenu = new Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt();
            this.SuspendLayout();
            // 
            // rmeMenu
            // 
            this.rmeMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rmeMenu.Name = "rmeMenu";
            this.rmeMenu.Size = new System.Drawing.Size(1024, 138);
            this.rmeMenu.TabIndex = 0;
            // 
            // FormPrincipal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.rmeMenu);
            this.IsMdiContainer = true;
            this.Name = "FormPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evvizo Summit";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormPrincipal_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt rmeMenu;
    }
}
