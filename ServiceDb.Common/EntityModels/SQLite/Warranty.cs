/*
 * A warranty term, stored only as a name with its id.
 */
namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Warranty : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
    }
}
