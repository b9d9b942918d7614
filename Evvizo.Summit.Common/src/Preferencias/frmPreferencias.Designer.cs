namespace Evvizo.Summit.Common.Preferencias
{
    partial class frmPreferencias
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreferencias));
            this.tabPreferencias = new System.Windows.Forms.TabControl();
            this.tabAccesoRapido = new System.Windows.Forms.TabPage();
            this.gbAccesoRapido = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkPreferencia = new System.Windows.Forms.CheckBox();
            this.cbCliente = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbProyecto = new System.Windows.Forms.ComboBox();
            this.rmeMenu = new Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt();
            this.tabPreferencias.SuspendLayout();
            this.tabAccesoRapido.SuspendLayout();
            this.gbAccesoRapido.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPreferencias
            // 
            this.tabPreferencias.Controls.Add(this.tabAccesoRapido);
            this.tabPreferencias.Location = new System.Drawing.Point(10, 150);
            this.tabPreferencias.Name = "tabPreferencias";
            this.tabPreferencias.SelectedIndex = 0;
            this.tabPreferencias.Size = new System.Drawing.Size(719, 165);
            this.tabPreferencias.TabIndex = 0;
            // 
            // tabAccesoRapido
            // 
            this.tabAccesoRapido.Controls.Add(this.gbAccesoRapido);
            this.tabAccesoRapido.Location = new System.Drawing.Point(4, 22);
            this.tabAccesoRapido.Name = "tabAccesoRapido";
            this.tabAccesoRapido.Padding = new System.Windows.Forms.Padding(3);
            this.tabAccesoRapido.Size = new System.Drawing.Size(711, 139);
            this.tabAccesoRapido.TabIndex = 0;
            this.tabAccesoRapido.Text = "Acceso rápido";
            this.tabAccesoRapido.UseVisualStyleBackColor = true;
            // 
            // gbAccesoRapido
            // 
            this.gbAccesoRapido.Controls.Add(this.label1);
            this.gbAccesoRapido.Controls.Add(this.chkPreferencia);
            this.gbAccesoRapido.Controls.Add(this.cbCliente);
            this.gbAccesoRapido.Controls.Add(this.label2);
            this.gbAccesoRapido.Controls.Add(this.cbProyecto);
            this.gbAccesoRapido.Location = new System.Drawing.Point(6, 6);
            this.gbAccesoRapido.Name = "gbAccesoRapido";
            this.gbAccesoRapido.Size = new System.Drawing.Size(699, 76);
            this.gbAccesoRapido.TabIndex = 7;
            this.gbAccesoRapido.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Cliente:";
            // 
            // chkPreferencia
            // 
            this.chkPreferencia.AutoSize = true;
            this.chkPreferencia.Location = new System.Drawing.Point(525, 19);
            this.chkPreferencia.Name = "chkPreferencia";
            this.chkPreferencia.Size = new System.Drawing.Size(138, 17);
            this.chkPreferencia.TabIndex = 6;
            this.chkPreferencia.Text = "Acceso rapido activado";
            this.chkPreferencia.UseVisualStyleBackColor = true;
            this.chkPreferencia.CheckedChanged += new System.EventHandler(this.chkPreferencia_CheckedChanged_1);
            // 
            // cbCliente
            // 
            this.cbCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCliente.FormattingEnabled = true;
            this.cbCliente.Location = new System.Drawing.Point(85, 17);
            this.cbCliente.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbCliente.Name = "cbCliente";
            this.cbCliente.Size = new System.Drawing.Size(414, 21);
            this.cbCliente.TabIndex = 3;
            this.cbCliente.SelectedIndexChanged += new System.EventHandler(this.cbCliente_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 47);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Proyecto:";
            // 
            // cbProyecto
            // 
            this.cbProyecto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProyecto.FormattingEnabled = true;
            this.cbProyecto.Location = new System.Drawing.Point(85, 44);
            this.cbProyecto.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbProyecto.Name = "cbProyecto";
            this.cbProyecto.Size = new System.Drawing.Size(414, 21);
            this.cbProyecto.TabIndex = 5;
            // 
            // rmeMenu
            // 
            this.rmeMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.rmeMenu.Location = new System.Drawing.Point(0, 0);
            this.rmeMenu.Minimized = false;
            this.rmeMenu.Name = "rmeMenu";
            this.rmeMenu.OrbDropDown.BorderRoundness = 8;
            this.rmeMenu.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.rmeMenu.OrbDropDown.Name = "";
            this.rmeMenu.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.rmeMenu.OrbDropDown.TabIndex = 0;
            this.rmeMenu.OrbImage = null;
            this.rmeMenu.QuickAcessToolbar.AltKey = null;
            this.rmeMenu.QuickAcessToolbar.Image = null;
            this.rmeMenu.QuickAcessToolbar.Tag = null;
            this.rmeMenu.QuickAcessToolbar.Text = null;
            this.rmeMenu.QuickAcessToolbar.ToolTip = null;
            this.rmeMenu.QuickAcessToolbar.ToolTipImage = null;
            this.rmeMenu.QuickAcessToolbar.ToolTipTitle = null;
            this.rmeMenu.Size = new System.Drawing.Size(738, 138);
            this.rmeMenu.TabIndex = 1;
            this.rmeMenu.TabSpacing = 6;
            this.rmeMenu.Text = "ribbonMenuExt1";
            // 
            // frmPreferencias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 326);
            this.Controls.Add(this.rmeMenu);
            this.Controls.Add(this.tabPreferencias);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPreferencias";
            this.Text = "Preferencias";
            this.Load += new System.EventHandler(this.frmPreferencias_Load);
            this.tabPreferencias.ResumeLayout(false);
            this.tabAccesoRapido.ResumeLayout(false);
            this.gbAccesoRapido.ResumeLayout(false);
            this.gbAccesoRapido.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabPreferencias;
        private System.Windows.Forms.TabPage tabAccesoRapido;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbCliente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbProyecto;
        private System.Windows.Forms.CheckBox chkPreferencia;
        private System.Windows.Forms.GroupBox gbAccesoRapido;
        private Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt rmeMenu;
    }
}
