namespace Evvizo.Framework.CodeGenerator2.UI
{
    partial class Script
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Script));
            this.lblAssemblyPath = new System.Windows.Forms.Label();
            this.txtAssemblyPath = new System.Windows.Forms.TextBox();
            this.btnLoadAssembly = new System.Windows.Forms.Button();
            this.lblTyoes = new System.Windows.Forms.Label();
            this.clbTypes = new System.Windows.Forms.CheckedListBox();
            this.lblScriptPath = new System.Windows.Forms.Label();
            this.txtScriptPath = new System.Windows.Forms.TextBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.txtScriptName = new System.Windows.Forms.TextBox();
            this.lblScriptName = new System.Windows.Forms.Label();
            this.btnOpenAssembly = new System.Windows.Forms.Button();
            this.ofdOpenAssembly = new System.Windows.Forms.OpenFileDialog();
            this.btnOpenScriptPath = new System.Windows.Forms.Button();
            this.fbdOpenScriptPath = new System.Windows.Forms.FolderBrowserDialog();
            this.cmbDB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkSequence = new System.Windows.Forms.CheckBox();
            this.chkTrigger = new System.Windows.Forms.CheckBox();
            this.cbGenerarFk = new System.Windows.Forms.CheckBox();
            this.btnInvertirSeleccion = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAssemblyPath
            // 
            this.lblAssemblyPath.AutoSize = true;
            this.lblAssemblyPath.Location = new System.Drawing.Point(12, 8);
            this.lblAssemblyPath.Name = "lblAssemblyPath";
            this.lblAssemblyPath.Size = new System.Drawing.Size(84, 13);
            this.lblAssemblyPath.TabIndex = 0;
            this.lblAssemblyPath.Text = "Ruta de la DDL:";
            // 
            // txtAssemblyPath
            // 
            this.txtAssemblyPath.Location = new System.Drawing.Point(98, 5);
            this.txtAssemblyPath.Name = "txtAssemblyPath";
            this.txtAssemblyPath.Size = new System.Drawing.Size(339, 20);
            this.txtAssemblyPath.TabIndex = 1;
            // 
            // btnLoadAssembly
            // 
            this.btnLoadAssembly.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoadAssembly.Location = new System.Drawing.Point(443, 31);
            this.btnLoadAssembly.Name = "btnLoadAssembly";
            this.btnLoadAssembly.Size = new System.Drawing.Size(85, 23);
            this.btnLoadAssembly.TabIndex = 2;
            this.btnLoadAssembly.Text = "&Cargar";
            this.btnLoadAssembly.UseVisualStyleBackColor = true;
            this.btnLoadAssembly.Click += new System.EventHandler(this.btnLoadAssembly_Click);
            // 
            // lblTyoes
            // 
            this.lblTyoes.AutoSize = true;
            this.lblTyoes.Location = new System.Drawing.Point(12, 36);
            this.lblTyoes.Name = "lblTyoes";
            this.lblTyoes.Size = new System.Drawing.Size(57, 13);
            this.lblTyoes.TabIndex = 3;
            this.lblTyoes.Text = "Entidades:";
            // 
            // clbTypes
            // 
            this.clbTypes.BackColor = System.Drawing.SystemColors.Window;
            this.clbTypes.CheckOnClick = true;
            this.clbTypes.FormattingEnabled = true;
            this.clbTypes.Location = new System.Drawing.Point(8, 60);
            this.clbTypes.Name = "clbTypes";
            this.clbTypes.Size = new System.Drawing.Size(520, 364);
            this.clbTypes.TabIndex = 4;
            // 
            // lblScriptPath
            // 
            this.lblScriptPath.AutoSize = true;
            this.lblScriptPath.Location = new System.Drawing.Point(5, 447);
            this.lblScriptPath.Name = "lblScriptPath";
            this.lblScriptPath.Size = new System.Drawing.Size(80, 13);
            this.lblScriptPath.TabIndex = 5;
            this.lblScriptPath.Text = "Ruta del Script:";
            // 
            // txtScriptPath
            // 
            this.txtScriptPath.Location = new System.Drawing.Point(98, 444);
            this.txtScriptPath.Name = "txtScriptPath";
            this.txtScriptPath.Size = new System.Drawing.Size(347, 20);
            this.txtScriptPath.TabIndex = 6;
            // 
            // btnGenerate
            // 
            this.btnGenerate.BackColor = System.Drawing.Color.Silver;
            this.btnGenerate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGenerate.Location = new System.Drawing.Point(453, 470);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 41);
            this.btnGenerate.TabIndex = 7;
            this.btnGenerate.Text = "&Generar";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // txtScriptName
            // 
            this.txtScriptName.Location = new System.Drawing.Point(98, 470);
            this.txtScriptName.Name = "txtScriptName";
            this.txtScriptName.Size = new System.Drawing.Size(347, 20);
            this.txtScriptName.TabIndex = 9;
            // 
            // lblScriptName
            // 
            this.lblScriptName.AutoSize = true;
            this.lblScriptName.Location = new System.Drawing.Point(5, 473);
            this.lblScriptName.Name = "lblScriptName";
            this.lblScriptName.Size = new System.Drawing.Size(94, 13);
            this.lblScriptName.TabIndex = 8;
            this.lblScriptName.Text = "Nombre del Script:";
            // 
            // btnOpenAssembly
            // 
            this.btnOpenAssembly.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpenAssembly.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpenAssembly.Location = new System.Drawing.Point(443, 5);
            this.btnOpenAssembly.Name = "btnOpenAssembly";
            this.btnOpenAssembly.Size = new System.Drawing.Size(85, 23);
            this.btnOpenAssembly.TabIndex = 10;
            this.btnOpenAssembly.Text = "&Buscar";
            this.btnOpenAssembly.UseVisualStyleBackColor = true;
            this.btnOpenAssembly.Click += new System.EventHandler(this.btnOpenAssembly_Click);
            // 
            // ofdOpenAssembly
            // 
            this.ofdOpenAssembly.Filter = "Assembly (*.dll)|*.dll";
            // 
            // btnOpenScriptPath
            // 
            this.btnOpenScriptPath.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpenScriptPath.Location = new System.Drawing.Point(453, 441);
            this.btnOpenScriptPath.Name = "btnOpenScriptPath";
            this.btnOpenScriptPath.Size = new System.Drawing.Size(75, 23);
            this.btnOpenScriptPath.TabIndex = 11;
            this.btnOpenScriptPath.Text = "Examinar ...";
            this.btnOpenScriptPath.UseVisualStyleBackColor = true;
            this.btnOpenScriptPath.Click += new System.EventHandler(this.btnOpenScriptPath_Click);
            // 
            // cmbDB
            // 
            this.cmbDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDB.FormattingEnabled = true;
            this.cmbDB.Items.AddRange(new object[] {
            "TSQL",
            "TSQL 2005",
            "ORACLE"});
            this.cmbDB.Location = new System.Drawing.Point(98, 496);
            this.cmbDB.Name = "cmbDB";
            this.cmbDB.Size = new System.Drawing.Size(119, 21);
            this.cmbDB.TabIndex = 12;
            this.cmbDB.SelectedIndexChanged += new System.EventHandler(this.cmbDB_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 499);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "DB";
            // 
            // chkSequence
            // 
            this.chkSequence.AutoSize = true;
            this.chkSequence.Location = new System.Drawing.Point(98, 523);
            this.chkSequence.Name = "chkSequence";
            this.chkSequence.Size = new System.Drawing.Size(116, 17);
            this.chkSequence.TabIndex = 14;
            this.chkSequence.Text = "Generar Sequence";
            this.chkSequence.UseVisualStyleBackColor = true;
            // 
            // chkTrigger
            // 
            this.chkTrigger.AutoSize = true;
            this.chkTrigger.Location = new System.Drawing.Point(223, 523);
            this.chkTrigger.Name = "chkTrigger";
            this.chkTrigger.Size = new System.Drawing.Size(100, 17);
            this.chkTrigger.TabIndex = 15;
            this.chkTrigger.Text = "Generar Trigger";
            this.chkTrigger.UseVisualStyleBackColor = true;
            // 
            // cbGenerarFk
            // 
            this.cbGenerarFk.AutoSize = true;
            this.cbGenerarFk.Location = new System.Drawing.Point(223, 500);
            this.cbGenerarFk.Name = "cbGenerarFk";
            this.cbGenerarFk.Size = new System.Drawing.Size(127, 17);
            this.cbGenerarFk.TabIndex = 16;
            this.cbGenerarFk.Text = "Generar Foreign keys";
            this.cbGenerarFk.UseVisualStyleBackColor = true;
            // 
            // btnInvertirSeleccion
            // 
            this.btnInvertirSeleccion.Location = new System.Drawing.Point(98, 36);
            this.btnInvertirSeleccion.Name = "btnInvertirSeleccion";
            this.btnInvertirSeleccion.Size = new System.Drawing.Size(117, 23);
            this.btnInvertirSeleccion.TabIndex = 18;
            this.btnInvertirSeleccion.Text = "Invertir selección";
            this.btnInvertirSeleccion.UseVisualStyleBackColor = true;
            this.btnInvertirSeleccion.Click += new System.EventHandler(this.btnInvertirSeleccion_Click);
            // 
            // Script
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(534, 552);
            this.Controls.Add(this.btnInvertirSeleccion);
            this.Controls.Add(this.cbGenerarFk);
            this.Controls.Add(this.chkTrigger);
            this.Controls.Add(this.chkSequence);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDB);
            this.Controls.Add(this.btnOpenScriptPath);
            this.Controls.Add(this.btnOpenAssembly);
            this.Controls.Add(this.txtScriptName);
            this.Controls.Add(this.lblScriptName);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.txtScriptPath);
            this.Controls.Add(this.lblScriptPath);
            this.Controls.Add(this.clbTypes);
            this.Controls.Add(this.lblTyoes);
            this.Controls.Add(this.btnLoadAssembly);
            this.Controls.Add(this.txtAssemblyPath);
            this.Controls.Add(this.lblAssemblyPath);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Script";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generador de scripts";
            this.Load += new System.EventHandler(this.Script_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAssemblyPath;
        private System.Windows.Forms.TextBox txtAssemblyPath;
        private System.Windows.Forms.Button btnLoadAssembly;
        private System.Windows.Forms.Label lblTyoes;
        private System.Windows.Forms.CheckedListBox clbTypes;
        private System.Windows.Forms.Label lblScriptPath;
        private System.Windows.Forms.TextBox txtScriptPath;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.TextBox txtScriptName;
        private System.Windows.Forms.Label lblScriptName;
        private System.Windows.Forms.Button btnOpenAssembly;
        private System.Windows.Forms.OpenFileDialog ofdOpenAssembly;
        private System.Windows.Forms.Button btnOpenScriptPath;
        private System.Windows.Forms.FolderBrowserDialog fbdOpenScriptPath;
        private System.Windows.Forms.ComboBox cmbDB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkSequence;
        private System.Windows.Forms.CheckBox chkTrigger;
        private System.Windows.Forms.CheckBox cbGenerarFk;
        private System.Windows.Forms.Button btnInvertirSeleccion;
    }
}
