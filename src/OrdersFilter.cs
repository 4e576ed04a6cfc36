/*
 * Holds one process-wide orders filter in a static field, changed only through static setters.
 * LoadFilter and ExportFilter move it to and from JSON. Reset clears its scalar criteria but keeps
 * its lists. Because all callers share the same FilterDto, a change made anywhere is seen
 * everywhere.
 */
using ServiceDb.Common.EntityModels.SQLite;
using System.Reflection;
using System.Text.Json;

namespace ServiceDbClient
{
    public class OrdersFilter
    {
        private OrdersFilter(){}
        /// <summary>
        /// The single shared instance; LoadFilter may swap it, so callers holding an older
        /// reference from GetFilter stop seeing later changes.
        /// </summary>
        private static FilterDto _filter = new();
        public static FilterDto GetFilter()
        {
            return _filter;
        }
        public static void LoadFilter(string serializedFilter)
        {
            // Blank input, malformed JSON or a literal null all leave the current filter
            // untouched, since exceptions are swallowed and only a non-null result is assigned.
            if (string.IsNullOrWhiteSpace(serializedFilter))
                return;

            FilterDto? filter = null;

            try
            {
                filter = JsonSerializer.Deserialize<FilterDto>(serializedFilter);
            }
            catch { }

            if (filter is not null)
            {
                _filter = filter;
            }
        }
        public static string ExportFilter()
        {
            return JsonSerializer.Serialize(_filter);
        }
        public static void Reset()
        {
            // Every property whose current value is not a list is set to null, so the status list
            // keeps its contents after a reset.
            foreach (PropertyInfo property in typeof(FilterDto).GetProperties())
            {
                if (property.GetValue(_filter) is not System.Collections.IList)
                {
                    property.SetValue(_filter, null);
                }
            }
        }
        public static void SetDateStart(DateTime value)
        {
            _filter.DateStart = value;
        }
        public static void SetDateEnd(DateTime value)
        {
            _filter.DateEnd = value;
        }
        public static void SetTypeId(int value)
        {
            _filter.TypeId = value;
        }
        public static void SetBrandId(int value)
        {
            _filter.BrandId = value;
        }
        public static void SetModelName(string value)
        {
            _filter.Model = value;
        }
        public static void SetSerial(string value)
        {
            _filter.Serial = value;
        }
        public static void SetOnlyWarranties(bool value)
        {
            _filter.OnlyWarranties = value;
        }
        public static void SetOnlyRepeated(bool value)
        {
            _filter.OnlyRepeated = value;
        }
        public static void SetEngineerId(int value)
        {
            _filter.EngineerId = value;
        }
        public static void AddStatusId(int value)
        {
            // Adding an Id that is already present does nothing, so the list holds no duplicates.
            if (!_filter.StatusIds.Contains(value))
            {
                _filter.StatusIds.Add(value);
            }
        }
        public static void RemoveStatusId(int value)
        {
            // Removes every copy of the value; an absent value is a no-op.
            _ = _filter.StatusIds.RemoveAll(x => x == value);
        }
    }
}
