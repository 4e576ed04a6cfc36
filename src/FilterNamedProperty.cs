using System.Reflection;
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient
{
    /// <summary>
    /// A customer field that the orders filter can search: the name shown in the filter panel and
    /// the FilterDto property that takes the text.
    /// </summary>
    public class FilterNamedProperty
    {
        public FilterNamedProperty(string name, string propertyName)
        {
            Name = name;
            Value = typeof(FilterDto).GetProperty(propertyName);
        }

        public string Name { get; }
        public PropertyInfo? Value { get; }

        public override string ToString() => Name;
    }
}
