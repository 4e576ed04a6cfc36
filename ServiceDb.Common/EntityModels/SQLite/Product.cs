/*
 * A price-list item with its list price, filed under one ProdLevel category.
 */
namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Product : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public decimal Price { get; set; }
        public int ProdLevelId { get; set; }
    }
}
