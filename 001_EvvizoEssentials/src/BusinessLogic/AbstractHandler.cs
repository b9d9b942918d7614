using Evvizo.Framework.Persistencia;

namespace Evvizo.Framework.BusinessLogic {
	/// <summary>
	/// Saves and deletes views through the entities they wrap.
	/// </summary>
	public abstract class AbstractHandler {
		public static void Persist<T>(T view) where T : AbstractView {
			view.SynchronizeCollections();
			Entity.Persist(view.MapToBaseEntity());
		}

		public static void Delete(AbstractView view) {
			view.SynchronizeCollections();
			Entity.Delete(view.MapToBaseEntity());
		}
	}
}
