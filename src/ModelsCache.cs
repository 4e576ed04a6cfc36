/*
 * Keeps an in-memory list of models of one type in front of the API facade. FillCacheAsync clears
 * the list and reloads every record, and GetItemAsync reads from the list first and only calls the
 * API on a miss. Remove, Replace and ReplaceBulk keep the list in step with local edits by
 * matching on Id. BindToComboBox hands the same list instance to a combo box as its data source.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient
{
    public class ModelsCache<T> where T : IBaseModel
    {
        private readonly IApiFacade _apiFacade;
        /// <summary>
        /// Internal rather than private, so other code in the assembly can read or change this list
        /// directly.
        /// </summary>
        internal readonly List<T> _cache = new();
        public ModelsCache(IApiFacade apiFacade)
        {
            _apiFacade = apiFacade;
        }
        public async Task FillCacheAsync()
        {
            _cache.Clear();
            _cache.AddRange(await _apiFacade.ReadAllAsync<T>());
        }
        public void ClearCache()
        {
            _cache.Clear();
        }
        public void Remove(int id)
        {
            // RemoveAll drops every entry with this Id, so any duplicates go too; an unknown Id
            // does nothing.
            _ = _cache.RemoveAll(x => x.Id == id);
        }
        public void Replace(T item)
        {
            // The old entry is removed and the new one appended, so a replaced item moves to the
            // end of the list.
            Remove(item.Id);
            _cache.Add(item);
        }
        public void ReplaceBulk(List<T> items)
        {
            // Old copies are removed first and all items are then appended in their given order;
            // two items with the same Id in the list both end up cached.
            foreach (T item in items)
            {
                Remove(item.Id);
            }
            _cache.AddRange(items);
        }
        public async Task<T?> GetItemAsync(int id)
        {
            T? cachedItem = _cache.Find(x => x.Id == id);
            if (cachedItem is not null) return cachedItem;

            // Only a found item is added, so a missing Id calls the API again on every lookup.
            T? selectedItem = await _apiFacade.ReadAsync<T>(id);
            if (selectedItem is not null)
                _cache.Add(selectedItem);
            return selectedItem;
        }
        public void BindToComboBox(ComboBox comboBox, string DisplayMember = nameof(IBaseModel.Name))
        {
            comboBox.DataSource = _cache;
            comboBox.DisplayMember = DisplayMember;
            comboBox.ValueMember = nameof(IBaseModel.Id);
        }
    }
}
