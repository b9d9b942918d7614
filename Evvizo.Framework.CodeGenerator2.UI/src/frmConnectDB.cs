/*
 * Lists the connection-string names from the application configuration, leaving out
 * "LocalSqlServer", so the user can pick one. Clicking Connect or double-clicking an entry stores
 * the list's current text in DbConnect and closes the form. Callers read DbConnect after the form
 * closes; until one of those handlers runs it stays null.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Evvizo.Framework.CodeGenerator2.UI
{
    public partial class frmConnectDB : Form
    {
        #region Attributes
        
        private string _dbConnect;

        #endregion

        #region Properties

        public string DbConnect
        {
            get
            {
                return _dbConnect;
            }
            set
            {
                _dbConnect = value;
            }
        }

        #endregion

        public frmConnectDB()
        {
            InitializeComponent();
        }

        private void frmConnectDB_Load(object sender, EventArgs e)
        {
            var section = (ConnectionStringsSection)ConfigurationManager.GetSection("connectionStrings");
            foreach (ConnectionStringSettings c in section.ConnectionStrings)
			{
                // "LocalSqlServer" is never added to the list, so it can never be chosen.
                if (c.Name == "LocalSqlServer")
                {
                    continue;
                }
			    lstDbAvailable.Items.Add(c.Name);
			}
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            _dbConnect = lstDbAvailable.Text;
            Close();
        }

        private void lstDbAvailable_DoubleClick(object sender, EventArgs e)
        {
            // The Connect handler does not use its sender or event arguments, so passing null
            // changes nothing.
            btnConnect_Click(null, null);
        }
    }
}
