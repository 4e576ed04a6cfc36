/*
 * An accessory name tied to one device type through DevtypeId.
 */
namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Devaccessory : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public int DevtypeId { get; set; }
    }
}
