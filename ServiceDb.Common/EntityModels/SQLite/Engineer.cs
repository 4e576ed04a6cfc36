/*
 * An engineer whom orders can name; a new one starts active.
 */
namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Engineer : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public bool IsActive { get; set; } = true;
    }
}
