using System;

namespace Evvizo.Framework.Exceptions
{
	/// <summary>
	/// Reports a business-key breach such as a duplicate. The offending record is kept in
	/// TroublingObject, which may be null and stays settable after construction.
	/// </summary>
	public class LogicalKeyViolationException:Exception
	{
		private Object _troublingObject;
		public Object TroublingObject
		{
			get
			{
				return _troublingObject;
			}
			set
			{
				_troublingObject = value;
			}
		}

		public LogicalKeyViolationException(Object troublingObject)
			: base()
		{
			TroublingObject = troublingObject;
		}

		public LogicalKeyViolationException(String message, Object troublingObject)
			: base(message)
		{
			TroublingObject = troublingObject;
		}


		/// <summary>
		/// Keeps the underlying failure as InnerException.
		/// </summary>
		public LogicalKeyViolationException(String message, Exception innerException, Object troublingObject)
			: base(message, innerException)
		{
			TroublingObject = troublingObject;
		}
	}
}
