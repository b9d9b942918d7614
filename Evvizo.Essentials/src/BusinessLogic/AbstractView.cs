using Evvizo.Framework.Persistencia;

namespace Evvizo.Framework.BusinessLogic {
	/// <summary>
	/// A view wraps one entity; SynchronizeCollections copies the view's lists into it.
	/// </summary>
	public abstract class AbstractView {
		public abstract Entity MapToBaseEntity();

		public virtual void SynchronizeCollections() {
		}
	}
}
