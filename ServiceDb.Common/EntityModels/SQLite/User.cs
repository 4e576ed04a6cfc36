/*
 * A program user, with flags for whether the account is active and has admin rights.
 */
namespace ServiceDb.Common.EntityModels.SQLite
{
    public class User : INamedModel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
    }
}
