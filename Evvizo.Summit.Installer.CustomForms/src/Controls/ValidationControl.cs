namespace Evvizo.Summit.Installer.CustomForms.Controls
{
	using System.Windows.Forms;

	/// <summary>
	/// One control that ErrorProviderExtended validates: the rule it applies, the name and message
	/// it reports, and where it shows them.
	/// </summary>
	public class ValidationControl
	{
		private Control _controlObj;
		private string _displayName = "";
		private string _errorMessage = "";
		private ErrorProviderExtended_ValidationRule _validationRule = ErrorProviderExtended_ValidationRule.Required;
		private bool _validate;
		private string _regularExpression = "";
		private ToolTip _errorToolTip;
		private TabPage _tabPageParent;

		public Control ControlObj
		{
			get { return _controlObj; }
			set { _controlObj = value; }
		}

		public string DisplayName
		{
			get { return _displayName; }
			set { _displayName = value; }
		}

		public string ErrorMessage
		{
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}

		public ErrorProviderExtended_ValidationRule ValidationRule
		{
			get { return _validationRule; }
			set { _validationRule = value; }
		}

		/// <summary>
		/// Only controls with Validate set are checked.
		/// </summary>
		public bool Validate
		{
			get { return _validate; }
			set { _validate = value; }
		}

		public string RegularExpression
		{
			get { return _regularExpression; }
			set { _regularExpression = value; }
		}

		public ToolTip ErrorToolTip
		{
			get { return _errorToolTip; }
			set { _errorToolTip = value; }
		}

		public TabPage TabPageParent
		{
			get { return _tabPageParent; }
			set { _tabPageParent = value; }
		}
	}
}
