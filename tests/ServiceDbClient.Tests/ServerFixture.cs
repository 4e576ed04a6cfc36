/*
 * Launches a separately built server process on a throwaway SQLite file and waits until it
 * answers. It then resets the client's user settings to their defaults, points them at that
 * server, and builds the client's service container. xUnit hands one instance to each test class
 * through class fixtures, so a class's tests share one database. The assembly attribute turns off
 * parallel runs because the fixture writes process-wide state: Settings.Default, the current
 * directory and the stored sign-in. Dispose tears down in reverse order: container, then process,
 * then database file.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using ServiceDbClient.Properties;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServiceDbClient.Tests;

/// <summary>
/// Starts the server stand-in on a free loopback port with a fresh database, points
/// Settings.serverUrl at it and builds the client's services as Program does.
/// </summary>
public sealed class ServerFixture : IDisposable
{
    private readonly Process _server;
    /// <summary>
    /// A GUID in the file name gives each fixture its own database, so one class's rows don't reach
    /// another.
    /// </summary>
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"servicedb-{Guid.NewGuid():N}.sqlite");

    public string Url { get; }
    public ServiceProvider Services { get; }
    public IApiFacade Api { get; }

    public ServerFixture()
    {
        var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(root.FullName, "ServiceDbClient.slnx"))) root = root.Parent!;
        // The server binary is taken from the same build configuration as the tests, judged by
        // whether the output path contains Release.
        var configuration = AppDomain.CurrentDomain.BaseDirectory.Contains("Release") ? "Release" : "Debug";
        var server = Path.Combine(root.FullName, "stubs", "ServiceDbServer", "bin", configuration, "net10.0", "ServiceDbServer.dll");

        // Port 0 lets the OS pick a free port; the listener is stopped at once so the server can
        // bind that port.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
        listener.Stop();

        _server = Process.Start(new ProcessStartInfo("dotnet",
            $"\"{server}\" --urls {Url} --Database \"{_database}\" --Logging:LogLevel:Default=Error")
        { UseShellExecute = false })!;
        // Polls the users endpoint every 100 ms. A connection failure surfaces from .Result as
        // AggregateException and is swallowed for the first 300 tries, about 30 s; after that it
        // propagates and the fixture fails.
        using var http = new HttpClient();
        for (var tries = 0; ; tries++)
        {
            try
            {
                if (http.GetAsync(Url + "users").Result.IsSuccessStatusCode) break;
            }
            catch (AggregateException) when (tries < 300)
            {
            }
            Thread.Sleep(100);
        }

        // Each fixture starts from the settings' defaults, whatever an earlier run saved.
        foreach (System.Configuration.SettingsProperty setting in Settings.Default.Properties)
            Settings.Default[setting.Name] = System.ComponentModel.TypeDescriptor.GetConverter(setting.PropertyType)
                .ConvertFromInvariantString((string)setting.DefaultValue);
        // Set after the reset loop so the defaults don't overwrite the fixture's address.
        Settings.Default.serverUrl = Url;
        Program.LoadStoredSettings();
        // Makes relative paths resolve against the test output folder.
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        AuthDataStorage.Clear();
        // Built only after the settings and stored sign-in have been reset.
        Services = Program.BuildServices();
        Api = Services.GetRequiredService<IApiFacade>();
        Api.SetMessagingMode(false);
    }

    /// <summary>
    /// Resolves forms through the registered IFormFactory instead of constructing them, so they are
    /// built from the same container as Api.
    /// </summary>
    public T Create<T>() where T : Form => Services.GetRequiredService<IFormFactory>().Create<T>()!;

    /// <summary>
    /// Signs in as FormLogin does, as an active user made for the purpose, and starts with an empty
    /// orders filter.
    /// </summary>
    public void SignIn(bool isAdmin = true)
    {
        var name = isAdmin ? "admin" : "user";
        // The user is created only on the first call for each name, so repeated sign-ins within a
        // class reuse it.
        if (Api.GetUsersAsync().Result.All(u => u.Name != name))
            Api.CreateAsync(new ServiceDb.Common.EntityModels.SQLite.User { Name = name, IsActive = true, IsAdmin = isAdmin }).Wait();
        // Authentication uses an empty password and must succeed.
        Assert.True(Api.AuthenticateUser(name, "").Result);
        OrdersFilter.LoadFilter("{}");
    }

    public async Task<FormMain> ShowMain()
    {
        var main = Create<FormMain>();
        main.Show();
        // Returns only once the orders grid is bound, or throws after Ui.Until's 20 s.
        await Ui.Until(() => Ui.Field<DataGridView>(main, "dgvOrders").DataSource is not null, "the orders");
        return main;
    }

    public void Dispose()
    {
        // The database file is deleted only after WaitForExit, once the process has exited.
        Services.Dispose();
        _server.Kill();
        _server.WaitForExit();
        File.Delete(_database);
    }
}
