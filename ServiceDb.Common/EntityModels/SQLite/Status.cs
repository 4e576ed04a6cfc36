namespace ServiceDb.Common.EntityModels.SQLite
{
    public class Status : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Position of the status in lists, from 1 up.
        /// </summary>
        public int Sequence { get; set; }
    }
}
