/*
 * A model name tied to one brand through DevbrandId.
 */
namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Devmodel : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public int DevbrandId { get; set; }
    }
}
