/*
 * Fetches the server's active users in a one-off request, using its own short-lived HttpClient
 * rather than a shared one. Parsing the address, sending the request and checking the status are
 * three separately guarded stages. Each failure is logged, shown to the user in a message box and
 * turned into a null result. A caller can therefore tell an unreachable or failing server (null)
 * from one that answered with a list.
 */
using ServiceDb.Common.EntityModels.SQLite;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace ServiceDbClient
{
    public static class ApiAvailabilityChecker
    {
        private const string endpointName = "users?active=true";

        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A non-null url takes precedence over the serverUrl setting, so an address can be probed
        /// without changing the setting.
        /// </summary>
        public async static Task<IEnumerable<User>?> RetrieveLogins(string? url = null)
        {
            var urlString = url ?? Properties.Settings.Default.serverUrl;

            Uri serverAddress;
            try
            {
                serverAddress = new Uri(urlString);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to parse server address from app settings");
                MessageBox.Show($"Не удалось обработать адрес сервера:\n{ex.Message}",
                    "Ошибка обработки адреса сервера", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // The client is disposed when the method returns, which happens after the response
            // body has been read.
            using var httpClient = new HttpClient();
            httpClient.BaseAddress = serverAddress;
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            HttpResponseMessage response;
            try
            {
                response = await httpClient.GetAsync($"{endpointName}");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Failed to receive an answer from server at {httpClient.BaseAddress}");
                MessageBox.Show($"Не удалось получить ответ сервера по адресу {httpClient.BaseAddress} с ошибкой:\n{ex.Message}",
                    "Ошибка подключения к серверу", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            try
            {
                // Reached only when the server answered at all; a 4xx or 5xx status throws here
                // and is reported apart from connection failures.
                response.EnsureSuccessStatusCode();
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"Server responded with a non-success code to request at {httpClient.BaseAddress}{endpointName}");
                MessageBox.Show($"Сервер доступен, но при выполнении запроса {httpClient.BaseAddress}{endpointName} вернул ошибку:\n{ex.Message}",
                    "Ошибка выполнения запроса", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            
            return await response.Content.ReadAsAsync<IEnumerable<User>>();
        }
    }
}
