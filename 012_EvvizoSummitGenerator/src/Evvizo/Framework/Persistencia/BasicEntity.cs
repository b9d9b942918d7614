namespace Evvizo.Framework.Persistencia
{
	/// <summary>
	/// Abstract marker base for persisted entities; cannot be instantiated directly.
	/// </summary>
	public abstract class BasicEntity
	{
		protected BasicEntity()
		{
		}
	}
}
