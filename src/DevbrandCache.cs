/*
 * Extends the generic model cache for brands with name-sorted lookups that include brands flagged
 * as universal.
 */
using ServiceDb.Common.EntityModels.SQLite;
using System.Collections.Generic;
using System.Linq;

namespace ServiceDbClient
{
    public class DevbrandCache : ModelsCache<Devbrand>
    {
        public DevbrandCache(IApiFacade apiFacade) : base(apiFacade)
        {
            
        }
        /// <summary>
        /// Joins the given type's own brands with every cached universal brand and sorts by name;
        /// Concat keeps duplicates, so a universal brand also listed under the type appears twice.
        /// </summary>
        public List<Devbrand> GetByDevtype(Devtype dt)
        {
            return dt.Devbrands
                .Concat(_cache.Where(db => db.IsUniversalType))
                .OrderBy(x => x.Name)
                .ToList();
        }

        public List<Devbrand> GetUniversalBrands()
        {
            return _cache
                .Where(db => db.IsUniversalType)
                .OrderBy(x => x.Name)
                .ToList();
        }
    }
}
