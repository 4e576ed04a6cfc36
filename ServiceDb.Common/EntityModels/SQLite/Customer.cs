/*
 * A customer's name, with an optional phone and address, that orders link to.
 */
namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Customer
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string? Phone { get; set; }
        public string? Address { get; set; }
    }
}
