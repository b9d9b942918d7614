/*
 * Keeps a typed list of ValidationControl entries, reachable by position or by passing a control,
 * which GetIndex resolves by comparing control names while ignoring case.
 */
namespace Evvizo.Summit.Installer.CustomForms.Controls
{
	using System;
	using System.Windows.Forms;
	using System.Collections;

	public class ValidationControlCollection: CollectionBase
	{

		public ValidationControlCollection()
		{
		
		}

		// Get the Control at specified index location.
		public ValidationControl this[ int ListIndex ]
		{
			get
			{
				return( ( ValidationControl ) List[ ListIndex ] );
			}
			set
			{
				List[ ListIndex ] = value;
			}
		}
		/// <summary>
		/// Lookup is by Name, so two controls sharing a name resolve to the first entry.
		/// </summary>
		public ValidationControl this[ object pControl ]
		{
			 get
			 {
				 if (pControl == null)
				 {
					 return null;
				 }

					if (GetIndex(((Control) pControl).Name) >=0)
					{
						return ( (ValidationControl) List[GetIndex(((Control) pControl).Name)] );
					}
					else
					{
						// An unknown control yields a fresh ValidationControl that is not added to
						// the list.
						return new ValidationControl();
					}
			 }
			 set
			 {
				 if (pControl == null)
				 {
					 return;
				 }

					if (GetIndex(((Control) pControl).Name) >=0)
					{
						List[GetIndex(((Control) pControl).Name)] = value;
					}
					else
					{
						// Assigning to an unregistered control is silently ignored.
						return;
					}
			 }
		}

		private int  GetIndex(string ControlName)
		{
			for (int i=0 ;i <= this.Count-1  ;  i++)
			{
				// ToUpper makes the match case-insensitive, e.g. "txtName" finds "TXTNAME"; -1
				// means not found.
				if (((Control) this[i].ControlObj).Name.ToUpper() == ControlName.ToUpper())
				{
					return  i;
				}
			}
			return -1;
		}

		public void Add (ValidationControl pControl)
		{
			if (pControl == null)
				return;

			List.Add (pControl);
		}


		public void Remove( object pControl )
		{
			if (pControl == null)
				return;

			// Only the first entry whose name matches is removed.
			int index = GetIndex(((Control) pControl).Name ); 
			if (index >=0)
			{
				List.RemoveAt( index );
			}

		}
	}
}
