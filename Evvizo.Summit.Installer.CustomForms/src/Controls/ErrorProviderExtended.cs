/*
 * Extends the WinForms error provider to check a list of registered controls against per-control
 * rules: non-empty text, a regular expression, or a custom check raised through the Validating
 * event. Each check sets or clears the provider's error string and tints the control's background.
 * EnableValidation hooks each control's own Validating event so leaving a control runs
 * ValidateControl and then Validate, while HasError runs every check on demand. The only error
 * state is the base provider's error string per control, which Refresh, HasTabError and
 * GetFirstControlError read back without re-running rules. After each check, ValidatingTab is
 * raised and, if ShowTooltip is set, all tooltips are resynced.
 */
namespace Evvizo.Summit.Installer.CustomForms.Controls
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Text.RegularExpressions;
	using System.ComponentModel;

	public class ErrorProviderExtended : ErrorProvider
	{
		public delegate void ValidatingHandler(ValidationControl ValidationControl);
		public delegate void ValidatingTabHandler(ValidationControl ValidationControl);
		private ValidationControlCollection _validationcontrols = new ValidationControlCollection();
		private bool _showTooltip = false;

		public event ValidatingHandler Validating;

		public event ValidatingTabHandler ValidatingTab;

		public ErrorProviderExtended()
		{
			this.Icon = (Icon)Resource.ResourceManager.GetObject("iValidation_x16");
		}

		public bool ShowIcon
		{
			get
			{
				if (this.Icon == null)
					return false;

				return true;
			}

			set
			{
				// Only false has an effect, swapping in the "iEmpty" resource; setting true leaves
				// the current icon.
				if (value == false)
					this.Icon = (Icon)Resource.ResourceManager.GetObject("iEmpty");
			}
		}

		public bool ShowTooltip
		{
			get
			{
				return _showTooltip;
			}
			set
			{
				_showTooltip = value;
			}
		}

		public ValidationControlCollection Controls
		{
			get
			{
				return _validationcontrols;
			}
			set
			{
				_validationcontrols = value;
			}
		}

		/// <summary>
		/// Reads the current error strings without re-running any rule, and raises ValidatingTab
		/// for every control, not just those with errors.
		/// </summary>
		public bool Refresh()
		{
			bool HasError = false;

			for (int i=0; i <= this.Controls.Count -1; i++ )
			{
				if (this.GetError( (Control) this.Controls[i].ControlObj ) != "")
					HasError=true;

				if (this.ValidatingTab !=null)
					this.ValidatingTab(this.Controls[i]);
			} // foreach

			return HasError;
		}
		public bool HasError()
		{
			// if found an error return true else return false
			bool HasError = false;

			// call all the Validating to check for posible error.
			for (int i=0; i <= this.Controls.Count -1; i++ )
			{
				if(this.Controls[i].Validate)
					ValidateControl(this.Controls[i].ControlObj);

				// Custom rules are raised here directly, so a handler must be attached or this
				// call throws.
				if ( this.Controls[i].ValidationRule == ErrorProviderExtended_ValidationRule.Custom )
					Validating(this.Controls[i]);

				if (this.GetError( (Control) this.Controls[i].ControlObj ) != "")
					HasError=true;
			} // foreach

			return HasError;
		}

		public bool HasTabError(TabPage tabPageParent)
		{
			// if found an error on the tab page return true else return false
			string strErr;
			bool HasError = false;

			for (int i=0; i <= this.Controls.Count -1; i++ )
			{
				// Tab pages are matched by Name, not by reference, and the loop stops at the first
				// error found.
				if (this.Controls[i].TabPageParent.Name == tabPageParent.Name)
				{
					strErr = this.GetError( (Control) this.Controls[i].ControlObj );
					if ( strErr != "")
					{
						HasError=true;
						break;
					}
				}

			} // foreach


			return HasError;

		}

		public ValidationControl GetFirstControlError()
		{
			ValidationControl strFirstControlWithError = null;

			for (int i=0; i <= this.Controls.Count -1; i++ )
			{
				string Err;
				Err = this.GetError( (Control) this.Controls[i].ControlObj );
				if ( Err != "")
				{
					strFirstControlWithError = this.Controls[i];
					// The found error text is written back into the entry's ErrorMessage, so the
					// returned object is changed; null is returned when no control has an error.
					strFirstControlWithError.ErrorMessage = Err;
					break;
				}
			} // foreach


			return strFirstControlWithError;

		}

		public void EnableValidation()
		{
			for (int i=0; i <= this.Controls.Count -1; i++ )
			{
				// Each call adds another handler to every control with Validate set.
				if (this.Controls[i].Validate)
					((Control) this.Controls[i].ControlObj).Validating += new  CancelEventHandler(ErrorProviderExtended_Validating);
			} // foreach
		}

		public  void ClearAllErrorMessages()
		{
			for (int i=0; !(i > this.Controls.Count -1); i++ )
				SetError( (Control) this.Controls[i].ControlObj, "" );

		}

		private void ValidateControl(object sender)
		{
			for (int i=0; i <= this.Controls.Count -1; i++ )
			{
				// Matches by Equals against the sending control, and every matching entry is
				// validated.
				if ( this.Controls[i].ControlObj.Equals(sender) )
				{
					if (this.Controls[i].Validate)
					{
						Validate(this.Controls[i]);
					}
				}
			} // foreach
		}

		private void ShowToolTip(ValidationControl vc, string error)
		{
			ToolTip ott = vc.ErrorToolTip; 
			Control cnt = (Control) vc.ControlObj; 

			if (ott == null)
				ott = vc.ErrorToolTip = new ToolTip();

			ott.ShowAlways = true;
			ott.Active = true;
			ott.ToolTipIcon = ToolTipIcon.Info;
			ott.ToolTipTitle = vc.DisplayName;


			// The tooltip is anchored at the control's center, e.g. a 200x20 box shows it at
			// offset (100,10).
			ott.Show( error, cnt, cnt.Width/2, cnt.Height/2 );
		}
		
		private void HideToolTip(ValidationControl vc)
		{
			ToolTip ott = vc.ErrorToolTip; 
			Control cnt = (Control) vc.ControlObj; 

			if (ott != null)
			{
				ott.Active = false;
				ott.Hide( cnt );
			}
		}

		private void ShowErrorTooltip()
		{
			string error;

			// Walks every registered control, not only the one just checked, so all tooltips
			// follow the current error strings.
			foreach(ValidationControl vc in this.Controls)
			{
				error = this.GetError( (Control) vc.ControlObj );
				if ( error == "" )
					HideToolTip(vc);
				else
					ShowToolTip(vc, error);
			}
		}

		private void Validate(ValidationControl validationControl)
		{
			if ( validationControl.ValidationRule == ErrorProviderExtended_ValidationRule.Required )
			{
				if ( ((Control) validationControl.ControlObj).Text == "" )
				{
					((Control) validationControl.ControlObj).BackColor = System.Drawing.Color.LemonChiffon;
					SetError ( (Control) validationControl.ControlObj, validationControl.ErrorMessage );
				}
				else
				{
					((Control) validationControl.ControlObj).BackColor = System.Drawing.Color.White;
					SetError ( (Control) validationControl.ControlObj, "" );
				}
			}

			if ( validationControl.ValidationRule == ErrorProviderExtended_ValidationRule.RegularExpression )
			{
				// IsMatch succeeds on a match anywhere in the text unless the pattern is anchored,
				// e.g. "\d+" accepts "ab1".
				Regex r = new Regex( validationControl.RegularExpression );
				if ( r.IsMatch( ((Control) validationControl.ControlObj).Text ) )
				{
					((Control) validationControl.ControlObj).BackColor = System.Drawing.Color.White;
					SetError ( (Control) validationControl.ControlObj, "" );
				}
				else
				{
					((Control) validationControl.ControlObj).BackColor = System.Drawing.Color.LemonChiffon;
					SetError ( (Control) validationControl.ControlObj, validationControl.ErrorMessage );
				}
			}

			// For Custom rules the event handler is expected to call SetError itself; nothing is
			// cleared here.
			if ( validationControl.ValidationRule == ErrorProviderExtended_ValidationRule.Custom )
			{
				Validating(validationControl);
			}


			if (this.ValidatingTab !=null)
				this.ValidatingTab(validationControl);


			if ( _showTooltip )
				ShowErrorTooltip();

		}

		/// <summary>
		/// e.Cancel is never set, so focus still moves on when the control is invalid.
		/// </summary>
		private void ErrorProviderExtended_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateControl(sender);
		}
	}

}
