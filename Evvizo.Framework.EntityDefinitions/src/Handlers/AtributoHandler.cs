using System.Collections.Generic;
using Evvizo.Framework.EntityDefinitions.Entitys;
using Evvizo.Framework.EntityDefinitions.Views;
using Evvizo.Framework.BusinessLogic;
using Evvizo.Framework.BusinessLogic.Handlers;
using Evvizo.Framework.BusinessLogic.Views.Filters;
using Evvizo.Framework.BusinessLogic.Views.Order;

namespace Evvizo.Framework.EntityDefinitions.Handlers
{
    /// <summary>
    /// Static lookups for attributes; unlike the other handlers it offers no sort order overloads.
    /// </summary>
    public class AtributoHandler : AbstractHandler
    {
        /// <summary>
        /// Returns null, not an exception, when no attribute has this id.
        /// </summary>
        public static AtributoView FindById(int id)
        {
            AtributoEntity entity = AtributoEntity.FindById(id);
            if (entity == null) return null;

            return new AtributoView(entity);
        }
        

        /// <summary>
        /// Each matching entity is wrapped in a new AtributoView; no match gives an empty list,
        /// never null.
        /// </summary>
        public static List<AtributoView> FindBy(List<ViewFilter> filters)
        {
            List<AtributoView> views = new List<AtributoView>();
            var list = AtributoEntity.FindBy(Filter.MapViewFiltersToEntityFilters(filters));
            foreach (var entity in list) views.Add(new AtributoView(entity));
            
            return views;
        }

        
        /// <summary>
        /// Loads every stored attribute in the order AtributoEntity.FindAll returns them.
        /// </summary>
        public static List <AtributoView> FindAll()
        {
            List<AtributoView> views = new List<AtributoView>();
            var list = AtributoEntity.FindAll();
            foreach (var entity in list) views.Add(new AtributoView(entity));
            
            return views;
        }

    }
}
