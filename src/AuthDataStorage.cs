/*
 * Keeps the current user and token in static fields shared across the process; Store overwrites
 * both and Clear resets them.
 */
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDb.Common.EntityModels.SQLite.DTOs;

namespace ServiceDbClient
{
    public static class AuthDataStorage
    {
        private static string _token = string.Empty;
        private static User? _user;

        public static string Token => _token;
        /// <summary>
        /// Login state rests on the user alone, so a stored user with an empty token still counts
        /// as logged in.
        /// </summary>
        public static bool IsLoggedIn => _user != null;
        public static bool IsAdmin => _user != null && _user.IsAdmin;

        public static void Store(AuthDataDto authData) 
        {
            _user = authData.User;
            _token = authData.Token;
        }

        public static void Clear()
        {
            _user = null;
            _token = string.Empty;
        }
    }
}
