/*
 * A device type, with the brands offered for it and the accessories it can come with.
 */
using System.Collections.Generic;

namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Devtype : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public List<Devbrand> Devbrands { get; set; } = new();
        public List<Devaccessory> Devaccessories { get; set; } = new();
    }
}
