using System.Collections.Generic;

namespace ServiceDb.Common.EntityModels.SQLite
{
    /// <summary>
    /// A category of the price list; top categories have no ParentId.
    /// </summary>
    public class ProdLevel : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public int? ParentId { get; set; }
        public List<ProdLevel> ChildLevels { get; set; } = new();
        public List<Product> Products { get; set; } = new();
    }
}
