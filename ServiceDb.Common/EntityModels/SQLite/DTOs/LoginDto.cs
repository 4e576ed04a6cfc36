/*
 * Holds the user name and password of a login; both start empty.
 */
namespace ServiceDb.Common.EntityModels.SQLite.DTOs
{
    public class LoginDto
    {
        public string Name { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
    }
}
