#region Auto-generated usings


using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvizo.Summit.Installer.BusinessLogic.BusinessObjects.Operations;
using Evvizo.Summit.Installer.CustomForms.Controls;

#endregion

namespace Evvizo.Summit.Installer.CustomForms.Operations
{
    /// <summary>
    /// This class builds a form...
    /// </summary>
    public class RestoreDatabase : Form
    {
        #region Fields

        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.GroupBox gbRestoreDatabase;
        private System.Windows.Forms.Button btnAcept;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtDataBaseName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkWindowsAuthentication;
        private System.Windows.Forms.ComboBox cmbInstance;
        private System.Windows.Forms.Button btnRed;
        private System.ComponentModel.IContainer components = null;

        private ErrorProviderExtended _errorProviderEx = new ErrorProviderExtended();
        private bool _generate = false;
        private string _installationPath = "";
        private string _db = "";

        #endregion

        #region Constructors
        public RestoreDatabase()
        {
            InitializeComponent();
            // Every close passes through Custom_FormClosing, including the Close calls from the
            // Aceptar and Cancel buttons and the title bar.
            FormClosing += Custom_FormClosing;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Must end with a directory separator, because RestoreDb and UpdateAppConfig append file
        /// names to it directly.
        /// </summary>
        public string InstallationPath
        {
            get
            {
                return _installationPath;
            }
            set
            {
                _installationPath = value;
            }
        }

        /// <summary>
        /// Must be set before the form is shown, because RestoreDatabase_Load copies it into
        /// txtDataBaseName only once.
        /// </summary>
        public string Db
        {
            get
            {
                return _db;
            }
            set
            {
                _db = value;
            }
        }
        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Auto-generated methods

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreDatabase));
            this.lblServer = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.gbRestoreDatabase = new System.Windows.Forms.GroupBox();
            this.chkWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.btnAcept = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDataBaseName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbInstance = new System.Windows.Forms.ComboBox();
            this.btnRed = new System.Windows.Forms.Button();
            this.gbRestoreDatabase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(15, 22);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(41, 13);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "&Server:";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(108, 89);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(46, 13);
            this.lblUser.TabIndex = 2;
            this.lblUser.Text = "&Usuario:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(90, 121);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(64, 13);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "&Contraseña:";
            // 
            // txtUser
            // 
            this.txtUser.BackColor = System.Drawing.SystemColors.Window;
            this.txtUser.Location = new System.Drawing.Point(160, 86);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(141, 20);
            this.txtUser.TabIndex = 4;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(160, 118);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(141, 20);
            this.txtPassword.TabIndex = 5;
            // 
            // gbRestoreDatabase
            // 
            this.gbRestoreDatabase.Controls.Add(this.btnRed);
            this.gbRestoreDatabase.Controls.Add(this.chkWindowsAuthentication);
            this.gbRestoreDatabase.Controls.Add(this.cmbInstance);
            this.gbRestoreDatabase.Controls.Add(this.txtPassword);
            this.gbRestoreDatabase.Controls.Add(this.lblServer);
            this.gbRestoreDatabase.Controls.Add(this.txtUser);
            this.gbRestoreDatabase.Controls.Add(this.lblUser);
            this.gbRestoreDatabase.Controls.Add(this.lblPassword);
            this.gbRestoreDatabase.Location = new System.Drawing.Point(12, 12);
            this.gbRestoreDatabase.Name = "gbRestoreDatabase";
            this.gbRestoreDatabase.Size = new System.Drawing.Size(379, 151);
            this.gbRestoreDatabase.TabIndex = 6;
            this.gbRestoreDatabase.TabStop = false;
            this.gbRestoreDatabase.Text = "SQL Server";
            // 
            // chkWindowsAuthentication
            // 
            this.chkWindowsAuthentication.AutoSize = true;
            this.chkWindowsAuthentication.Checked = true;
            this.chkWindowsAuthentication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWindowsAuthentication.Location = new System.Drawing.Point(161, 63);
            this.chkWindowsAuthentication.Name = "chkWindowsAuthentication";
            this.chkWindowsAuthentication.Size = new System.Drawing.Size(140, 17);
            this.chkWindowsAuthentication.TabIndex = 6;
            this.chkWindowsAuthentication.Text = "Windows authentication";
            this.chkWindowsAuthentication.UseVisualStyleBackColor = true;
            this.chkWindowsAuthentication.CheckedChanged += new System.EventHandler(this.chkWindowsAuthentication_CheckedChanged);
            // 
            // btnAcept
            // 
            this.btnAcept.Location = new System.Drawing.Point(316, 228);
            this.btnAcept.Name = "btnAcept";
            this.btnAcept.Size = new System.Drawing.Size(75, 24);
            this.btnAcept.TabIndex = 7;
            this.btnAcept.Text = "&Aceptar";
            this.btnAcept.UseVisualStyleBackColor = true;
            this.btnAcept.Click += new System.EventHandler(this.btnAcept_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDataBaseName);
            this.groupBox1.Location = new System.Drawing.Point(14, 169);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 53);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Db";
            // 
            // txtDataBaseName
            // 
            this.txtDataBaseName.Location = new System.Drawing.Point(16, 19);
            this.txtDataBaseName.Name = "txtDataBaseName";
            this.txtDataBaseName.ReadOnly = true;
            this.txtDataBaseName.Size = new System.Drawing.Size(343, 20);
            this.txtDataBaseName.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(235, 228);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbInstance
            // 
            this.cmbInstance.FormattingEnabled = true;
            this.cmbInstance.Location = new System.Drawing.Point(62, 18);
            this.cmbInstance.Name = "cmbInstance";
            this.cmbInstance.Size = new System.Drawing.Size(239, 21);
            this.cmbInstance.TabIndex = 7;
            // 
            // btnRed
            // 
            this.btnRed.AutoSize = true;
            this.btnRed.FlatAppearance.BorderSize = 0;
            this.btnRed.Image = Resource.pSearch_x16;
            this.btnRed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRed.Location = new System.Drawing.Point(320, 17);
            this.btnRed.Name = "btnRed";
            this.btnRed.Size = new System.Drawing.Size(53, 23);
            this.btnRed.TabIndex = 12;
            this.btnRed.Text = "Red";
            this.btnRed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRed.UseVisualStyleBackColor = true;
            this.btnRed.Click += new System.EventHandler(this.btnRed_Click);
            // 
            // RestoreDatabase
            // 
            this.AcceptButton = this.btnAcept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 263);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAcept);
            this.Controls.Add(this.gbRestoreDatabase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evvizo Summit - Generar db";
            this.Load += new System.EventHandler(this.RestoreDatabase_Load);
            this.gbRestoreDatabase.ResumeLayout(false);
            this.gbRestoreDatabase.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Events

        private void btnAcept_Click(object sender, EventArgs e)
        {
            // A validation error, such as an empty instance, stops the operation before any
            // message or database work.
            if (_errorProviderEx.HasError())
            {
                Controls.ValidationControl vc = _errorProviderEx.GetFirstControlError();
                SetControlErrorFocus(vc);
                MessageBox.Show(this, string.Format("Los datos cargados no son correctos. Por favor corrija los errores.\r\n\r\n- {0}: {1}", vc.DisplayName, vc.ErrorMessage), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult result = MessageBox.Show(string.Format("Generación:\r\n\r\n  - Db: {0}\r\n  - Usuario: {1}\r\n  - Contraseña: {2}\r\n  - Rol: {3}\r\n\r\n¿Está seguro que deséa continuar con la operación?", txtDataBaseName.Text, "Evvizo.Summit", "password", "sysadmin"),
            Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Cancel)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // The configuration is updated only after the restore succeeded, and the form closes
            // only if both steps succeeded, so on failure the user stays on the dialog.
            bool result1 = true, result2 = true;
            result1 = RestoreDb();
            if (result1)
            {
                result2 = UpdateAppConfig();
            }
            // The wait cursor is reset before any close attempt, so the exit prompt in
            // Custom_FormClosing shows with a normal cursor.
            Cursor.Current = Cursors.Default;

            if (result1 && result2)
                Close();
        }

        private void RestoreDatabase_Load(object sender, EventArgs e)
        {
            // The read-only box mirrors Db; RestoreDb passes this text as the target database
            // name, so the two stay equal.
            txtDataBaseName.Text = _db;
            CargarValidadores();
            // The load passes true and btnRed_Click passes false to GetAvailableSqlServers, so the
            // first list differs from the one loaded by the Red button.
            LoadAvailableSQLServers(true);
            HabilitarControles();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected virtual void Custom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _generate is set only at the end of a successful RestoreDb. After that, closing
            // never asks for confirmation, even if UpdateAppConfig then failed.
            if (!_generate)
            {
                DialogResult result = MessageBox.Show("La operación no fue completada. ¿Desea salir de todos modos?",
                    Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        private void ErrorProviderEx_Validating(ValidationControl ValidationControl)
        {
            // The user and password fields use the Custom rule, so they are required only while
            // enabled, that is, while SQL authentication is selected.
            if (ValidationControl.DisplayName == "Usuario" && txtUser.Enabled)
            {
                if (txtUser.Text == "")
                {
                    _errorProviderEx.SetError(txtUser, "El valor es requerido.");
                    txtUser.BackColor = Color.LemonChiffon;
                }
                else
                {
                    _errorProviderEx.SetError(txtUser, "");
                    txtUser.BackColor = SystemColors.Window;
                }
            }

            if (ValidationControl.DisplayName == "Contraseña" && txtPassword.Enabled)
            {
                if (txtPassword.Text == "")
                {
                    _errorProviderEx.SetError(txtPassword, "El valor es requerido.");
                    txtPassword.BackColor = Color.LemonChiffon;
                }
                else
                {
                    _errorProviderEx.SetError(txtPassword, "");
                    txtPassword.BackColor = SystemColors.Window;
                }
            }
        }

        private void chkWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            HabilitarControles();
        }

        private void btnRed_Click(object sender, EventArgs e)
        {
            LoadAvailableSQLServers(false);
        }
        #endregion

        #region Private Methods

        private void HabilitarControles()
        {
            // Errors left from an earlier SQL authentication attempt are cleared here, so a
            // disabled box can no longer block Aceptar.
            if (chkWindowsAuthentication.Checked)
            {
                _errorProviderEx.SetError(txtUser, "");
                _errorProviderEx.SetError(txtPassword, "");
                txtUser.BackColor = txtPassword.BackColor = SystemColors.Window;
            }

            lblUser.Enabled = txtUser.Enabled = !chkWindowsAuthentication.Checked;
            lblPassword.Enabled = txtPassword.Enabled = !chkWindowsAuthentication.Checked;
        }

        private void CargarValidadores()
        {
            CargarValidador(cmbInstance, "Instancia", "El valor es requerido.", ErrorProviderExtended_ValidationRule.Required, _errorProviderEx);
            CargarValidador(txtUser, "Usuario", "", ErrorProviderExtended_ValidationRule.Custom, _errorProviderEx);
            CargarValidador(txtPassword, "Contraseña", "", ErrorProviderExtended_ValidationRule.Custom, _errorProviderEx);

            _errorProviderEx.Validating += ErrorProviderEx_Validating;
            _errorProviderEx.EnableValidation();
        }

        private void CargarValidador(Control control, string nombre,
           string mensajeError, Controls.ErrorProviderExtended_ValidationRule tipo, ErrorProviderExtended errorProviderEx)
        {
            ValidationControl validationControl = new ValidationControl();
            validationControl.ControlObj = control;
            validationControl.DisplayName = nombre;
            validationControl.ErrorMessage = mensajeError;
            validationControl.ValidationRule = tipo;
            validationControl.Validate = true;

            errorProviderEx.Controls.Add(validationControl);
        }

        private void SetControlErrorFocus(ValidationControl vc)
        {
            // This is an exact type match, so a control derived from TextBox takes the else branch
            // and only gets focus, without SelectAll.
            if (vc.ControlObj.GetType() == typeof(TextBox))
            {
                ((TextBox)vc.ControlObj).SelectAll();
                ((TextBox)vc.ControlObj).Focus();
            }
            else
            {
                vc.ControlObj.Focus();
            }
        }

        private bool RestoreDb()
        {
            SQLManager sqlManager = new SQLManager();
            try
            {
                // The connection uses the integrated credentials of the Windows account only when
                // the box is checked; otherwise it uses the typed user and password.
                if (chkWindowsAuthentication.Checked)
                    sqlManager.Connect(cmbInstance.Text);
                else
                    sqlManager.Connect(cmbInstance.Text, txtUser.Text, txtPassword.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("No se pudo establecer la conexión con SQL Server.\r\n\r\nInformación adicional:\r\n{0}", ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            try
            {
                // An existing database stops the operation before anything is restored or created
                // on the server.
                if (sqlManager.ExistDatabase(_db))
                {
                    MessageBox.Show(string.Format("La base de datos [{0}] existe.\r\n\r\nRealice la instalación en otra instancia de SQL Server.", _db), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // With InstallationPath "C:\App\" and Db "Summit", this reads
                // "C:\App\db\Summit.bak", writes Summit_data.mdf and Summit_log.ldf, and uses the
                // logical names Summit and Summit_log.
                sqlManager.RestoreDatabaseWithDifferentNameAndLocation(txtDataBaseName.Text,
                    string.Format("{0}db\\{1}.bak", _installationPath, _db),
                    string.Format("{0}_data.mdf", _db),
                    string.Format("{0}_log.ldf", _db),
                    _db,
                    string.Format("{0}_log", _db));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("No se pudo montar la base de datos [{0}].\r\n\r\nInformación adicional:\r\n{1}", _db, ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // An existing login is reused rather than recreated; in both cases it is then added to
            // the database below.
            if (sqlManager.ExistLogin("Evvizo.Summit"))
            {
                MessageBox.Show(string.Format("El usuario [Evvizo.Summit] existe.\r\n\r\nSe agregará a la base de datos [{0}].", _db), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                try
                {
                    sqlManager.CreateLogin("Evvizo.Summit", "password", "sysadmin", txtDataBaseName.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("No se pudo crear el usuario [Evvizo.Summit].\r\n\r\nInformación adicional:\r\n{0}", ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // This step runs after CreateLogin, so when it fails the restored database and any new
            // login stay on the server.
            try
            {
                sqlManager.AddLoginToDatabase("Evvizo.Summit", txtDataBaseName.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("No se pudo agregar el usuario [Evvizo.Summit] a la base de datos [{0}].\r\n\r\nInformación adicional:\r\n{1}", _db, ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            _generate = true;
            return true;
        }

        private bool UpdateAppConfig()
        {
            try
            {
                ConfigManager configManager = new ConfigManager();
                // The path to the client executable is built the same way as the backup path, with
                // no separator added.
                configManager.UpdateConnectionStringSQLAuthentication(_installationPath + "Evvizo.Summit.ClientSide.exe",
                _db,
                cmbInstance.Text,
                "Evvizo.Summit",
                "password");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("No se actualizar la cadena de conexión en app.config.\r\n\r\nInformación adicional:\r\n{0}", ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void LoadAvailableSQLServers(bool local)
        {
            Cursor.Current = Cursors.WaitCursor;
            // DisplayMember and ValueMember are set before DataSource, so the new binding shows
            // and returns the Name of each entry.
            cmbInstance.DisplayMember = "Name";
            cmbInstance.ValueMember = "Name";
            cmbInstance.DataSource = SQLManager.GetAvailableSqlServers(local);
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #endregion
    }
}
