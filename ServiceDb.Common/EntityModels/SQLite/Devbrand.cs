using System.Collections.Generic;

namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Devbrand : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// A universal brand is offered for every device type, not only for its Devtypes.
        /// </summary>
        public bool IsUniversalType { get; set; }
        public List<Devtype> Devtypes { get; set; } = new();
        public List<Devmodel> Devmodels { get; set; } = new();
    }
}
