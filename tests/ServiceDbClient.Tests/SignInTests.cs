/*
 * Exercises the login window against the fixture's server. One test signs in correctly and checks
 * the main window's colouring. Another tries three wrong passwords. A third starts from an
 * unreachable saved address, which makes the login open the settings. The last checks that the API
 * facade picks up a changed address. The constructor makes sure an active user exists, the one
 * entry the login's autocomplete is expected to list.
 */
using Microsoft.Extensions.DependencyInjection;
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDbClient.Properties;

namespace ServiceDbClient.Tests;

public class SignInTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;

    public SignInTests(ServerFixture server)
    {
        _server = server;
        // Creates Петров only when the server has no users, so later tests in the class don't add
        // a second login.
        if (!_server.Api.GetUsersAsync().Result.Any())
            _server.Api.CreateAsync(new User { Name = "Петров", IsActive = true }).Wait();
    }

    [Fact]
    public void SignInOpensTheMainWindowWithTheServersOrders() => Ui.Run(async () =>
    {
        var status = await _server.Api.CreateAsync(new Status { Name = "Принят", Sequence = 1 });
        // Dated 30 days back, repeated and under warranty, so the date, repeat and warranty cells
        // each have a highlight to show on the single row.
        await _server.Api.CreateAsync(new Order { Docnum = 7, Date = DateTime.Today.AddDays(-30), StatusId = status!.Id, IsRepeated = true, IsWarranty = true });
        // The stored colour for this status is expected as the whole row's background.
        StatusesColorsStorage.AddColor(status.Id, Color.Khaki);

        var login = _server.Create<FormLogin>();
        login.Show();
        // One name in the autocomplete list shows that the users have loaded.
        await Ui.Until(() => Ui.Field<TextBox>(login, "textBoxLogin").AutoCompleteCustomSource.Count == 1, "the logins");
        Ui.Field<TextBox>(login, "textBoxLogin").Text = "Петров";
        Ui.Click(login, "buttonOk");
        await Ui.Until(() => login.DialogResult == DialogResult.OK, "the sign-in");

        var main = _server.Create<FormMain>();
        main.Show();
        var grid = Ui.Field<DataGridView>(main, "dgvOrders");
        await Ui.Until(() => grid.Rows.Count == 1, "the orders");
        grid.Refresh();
        Assert.Equal(7, grid.Rows[0].Cells["Docnum"].Value);
        // Compared by ARGB because Color equality also compares names, so Khaki and an equal
        // unnamed colour would differ.
        Assert.Equal(Color.Khaki.ToArgb(), grid.Rows[0].DefaultCellStyle.BackColor.ToArgb());
        Assert.Equal(Settings.Default.repeatHlCol, grid.Rows[0].Cells["IsRepeated"].Style.BackColor);
        Assert.Equal(Settings.Default.warrntyHlCol, grid.Rows[0].Cells["IsWarranty"].Style.BackColor);
        Assert.Equal(Settings.Default.timeHlCol, grid.Rows[0].Cells["Date"].Style.BackColor);
        // Clears the stored sign-in so it doesn't carry into later tests.
        AuthDataStorage.Clear();
    });

    [Fact]
    public void AWrongPasswordIsRefusedAndTheThirdClosesTheLogin() => Ui.Run(async () =>
    {
        var login = _server.Create<FormLogin>();
        login.Show();
        await Ui.Until(() => Ui.Field<TextBox>(login, "textBoxLogin").AutoCompleteCustomSource.Count == 1, "the logins");
        Ui.Field<TextBox>(login, "textBoxLogin").Text = "Петров";
        Ui.Field<TextBox>(login, "textBoxPassword").Text = "неверный";
        // Each wrong password shows labelError and leaves the user signed out; the first two keep
        // the dialog open, and the third sets DialogResult to Cancel.
        for (var attempt = 1; attempt <= 3; attempt++)
        {
            Ui.Click(login, "buttonOk");
            await Ui.Until(() => Ui.Field<Label>(login, "labelError").Visible, "the refusal");
            Assert.False(AuthDataStorage.IsLoggedIn);
            Assert.Equal(attempt < 3 ? DialogResult.None : DialogResult.Cancel, login.DialogResult);
            // Hiding the label again lets the next wait detect a fresh refusal.
            if (attempt < 3) Ui.Field<Label>(login, "labelError").Visible = false;
        }
    });

    [Fact]
    public void AnUnreachableServerOpensTheSettingsAndTheSavedAddressIsUsed() => Ui.Run(async () =>
    {
        // A port just released by the listener has nothing listening on it, so requests to the
        // saved address fail.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        Settings.Default.serverUrl = $"http://127.0.0.1:{((System.Net.IPEndPoint)listener.LocalEndpoint).Port}/";
        listener.Stop();
        var messages = new List<string>();
        // Answers the error message and the settings window that the login is expected to open;
        // the settings answer types in the fixture's address and saves.
        Ui.AnswerMessage(DialogResult.OK, messages);
        Ui.Answer<FormSettings>(settings =>
        {
            Ui.Field<TextBox>(settings, "textBoxAddress").Text = _server.Url;
            Ui.Click(settings, "buttonSave");
        });

        var login = _server.Create<FormLogin>();
        login.Show();
        await Ui.Until(() => Ui.Field<TextBox>(login, "textBoxLogin").AutoCompleteCustomSource.Count == 1, "the logins");
        // Exactly one message must have been shown, and it must be the no-response error.
        Assert.StartsWith("Не удалось получить ответ сервера", messages.Single());
        Assert.Equal(_server.Url, Settings.Default.serverUrl);
    });

    [Fact]
    public void AnAddressSavedAfterAFailedRequestIsUsed()
    {
        Settings.Default.serverUrl = "http://127.0.0.1:9/";
        var api = _server.Services.GetRequiredService<IApiFacade>();
        api.SetMessagingMode(false);
        // With nothing answering at this address, the user list comes back empty rather than
        // throwing.
        Assert.Empty(api.GetUsersAsync().Result);

        Settings.Default.serverUrl = _server.Url;
        // The facade picks up the new URL only after ReloadServerAddress.
        api.ReloadServerAddress();
        Assert.NotEmpty(api.GetUsersAsync().Result);
    }
}
