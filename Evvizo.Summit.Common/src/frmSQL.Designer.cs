namespace Evvizo.Summit.Common {
    partial class frmSQL {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQL));
            this.lblAssemblyPath = new System.Windows.Forms.Label();
            this.txtAssemblyPath = new System.Windows.Forms.TextBox();
            this.clbTypes = new System.Windows.Forms.CheckedListBox();
            this.lblScriptPath = new System.Windows.Forms.Label();
            this.txtScriptPath = new System.Windows.Forms.TextBox();
            this.txtScriptName = new System.Windows.Forms.TextBox();
            this.lblScriptName = new System.Windows.Forms.Label();
            this.ofdOpenAssembly = new System.Windows.Forms.OpenFileDialog();
            this.fbdOpenScriptPath = new System.Windows.Forms.FolderBrowserDialog();
            this.cmbDB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkSequence = new System.Windows.Forms.CheckBox();
            this.chkTrigger = new System.Windows.Forms.CheckBox();
            this.cbGenerarFk = new System.Windows.Forms.CheckBox();
            this.rmeMenu = new Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt();
            this.gbGeneradorSQL = new System.Windows.Forms.GroupBox();
            this.gbGeneradorSQL.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAssemblyPath
            // 
            this.lblAssemblyPath.AutoSize = true;
            this.lblAssemblyPath.Location = new System.Drawing.Point(6, 17);
            this.lblAssemblyPath.Name = "lblAssemblyPath";
            this.lblAssemblyPath.Size = new System.Drawing.Size(116, 13);
            this.lblAssemblyPath.TabIndex = 0;
            this.lblAssemblyPath.Text = "Dll data a generar:";
            // 
            // txtAssemblyPath
            // 
            this.txtAssemblyPath.Location = new System.Drawing.Point(9, 33);
            this.txtAssemblyPath.Name = "txtAssemblyPath";
            this.txtAssemblyPath.Size = new System.Drawing.Size(335, 21);
            this.txtAssemblyPath.TabIndex = 1;
            // 
            // clbTypes
            // 
            this.clbTypes.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.clbTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbTypes.CheckOnClick = true;
            this.clbTypes.FormattingEnabled = true;
            this.clbTypes.HorizontalScrollbar = true;
            this.clbTypes.Location = new System.Drawing.Point(12, 152);
            this.clbTypes.Name = "clbTypes";
            this.clbTypes.Size = new System.Drawing.Size(534, 322);
            this.clbTypes.TabIndex = 4;
            // 
            // lblScriptPath
            // 
            this.lblScriptPath.AutoSize = true;
            this.lblScriptPath.Location = new System.Drawing.Point(6, 67);
            this.lblScriptPath.Name = "lblScriptPath";
            this.lblScriptPath.Size = new System.Drawing.Size(182, 13);
            this.lblScriptPath.TabIndex = 5;
            this.lblScriptPath.Text = "Ubicacion del script a generar:";
            // 
            // txtScriptPath
            // 
            this.txtScriptPath.Location = new System.Drawing.Point(9, 83);
            this.txtScriptPath.Name = "txtScriptPath";
            this.txtScriptPath.Size = new System.Drawing.Size(335, 21);
            this.txtScriptPath.TabIndex = 6;
            // 
            // txtScriptName
            // 
            this.txtScriptName.Location = new System.Drawing.Point(12, 131);
            this.txtScriptName.Name = "txtScriptName";
            this.txtScriptName.Size = new System.Drawing.Size(241, 21);
            this.txtScriptName.TabIndex = 9;
            // 
            // lblScriptName
            // 
            this.lblScriptName.AutoSize = true;
            this.lblScriptName.Location = new System.Drawing.Point(9, 115);
            this.lblScriptName.Name = "lblScriptName";
            this.lblScriptName.Size = new System.Drawing.Size(115, 13);
            this.lblScriptName.TabIndex = 8;
            this.lblScriptName.Text = "Nombre del Script:";
            // 
            // ofdOpenAssembly
            // 
            this.ofdOpenAssembly.Filter = "Assembly (*.dll)|*.dll";
            // 
            // cmbDB
            // 
            this.cmbDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDB.FormattingEnabled = true;
            this.cmbDB.Items.AddRange(new object[] {
            "TSQL",
            "ORACLE"});
            this.cmbDB.Location = new System.Drawing.Point(12, 182);
            this.cmbDB.Name = "cmbDB";
            this.cmbDB.Size = new System.Drawing.Size(241, 21);
            this.cmbDB.TabIndex = 12;
            this.cmbDB.SelectedIndexChanged += new System.EventHandler(this.cmbDB_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 166);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "DB:";
            // 
            // chkSequence
            // 
            this.chkSequence.AutoSize = true;
            this.chkSequence.Location = new System.Drawing.Point(11, 228);
            this.chkSequence.Name = "chkSequence";
            this.chkSequence.Size = new System.Drawing.Size(116, 17);
            this.chkSequence.TabIndex = 14;
            this.chkSequence.Text = "Generar Sequence";
            this.chkSequence.UseVisualStyleBackColor = true;
            // 
            // chkTrigger
            // 
            this.chkTrigger.AutoSize = true;
            this.chkTrigger.Location = new System.Drawing.Point(11, 250);
            this.chkTrigger.Name = "chkTrigger";
            this.chkTrigger.Size = new System.Drawing.Size(100, 17);
            this.chkTrigger.TabIndex = 15;
            this.chkTrigger.Text = "Generar Trigger";
            this.chkTrigger.UseVisualStyleBackColor = true;
            // 
            // cbGenerarFk
            // 
            this.cbGenerarFk.AutoSize = true;
            this.cbGenerarFk.Location = new System.Drawing.Point(11, 208);
            this.cbGenerarFk.Name = "cbGenerarFk";
            this.cbGenerarFk.Size = new System.Drawing.Size(127, 17);
            this.cbGenerarFk.TabIndex = 16;
            this.cbGenerarFk.Text = "Generar Foreign keys";
            this.cbGenerarFk.UseVisualStyleBackColor = true;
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
            this.rmeMenu.Size = new System.Drawing.Size(916, 138);
            this.rmeMenu.TabIndex = 19;
            this.rmeMenu.TabSpacing = 6;
            this.rmeMenu.Text = "ribbonMenuExt1";
            // 
            // gbGeneradorSQL
            // 
            this.gbGeneradorSQL.Controls.Add(this.lblAssemblyPath);
            this.gbGeneradorSQL.Controls.Add(this.txtAssemblyPath);
            this.gbGeneradorSQL.Controls.Add(this.cbGenerarFk);
            this.gbGeneradorSQL.Controls.Add(this.lblScriptPath);
            this.gbGeneradorSQL.Controls.Add(this.chkTrigger);
            this.gbGeneradorSQL.Controls.Add(this.txtScriptPath);
            this.gbGeneradorSQL.Controls.Add(this.chkSequence);
            this.gbGeneradorSQL.Controls.Add(this.lblScriptName);
            this.gbGeneradorSQL.Controls.Add(this.label1);
            this.gbGeneradorSQL.Controls.Add(this.txtScriptName);
            this.gbGeneradorSQL.Controls.Add(this.cmbDB);
            this.gbGeneradorSQL.Location = new System.Drawing.Point(552, 144);
            this.gbGeneradorSQL.Name = "gbGeneradorSQL";
            this.gbGeneradorSQL.Size = new System.Drawing.Size(352, 330);
            this.gbGeneradorSQL.TabIndex = 20;
            this.gbGeneradorSQL.TabStop = false;
            // 
            // frmSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(916, 486);
            this.Controls.Add(this.gbGeneradorSQL);
            this.Controls.Add(this.rmeMenu);
            this.Controls.Add(this.clbTypes);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSQL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generador de scripts";
            this.Load += new System.EventHandler(this.Script_Load);
            this.gbGeneradorSQL.ResumeLayout(false);
            this.gbGeneradorSQL.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblAssemblyPath;
        private System.Windows.Forms.TextBox txtAssemblyPath;
        private System.Windows.Forms.CheckedListBox clbTypes;
        private System.Windows.Forms.Label lblScriptPath;
        private System.Windows.Forms.TextBox txtScriptPath;
        private System.Windows.Forms.TextBox txtScriptName;
        private System.Windows.Forms.Label lblScriptName;
        private System.Windows.Forms.OpenFileDialog ofdOpenAssembly;
        private System.Windows.Forms.FolderBrowserDialog fbdOpenScriptPath;
        private System.Windows.Forms.ComboBox cmbDB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkSequence;
        private System.Windows.Forms.CheckBox chkTrigger;
        private System.Windows.Forms.CheckBox cbGenerarFk;
        private Evvizo.Summit.Common.Controles.Menu.RibbonMenuExt rmeMenu;
        private System.Windows.Forms.GroupBox gbGeneradorSQL;
    }
}
