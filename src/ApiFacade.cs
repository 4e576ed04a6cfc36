/*
 * Wraps the client's REST calls behind one HttpClient, configured from the serverUrl setting and,
 * if a login is stored, a bearer token. Generic create, read, update and delete methods build
 * their route from the model type's lowercased, pluralized name. The remaining methods call fixed
 * routes for orders, production levels, engineers, users and login. Each request method catches
 * every exception, logs it, shows it in a message box unless SetMessagingMode turned that off, and
 * returns a fallback (null, an empty list or 0) instead of throwing. ReloadServerAddress replaces
 * the shared client when the address setting changes.
 */
using Humanizer;
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDb.Common.EntityModels.SQLite.DTOs;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace ServiceDbClient
{
    public class ApiFacade : IApiFacade
    {
        private readonly static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaced as a whole by ReloadServerAddress rather than reconfigured; the null!
        /// initializer only satisfies nullable checking, since the constructor always assigns it.
        /// </summary>
        private HttpClient _httpClient = null!;
        private readonly System.Net.Http.IHttpClientFactory _httpClientFactory;
        /// <summary>
        /// Defaults to true; when false, request failures are only logged. AuthenticateUser ignores
        /// this flag and never shows a message.
        /// </summary>
        private bool _showMessageOnError = true;


        public ApiFacade(System.Net.Http.IHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
            _httpClient = httpClientFactory.CreateClient();
            // If the setting cannot be parsed, construction still succeeds with no BaseAddress;
            // every request method uses a relative route, so those calls then fail at call time
            // and take their own catch path.
            try
            {
                _httpClient.BaseAddress = new Uri(Properties.Settings.Default.serverUrl);
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to parse server address from app settings");
            }
            _httpClient.DefaultRequestHeaders.Accept.Clear();
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // The token is read only here, so a later login or logout through AuthDataStorage does
            // not change this instance's Authorization header.
            if (AuthDataStorage.IsLoggedIn)
            {
                // берем пример отсюда: https://dzone.com/articles/net-web-api-authentication-with-json-web-token-aspn
                _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AuthDataStorage.Token);
            }
        }

        /// <summary>
        /// Lowercases the type name, then pluralizes it with Humanizer: Engineer gives engineers
        /// and ProdLevel gives prodlevels, so the route is always a single lowercase word.
        /// </summary>
        private static string GetPluralName<T>() where T : IBaseModel
        {
            return typeof(T).Name.ToLower().Pluralize();
        }

        public void SetMessagingMode(bool showMessageOnError)
        {
            _showMessageOnError = showMessageOnError;
        }
        /// <summary>
        /// On a parse error the previous client and address are kept. HttpClient rejects a
        /// BaseAddress change after its first request, so the address goes to a fresh client that
        /// takes over the headers.
        /// </summary>
        public void ReloadServerAddress() {
            try
            {
                var httpClient = _httpClientFactory.CreateClient();
                httpClient.BaseAddress = new Uri(Properties.Settings.Default.serverUrl);
                // The copied headers include Accept and any Authorization set by the constructor,
                // so a reload keeps the token this instance started with.
                foreach (var header in _httpClient.DefaultRequestHeaders)
                    httpClient.DefaultRequestHeaders.TryAddWithoutValidation(header.Key, header.Value);
                _httpClient = httpClient;
            }
            catch (Exception e)
            {
                _logger.Error(e, "Failed to parse server address from app settings");
            }
        }

        public async Task<T?> ReadAsync<T>(int id) where T : IBaseModel
        {
            var tname = GetPluralName<T>();
            try
            {
                // Ids of 0 or below are rejected before any request; the thrown exception goes
                // through the same log-and-return-default path as a failed call.
                if (id <= 0)
                    throw new ArgumentException("Неверный идентификатор записи (отрицательное значение)", nameof(id));

                // For example, ReadAsync<Engineer>(5) sends GET engineers/5.
                HttpResponseMessage response = await _httpClient.GetAsync($"{tname}/{id}");
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<T>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Model {tname}/{id} read all error", new object[] { tname, id.ToString() });
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // For reference-type models this is null, whether the record was missing (a 404
                // throws above) or the call failed.
                return default;
            }
        }
        public async Task<IEnumerable<T>> ReadAllAsync<T>() where T : IBaseModel
        {
            var tname = GetPluralName<T>();
            try
            {
                HttpResponseMessage response = await _httpClient.GetAsync($"{tname}");
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IEnumerable<T>>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Model {tname} read all error", new object[] { tname });
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failure yields an empty list, which looks the same as a server with no
                // records.
                return new List<T>();
            }
        }
        public async Task<T?> CreateAsync<T>(T entity) where T : IBaseModel
        {
            var tname = GetPluralName<T>();
            try
            {
                // POSTs to the collection route; the returned model is the one the server sends
                // back, not the entity that was passed in.
                HttpResponseMessage response = await _httpClient.PostAsJsonAsync($"{tname}", entity);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<T>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Model {tname} create error", new object[] { tname });
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return default;
            }
        }
        public async Task<T?> UpdateAsync<T>(T entity) where T : IBaseModel
        {
            var tname = GetPluralName<T>();
            try
            {
                // PUTs to the collection route plus the entity's own Id, for example users/7 for a
                // User with Id 7, so the Id must already be set.
                HttpResponseMessage response = await _httpClient.PutAsJsonAsync($"{tname}/{entity.Id}", entity);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<T>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Model {tname}/{id} update error", new object[] { tname, entity.Id.ToString() });
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return default;
            }
        }
        public async Task<System.Net.HttpStatusCode> DeleteAsync<T>(int id) where T : IBaseModel
        {
            var tname = GetPluralName<T>();
            try
            {
                HttpResponseMessage response = await _httpClient.DeleteAsync($"{tname}/{id}");
                response.EnsureSuccessStatusCode();
                return response.StatusCode;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Model {tname}/{id} delete error", new object[] { tname, id.ToString() });
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure this is default(HttpStatusCode), numeric 0, which matches no defined
                // status code, so a comparison with a success code such as OK fails.
                return default;
            }
        }


        public async Task<IEnumerable<ProdLevel>> GetTopProdlevelsAsync()
        {
            try
            {
                // A fixed route that does not go through GetPluralName.
                HttpResponseMessage response = await _httpClient.GetAsync("prodlevels/top");
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IEnumerable<ProdLevel>>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Get prodlevels/top error");
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<ProdLevel>();
            }
        }

        public async Task<IEnumerable<OrderDto>> GetOrdersShortAsync()
        {
            try
            {
                HttpResponseMessage response = await _httpClient.GetAsync($"orders");
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IEnumerable<OrderDto>>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Get orders error");
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<OrderDto>();
            }
        }
        /// <summary>
        /// Unlike the parameterless overload, which GETs all orders, this one POSTs the filter as a
        /// JSON body and gets a server-side filtered list.
        /// </summary>
        public async Task<IEnumerable<OrderDto>> GetOrdersShortAsync(FilterDto filter)
        {
            try
            {
                HttpResponseMessage response = await _httpClient.PostAsJsonAsync($"orders/filtered-short", filter);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IEnumerable<OrderDto>>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Get orders/maxnum error");
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<OrderDto>();
            }
        }
        /// <summary>
        /// Takes the same filter as GetOrdersShortAsync but returns full Order entities instead of
        /// OrderDto.
        /// </summary>
        public async Task<IEnumerable<Order>> GetOrdersExtendedAsync(FilterDto filter)
        {
            try
            {
                HttpResponseMessage response = await _httpClient.PostAsJsonAsync($"orders/filtered-extended", filter);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IEnumerable<Order>>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Get orders/maxnum error");
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<Order>();
            }
        }
        public async Task<int> GetOrdersMaxnum()
        {
            try
            {
                var response = await _httpClient.GetAsync("orders/maxnum");
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<int>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Get orders/maxnum error");
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns 0 both on failure and when the server reports 0, so the two cannot be
                // told apart here.
                return default;
            }
        }

        public async Task<IEnumerable<Engineer>> GetEngineersAsync(bool? isActive)
        {
            string uri;
            // A bool interpolates as True or False, so isActive true gives engineers?active=True;
            // null omits the query and requests all engineers.
            if (isActive.HasValue)
                uri = $"engineers?active={isActive}";
            else
                uri = $"engineers";

            try
            {
                HttpResponseMessage response = await _httpClient.GetAsync(uri);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IEnumerable<Engineer>>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Get Engineers error");
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<Engineer>();
            }
        }

        public async Task<IEnumerable<User>> GetUsersAsync(bool? isActive = null)
        {
            string uri;
            // Builds the route the same way as GetEngineersAsync; the default of null requests all
            // users.
            if (isActive.HasValue)
                uri = $"users?active={isActive}";
            else
                uri = $"users";

            try
            {
                HttpResponseMessage response = await _httpClient.GetAsync(uri);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<IEnumerable<User>>();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Get Users error");
                if (_showMessageOnError)
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<User>();
            }
        }

        /// <summary>
        /// Posts the credentials to login and stores the returned auth data globally in
        /// AuthDataStorage, where later-constructed ApiFacade instances read the token.
        /// </summary>
        public async Task<bool> AuthenticateUser(string login, string password)
        {
            try
            {
                var loginDto = new LoginDto { Name = login, Password = password };
                HttpResponseMessage response = await _httpClient.PostAsJsonAsync("login", loginDto);
                response.EnsureSuccessStatusCode();
                var authDataDto = await response.Content.ReadAsAsync<AuthDataDto>();
                AuthDataStorage.Store(authDataDto);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "User {name} authentication error", login);
                // Any failure clears the stored data, so a failed attempt also ends a previously
                // stored login; the only result the caller gets is false, with no message shown.
                AuthDataStorage.Clear();
                return false;
            }
        }
    }
}
