/*
 * Declares the client's server calls: generic read, create, update and delete for any IBaseModel,
 * then order, engineer and user queries and login. FormUsers treats a null from CreateAsync or
 * UpdateAsync as failure and skips its reload.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient
{
    public interface IApiFacade
    {
        void SetMessagingMode(bool showMessageOnError);
        void ReloadServerAddress();
        Task<T?> ReadAsync<T>(int id) where T : IBaseModel;
        Task<IEnumerable<T>> ReadAllAsync<T>() where T : IBaseModel;
        Task<T?> CreateAsync<T>(T entity) where T : IBaseModel;
        Task<T?> UpdateAsync<T>(T entity) where T : IBaseModel;
        /// <summary>
        /// DeleteAsync returns the HTTP status code rather than an entity.
        /// </summary>
        Task<System.Net.HttpStatusCode> DeleteAsync<T>(int id) where T : IBaseModel;
        Task<IEnumerable<ProdLevel>> GetTopProdlevelsAsync();
        Task<IEnumerable<OrderDto>> GetOrdersShortAsync();
        Task<IEnumerable<OrderDto>> GetOrdersShortAsync(FilterDto filter);
        Task<IEnumerable<Order>> GetOrdersExtendedAsync(FilterDto filter);
        Task<int> GetOrdersMaxnum();
        Task<IEnumerable<Engineer>> GetEngineersAsync(bool? isActive = null);
        Task<IEnumerable<User>> GetUsersAsync(bool? isActive = null);
        Task<bool> AuthenticateUser(string login, string password);
    }
}
