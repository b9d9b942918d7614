using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evvizo.Summit.Installer.CustomForms.Controls;
using Evvizo.Summit.Installer.BusinessLogic.BusinessObjects.Operations;


namespace Evvizo.Summit.Installer.CustomForms.Operations
{
    /// <summary>
    /// Installer dialog that restores the bundled backup as "&lt;Db&gt;.&lt;env&gt;" on a chosen
    /// SQL Server instance, ensures the service login has access, then writes connection and
    /// environment settings for the client executable.
    /// </summary>
    public class RestoreDatabaseEntornos : Form
    {
        #region Controles
        private Label lblServer;
        private Label lblUser;
        private Label lblPassword;
        private TextBox txtUser;
        private TextBox txtPassword;
        private GroupBox gbRestoreDatabase;
        private Button btnAcept;
        private GroupBox groupBox1;
        private TextBox txtDataBaseName;
        private Button btnCancel;
        private ErrorProviderExtended _errorProviderEx = new ErrorProviderExtended();
        private CheckBox chkWindowsAuthentication;
        private ComboBox cmbInstance;
        private Button btnRed;
        private bool _generate = false;
        private string _installationPath = "";
        private string _db = "";
        private GroupBox gbEntornos;
        private ComboBox cbEntornos;
        private System.ComponentModel.IContainer components = null;
        #endregion


        public RestoreDatabaseEntornos()
        {
            InitializeComponent();

            this.FormClosing += new FormClosingEventHandler(Custom_FormClosing);
        }

       
        #region Propiedades y eventos del control
        public string InstallationPath
        {
            get
            {
                return _installationPath;
            }
            set
            {
                this._installationPath = value;
            }
        }



        public string Db
        {
            get
            {
                return _db;
            }
            set
            {
                this._db = value;
            }
        }
        #endregion


        #region Eventos formulario
        private void cbEntornos_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActualizarNombreDb();
        }

        private void btnAcept_Click(object sender, EventArgs e)
        {
          
            // Validamos los datos
            if (_errorProviderEx.HasError())
            {
                ValidationControl vc = _errorProviderEx.GetFirstControlError();
                this.SetControlErrorFocus(vc);

                MessageBox.Show(this, string.Format("Los datos cargados no son correctos. Por favor corrija los errores.\r\n\r\n- {0}: {1}", vc.DisplayName, vc.ErrorMessage), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            //pregunta si seguro quiere realizar la operacion
            DialogResult result = MessageBox.Show(string.Format("Generación:\r\n\r\n  - Db: {0}\r\n  - Usuario: {1}\r\n  - Contraseña: {2}\r\n  - Rol: {3}\r\n\r\n¿Está seguro que deséa continuar con la operación?", 
                                                            txtDataBaseName.Text, "Evvizo.Summit", "password", "sysadmin"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Cancel)
                return;

            // Realizamos la operación


            // Se agrega mensaje de espera para el usuario
            Cursor.Current = Cursors.WaitCursor;
            bool createdDb = true;
            bool updatedConfig = true;

            // Generamos la base de datos
            createdDb = this.RestoreDb();

            // Si se restauro la base de datos se actualiza el archivo app.config
            if (createdDb)
            {
                updatedConfig = this.UpdateAppConfig();
            }


            Cursor.Current = Cursors.Default;

            // The form stays open on any failure so the user can change the instance or
            // credentials and retry.
            if (createdDb && updatedConfig)
                this.Close();
        }



        /// <summary>
        /// Order matters: environments must be loaded before the name is built, and validators
        /// before the instance list is bound.
        /// </summary>
        private void RestoreDatabase_Load(object sender, EventArgs e)
        {
            // Se cargan los entornos (DEV - Desarrollo, TST - Testing, PRD - Produccion)
            this.CargarEntornos();

            // Se actualiza el nombre de la db
            this.ActualizarNombreDb();

            // Se cargan los validadores
            this.CargarValidadores();

            // Se carga la lista de instancias para el control cmbInstance
            this.LoadAvailableSQLServers(true);

            // Se habilitan/deshabilitan los controles según corresponda
            this.HabilitarControles();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected virtual void Custom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close before a successful restore, including Cancel and the title-bar button,
            // asks for confirmation; answering Cancel keeps the dialog open.
            if (!_generate)
            {
                DialogResult result = MessageBox.Show("La operación no fue completada. ¿Desea salir de todos modos?", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Custom rules for user and password apply only while the fields are enabled, so they are
        /// not required under Windows authentication.
        /// </summary>
        private void ErrorProviderEx_Validating(ValidationControl ValidationControl)
        {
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
            // Se habilitan/deshabilitan los controles según corresponda
            this.HabilitarControles();
        }

        private void btnRed_Click(object sender, EventArgs e)
        {
            this.LoadAvailableSQLServers(false);
        }
        #endregion

        private void CargarEntornos()
        {
            this.cbEntornos.Items.Add("DEV - Desarrollo");
            this.cbEntornos.Items.Add("TST - Testing");
            this.cbEntornos.Items.Add("PRD - Produccion");

            this.cbEntornos.SelectedItem = this.cbEntornos.Items[0];
        }

        /// <summary>
        /// Suffix is the first three characters of the selected item, so "DEV - Desarrollo" with Db
        /// "Summit" gives "Summit.DEV". Every entry in cbEntornos must start with its three-letter
        /// code.
        /// </summary>
        private void ActualizarNombreDb()
        {
            // Throws if no item is selected; CargarEntornos must run first, which is why Load
            // calls it before this.
            this.txtDataBaseName.Text = string.Format("{0}.{1}", _db, this.cbEntornos.SelectedItem.ToString().Substring(0, 3));
        }

        private void HabilitarControles()
        {

            // Clears errors already raised on user and password, otherwise HasError would still
            // block Aceptar after switching to Windows authentication.
            if (chkWindowsAuthentication.Checked)
            {
                // deshabilitamos los validadores para los campos usuario y password
                _errorProviderEx.SetError(txtUser, "");
                _errorProviderEx.SetError(txtPassword, "");

                // Se quita el color resaltado al campo
                txtUser.BackColor = txtPassword.BackColor = SystemColors.Window;
            }

            // seteo del estado habilitado o no de los campos de usuario y contraseña
            lblUser.Enabled = txtUser.Enabled = !chkWindowsAuthentication.Checked;
            lblPassword.Enabled = txtPassword.Enabled = !chkWindowsAuthentication.Checked;

        }

        private void CargarValidadores()
        {
            // Generamos los validadores usados por el componente de manejo de errores ErrorProviderExtended
            CargarValidador(cmbInstance, "Instancia", "El valor es requerido.", ErrorProviderExtended_ValidationRule.Required, _errorProviderEx);
            CargarValidador(txtUser, "Usuario", "", ErrorProviderExtended_ValidationRule.Custom, _errorProviderEx);
            CargarValidador(txtPassword, "Contraseña", "", ErrorProviderExtended_ValidationRule.Custom, _errorProviderEx);

            // The handler is attached before EnableValidation so the Custom rules are in place
            // when validation starts.
            _errorProviderEx.Validating += new ErrorProviderExtended.ValidatingHandler(ErrorProviderEx_Validating);
            _errorProviderEx.EnableValidation();
        }

        private void CargarValidador(Control control, string nombre, string mensajeError, ErrorProviderExtended_ValidationRule tipo, ErrorProviderExtended errorProviderEx)
        {
            ValidationControl vc1 = new ValidationControl();
            vc1.ControlObj = control;
            vc1.DisplayName = nombre;
            vc1.ErrorMessage = mensajeError;
            vc1.ValidationRule = tipo;
            vc1.Validate = true;
            errorProviderEx.Controls.Add(vc1);
        }

        private void SetControlErrorFocus(ValidationControl vc)
        {
            // Only an exact TextBox gets its text selected; subclasses and other controls just
            // receive focus.
            if (vc.ControlObj.GetType() == typeof(TextBox))
            {
                ((TextBox)vc.ControlObj).SelectAll();
                ((TextBox)vc.ControlObj).Focus();
            }
            else
            {
                ((Control)vc.ControlObj).Focus();
            }
        }


        private bool RestoreDb()
        {
            // Recomputed here rather than read from txtDataBaseName; both use the same format, so
            // they stay equal only while that format is shared.
            string database = string.Format("{0}.{1}", _db, this.cbEntornos.SelectedItem.ToString().Substring(0, 3));
            SQLManager sqlMng = new SQLManager();

            //// Se establece la conexión
            try
            {
                if (!chkWindowsAuthentication.Checked)
                    sqlMng.Connect(cmbInstance.Text, txtUser.Text, txtPassword.Text);
                else
                    sqlMng.Connect(cmbInstance.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("No se pudo establecer la conexión con SQL Server.\r\n\r\nInformación adicional:\r\n{0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Restauramos la base de datos
            try
            {
                // Refuses to overwrite: an existing database of the same name stops the whole
                // operation before anything is restored.
                if (sqlMng.ExistDatabase(database))
                {
                    MessageBox.Show(string.Format("La base de datos [{0}] existe.\r\n\r\nRealice la instalación en otra instancia de SQL Server.", database), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // Backup is read from "<InstallationPath>db\<Db>.bak", so InstallationPath must
                // end with a path separator. The last two arguments are built from _db alone,
                // without the environment suffix, while the data and log file names carry it.
                sqlMng.RestoreDatabaseWithDifferentNameAndLocation(txtDataBaseName.Text, string.Format("{0}db\\{1}.bak", _installationPath, _db), string.Format("{0}_data.mdf", database), string.Format("{0}_log.ldf", database), _db, string.Format("{0}_log", _db));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("No se pudo montar la base de datos [{0}].\r\n\r\nInformación adicional:\r\n{1}", database, ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            // Generamos el usuario y la contraseña
            if (sqlMng.ExistLogin("Evvizo.Summit"))
            {
                MessageBox.Show(string.Format("El usuario [Evvizo.Summit] existe.\r\n\r\nSe agregará a la base de datos [{0}].", database), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                try
                {
                    sqlMng.CreateLogin("Evvizo.Summit", "password", "sysadmin", database);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("No se pudo crear el usuario [Evvizo.Summit].\r\n\r\nInformación adicional:\r\n{0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }


            // Se agrega el usuario a la base de datos restaurada
            try
            {
                // Runs for both new and reused logins; a failure here leaves the database restored
                // but returns false, so the config is not written.
                sqlMng.AddLoginToDatabase("Evvizo.Summit", database);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("No se pudo agregar el usuario [Evvizo.Summit] a la base de datos [{0}].\r\n\r\nInformación adicional:\r\n{1}", database, ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            // Set only after every step succeeded; Custom_FormClosing reads it to skip the "not
            // completed" prompt.
            _generate = true;
            return true;
        }


        /// <summary>
        /// Returns false, after showing the error, if any config step throws; the restored database
        /// is left in place.
        /// </summary>
        private bool UpdateAppConfig()
        {
            string database = string.Format("{0}.{1}", _db, this.cbEntornos.SelectedItem.ToString().Substring(0, 3));
            try
            {
                ConfigManager configMng = new ConfigManager();
                // Targets the client executable next to the installer path; InstallationPath needs
                // its trailing separator here too.
                string appPath = string.Format("{0}Evvizo.Summit.ClientSide.exe", _installationPath);

                string environment = this.cbEntornos.SelectedItem.ToString();
                string env = configMng.ExistEnvironment(appPath, database, environment);

                // Both branches write the same connection string; they differ only in updating
                // versus adding the environment setting.
                if (env != string.Empty)
                {
                    configMng.AddOrUpdateConnectionStringSQLAuthentication(appPath, database, cmbInstance.Text, "Evvizo.Summit", "password");
                    configMng.UpdateAppSettingEnvironment(appPath, database, environment);
                }
                else
                {
                    configMng.AddOrUpdateConnectionStringSQLAuthentication(appPath, database, cmbInstance.Text, "Evvizo.Summit", "password");
                    configMng.AddAppSettingEnvironment(appPath, database, environment);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("No se actualizar la cadena de conexión en app.config.\r\n\r\nInformación adicional:\r\n{0}", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// true lists local instances only (used at load); false, from the Red button, searches the
        /// network.
        /// </summary>
        private void LoadAvailableSQLServers(bool local)
        {
            Cursor.Current = Cursors.WaitCursor;
            cmbInstance.DisplayMember = "Name";
            cmbInstance.ValueMember = "Name";
            // Replaces the combo's data source; any instance name typed by the user is lost.
            cmbInstance.DataSource = SQLManager.GetAvailableSqlServers(local);
            Cursor.Current = Cursors.Default;
        }

        #region Generated code
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreDatabaseEntornos));
            this.lblServer = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.gbRestoreDatabase = new System.Windows.Forms.GroupBox();
            this.btnRed = new System.Windows.Forms.Button();
            this.chkWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.cmbInstance = new System.Windows.Forms.ComboBox();
            this.btnAcept = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDataBaseName = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbEntornos = new System.Windows.Forms.GroupBox();
            this.cbEntornos = new System.Windows.Forms.ComboBox();
            this.gbRestoreDatabase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbEntornos.SuspendLayout();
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
            // cmbInstance
            // 
            this.cmbInstance.FormattingEnabled = true;
            this.cmbInstance.Location = new System.Drawing.Point(62, 18);
            this.cmbInstance.Name = "cmbInstance";
            this.cmbInstance.Size = new System.Drawing.Size(239, 21);
            this.cmbInstance.TabIndex = 7;
            // 
            // btnAcept
            // 
            this.btnAcept.Location = new System.Drawing.Point(319, 287);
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
            this.groupBox1.Location = new System.Drawing.Point(12, 228);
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
            this.btnCancel.Location = new System.Drawing.Point(238, 287);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbEntornos
            // 
            this.gbEntornos.Controls.Add(this.cbEntornos);
            this.gbEntornos.Location = new System.Drawing.Point(12, 169);
            this.gbEntornos.Name = "gbEntornos";
            this.gbEntornos.Size = new System.Drawing.Size(379, 53);
            this.gbEntornos.TabIndex = 11;
            this.gbEntornos.TabStop = false;
            this.gbEntornos.Text = "Entornos";
            // 
            // cbEntornos
            // 
            this.cbEntornos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEntornos.FormattingEnabled = true;
            this.cbEntornos.Location = new System.Drawing.Point(16, 19);
            this.cbEntornos.Name = "cbEntornos";
            this.cbEntornos.Size = new System.Drawing.Size(343, 21);
            this.cbEntornos.TabIndex = 0;
            this.cbEntornos.SelectedIndexChanged += new System.EventHandler(this.cbEntornos_SelectedIndexChanged);
            // 
            // RestoreDatabaseEntornos
            // 
            this.AcceptButton = this.btnAcept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 322);
            this.Controls.Add(this.gbEntornos);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAcept);
            this.Controls.Add(this.gbRestoreDatabase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreDatabaseEntornos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evvizo Summit - Generar db";
            this.Load += new System.EventHandler(this.RestoreDatabase_Load);
            this.gbRestoreDatabase.ResumeLayout(false);
            this.gbRestoreDatabase.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbEntornos.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
