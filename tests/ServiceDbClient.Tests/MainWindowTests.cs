/*
 * Exercises the main window's commands: changing user, cancelling that change, resetting the
 * cache, hiding the toolbar, the about box, and Escape on the grid. The constructor signs in a
 * user without admin rights and then an admin. This leaves two logins for the login form to offer,
 * with the admin as the current user, as the enabled delete button in the first test shows.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient.Tests;

public class MainWindowTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;

    public MainWindowTests(ServerFixture server)
    {
        _server = server;
        _server.SignIn(isAdmin: false);
        _server.SignIn();
    }

    [Fact]
    public void ChangingToAUserWhoIsNoAdminTakesTheAdminCommands() => Ui.Run(async () =>
    {
        var main = await _server.ShowMain();
        Assert.True(Ui.Field<ToolStripItem>(main, "toolStripButtonDelete").Enabled);
        Ui.Answer<FormLogin>(login =>
        {
            Ui.Field<TextBox>(login, "textBoxLogin").Text = "user";
            Ui.Click(login, "buttonOk");
        }, login => Ui.Field<TextBox>(login, "textBoxLogin").AutoCompleteCustomSource.Count == 2);
        Ui.ClickTool(main, "сменитьПользователяToolStripMenuItem");

        // After the change the window stays open, and the delete button and the program settings
        // item are disabled for the user without admin rights.
        Assert.True(main.Visible && main.Enabled);
        Assert.False(AuthDataStorage.IsAdmin);
        Assert.False(Ui.Field<ToolStripItem>(main, "toolStripButtonDelete").Enabled);
        Assert.False(Ui.Field<ToolStripItem>(main, "настройкиПрограммыToolStripMenuItem").Enabled);
    });

    [Fact]
    public void CancellingTheChangeOfUserClosesTheMainWindow() => Ui.Run(async () =>
    {
        var main = await _server.ShowMain();
        var closing = false;
        main.FormClosing += (_, _) => closing = true;
        Ui.Answer<FormLogin>(login => Ui.Click(login, "buttonCancel"));
        Ui.ClickTool(main, "сменитьПользователяToolStripMenuItem");

        // Cancelling the login must close the main window, not keep the previous user signed in.
        Assert.True(closing);
        Assert.False(main.Visible);
    });

    [Fact]
    public void ResetCacheReloadsTheListsAndTheViewMenuHidesTheToolbar() => Ui.Run(async () =>
    {
        var main = await _server.ShowMain();
        var statuses = Ui.Field<CheckedListBox>(main, "checkedListBoxStatuses");
        var before = statuses.Items.Count;
        await _server.Api.CreateAsync(new Status { Name = "Ждёт запчасть", Sequence = 9 });
        Ui.ClickTool(main, "сброситькэшToolStripMenuItem");
        // The status is created straight through the Api, so only the cache reset can bring it
        // into the list. The wait is for exactly one more item than before.
        await Ui.Until(() => statuses.Items.Count == before + 1, "the new status");

        Ui.ClickTool(main, "toolStripShowMenu");
        Assert.False(Ui.Field<ToolStrip>(main, "toolStripMenu").Visible);
    });

    [Fact]
    public void TheAboutBoxNamesTheProgramAndEscapeResetsTheFilter() => Ui.Run(async () =>
    {
        var main = await _server.ShowMain();
        string? shown = null;
        Ui.Answer<AboutBox1>(about =>
        {
            shown = Ui.Field<Label>(about, "labelProductName").Text;
            Ui.Click(about, "okButton");
        });
        Ui.ClickTool(main, "оПрограммеToolStripMenuItem");
        Assert.Equal("ServiceDbClient", shown);

        Ui.Field<CheckBox>(main, "checkBoxRepeatedFilter").Checked = true;
        // Escape on the grid must clear a checked filter box.
        Ui.Press(Ui.Field<DataGridView>(main, "dgvOrders"), Keys.Escape);
        Assert.False(Ui.Field<CheckBox>(main, "checkBoxRepeatedFilter").Checked);
    });
}
