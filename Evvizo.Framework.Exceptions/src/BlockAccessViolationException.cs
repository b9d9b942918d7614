using System;

namespace Evvizo.Framework.Exceptions
{
	/// <summary>
	/// Thrown when a locked or blocked record is used. The offending object rides along so handlers
	/// can report or retry it; it is never checked for null.
	/// </summary>
	public class BlockAccessViolationException:Exception
	{
		private Object _blockedObject;
		public Object BlockedObject
		{
			get
			{
				return _blockedObject;
			}
			set
			{
				_blockedObject = value;
			}
		}

		/// <summary>
		/// Parameterless base leaves the default framework message.
		/// </summary>
		public BlockAccessViolationException(Object blockedObject)
			: base()
		{
			BlockedObject = blockedObject;
		}

		public BlockAccessViolationException(String message, Object blockedObject)
			: base(message)
		{
			BlockedObject = blockedObject;
		}

		public BlockAccessViolationException(String message, Exception innerException, Object blockedObject)
			:base(message,innerException)
		{
			BlockedObject = blockedObject;
		}
	}
}
