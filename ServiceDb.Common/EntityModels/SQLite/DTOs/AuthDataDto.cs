namespace ServiceDb.Common.EntityModels.SQLite.DTOs
{
    /// <summary>
    /// The server's answer to a successful login.
    /// </summary>
    public class AuthDataDto
    {
        public User User { get; set; } = new();
        public string Token { get; set; } = string.Empty;
    }
}
