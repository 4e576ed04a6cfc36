/*
 * Builds the type and brand caches on one shared API facade and lets callers empty both with a
 * single call.
 */
using ServiceDb.Common.EntityModels.SQLite;
using System.Windows.Forms;

namespace ServiceDbClient
{
    public class DeviceDataStorage : IDeviceDataStorage
    {
        public ModelsCache<Devtype> Devtypes { get; private set; }

        public DevbrandCache Devbrands { get; private set; }

        public DeviceDataStorage(IApiFacade apiFacade)
        {
            Devtypes = new ModelsCache<Devtype>(apiFacade);
            Devbrands = new DevbrandCache(apiFacade);
        }

        /// <summary>
        /// Clears both caches together so types and brands are reloaded from the same point.
        /// </summary>
        public void ClearCaches()
        {
            Devtypes.ClearCache();
            Devbrands.ClearCache();
        }
    }
}
