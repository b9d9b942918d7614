namespace Evvizo.Framework.Persistencia
{
	/// <summary>
	/// Abstract base for persisted entities; cannot be instantiated directly. Keeps the state
	/// flags Entity uses to decide between insert and update and to lazy-load references.
	/// </summary>
	public abstract class BasicEntity
	{
		private bool _isModified;
		private bool _isLoaded;
		private bool _isDeleted;

		protected BasicEntity()
		{
		}

		/// <summary>
		/// True once the identity property holds a value other than zero.
		/// </summary>
		public bool HasId
		{
			get
			{
				System.Reflection.PropertyInfo identity = EntityManager.GetIdFieldProperty(GetType());
				object value = identity == null ? null : identity.GetValue(this, null);
				return value != null && System.Convert.ToInt64(value) != 0;
			}
		}

		public bool IsLoaded
		{
			get { return _isLoaded; }
			set { _isLoaded = value; }
		}

		protected virtual bool IsModified
		{
			get { return _isModified; }
			set { _isModified = value; }
		}

		internal bool IsDeleted
		{
			get { return _isDeleted; }
			set { _isDeleted = value; }
		}

		public void SetModified(bool modified)
		{
			IsModified = modified;
		}
	}
}
