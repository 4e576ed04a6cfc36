/*
 * Exposes caches of device types and brands, plus ClearCaches to reset them.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient
{
    public interface IDeviceDataStorage
    {
        ModelsCache<Devtype> Devtypes { get; }
        DevbrandCache Devbrands { get; }
        void ClearCaches();
    }
}
