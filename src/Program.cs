/*
 * Starts the client: it builds the service container, loads saved settings into the static stores,
 * shows the login dialog and, only after OK, creates and runs the main form. The container is
 * disposed when Main returns, which is after Application.Run ends.
 */
using Microsoft.Extensions.DependencyInjection;
using ServiceDb.LibHelper;
using ServiceDbClient.Properties;

namespace ServiceDbClient;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        using var services = BuildServices();
        // Settings load before any form is created, so every form made later finds the stores
        // filled.
        LoadStoredSettings();

        var formFactory = services.GetRequiredService<IFormFactory>();
        if (formFactory.ShowDialog<FormLogin>() != DialogResult.OK) return;

        var formMain = formFactory.Create<FormMain>();
        // A null form ends the program without starting a message loop.
        if (formMain is not null) Application.Run(formMain);
    }

    /// <summary>
    /// ApiFacade is transient: it reads the token only when it is made, so the forms made after
    /// login get one that sends it.
    /// </summary>
    internal static ServiceProvider BuildServices()
    {
        var services = new ServiceCollection();
        services.AddHttpClient();
        services.AddTransient<IApiFacade, ApiFacade>();
        services.AddSingleton<IDeviceDataStorage, DeviceDataStorage>();
        services.AddSingleton<IFormFactory, FormFactory>();
        services.AddSingleton<ILibHelper, DummyClass>();
        return services.BuildServiceProvider();
    }

    internal static void LoadStoredSettings()
    {
        // The saved filter is applied only when filterSave is set; reports and colours load every
        // time.
        if (Settings.Default.filterSave) OrdersFilter.LoadFilter(Settings.Default.filterObj);
        ReportsDataStorage.LoadStorage(Settings.Default.reportsObj);
        StatusesColorsStorage.LoadStorage(Settings.Default.statusesColors);
    }
}
