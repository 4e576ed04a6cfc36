/*
 * Drives the admin windows for users, device brands and engineers against the fixture's server
 * while signed in as admin. Each test queues answers for the dialogs a button will open before
 * clicking that button. It then checks the outcome both in the windows and through the API. In the
 * users test the answers are nested, and each inner one waits through its ready condition until
 * the list shows the previous change, so the steps run strictly one after another.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient.Tests;

public class UsersBrandsEngineersTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;

    public UsersBrandsEngineersTests(ServerFixture server)
    {
        _server = server;
        // Runs before every test, since xUnit makes a new instance for each; the admin is created
        // only once per fixture.
        _server.SignIn();
    }

    /// <summary>
    /// An accepted name must leave labelError hidden. A refused one shows it and keeps the dialog
    /// open, so it is closed here.
    /// </summary>
    private static void EditUser(string name, bool refused = false) => Ui.Answer<DialogUserEdit>(dialog =>
    {
        Ui.Field<TextBox>(dialog, "textBoxName").Text = name;
        Ui.Click(dialog, "buttonSave");
        Assert.Equal(refused, Ui.Field<Label>(dialog, "labelError").Visible);
        if (refused) dialog.Close();
    });

    [Fact]
    public void AnAdminAddsAndEditsAUserAndATakenNameIsRefused() => Ui.Run(async () =>
    {
        var main = await _server.ShowMain();
        // The users window opens from the main menu, so its whole session is scripted before the
        // menu click; the outer answer waits until the list has loaded.
        Ui.Answer<FormUsers>(users =>
        {
            var list = Ui.Field<ListBox>(users, "listBoxUsers");
            EditUser("Новиков");
            Ui.Click(users, "buttonAdd");
            // Answers the same open window again once the new name appears, because Answer matches
            // any visible window of that type.
            Ui.Answer<FormUsers>(_ =>
            {
                list.SelectedItem = list.Items.Cast<User>().Single(u => u.Name == "Новиков");
                EditUser("Новиков А.");
                Ui.Click(users, "buttonEdit");
                Ui.Answer<FormUsers>(_ =>
                {
                    // admin already exists from SignIn, so adding another user with that name must
                    // be refused.
                    EditUser("admin", refused: true);
                    Ui.Click(users, "buttonAdd");
                    users.Close();
                }, _ => list.Items.Cast<User>().Any(u => u.Name == "Новиков А."));
            }, _ => list.Items.Cast<User>().Any(u => u.Name == "Новиков"));
        }, users => Ui.Field<ListBox>(users, "listBoxUsers").Items.Count > 0);
        // The scripted answers above run once this click opens the users window.
        Ui.ClickTool(main, "пользователиToolStripMenuItem");

        var stored = await _server.Api.GetUsersAsync();
        // The rename left exactly one active user under the new name and none under the old one.
        Assert.Equal(1, stored.Count(u => u.Name == "Новиков А." && u.IsActive));
        Assert.Equal(1, stored.Count(u => u.Name == "admin"));
        Assert.DoesNotContain(stored, u => u.Name == "Новиков");
    });

    [Fact]
    public void ABrandAddedForTwoTypesAndMadeUniversalFollowsInTheMainWindow() => Ui.Run(async () =>
    {
        // Three types: the brand is attached to two of them, while Принтер is left out to show it
        // is not offered there until the brand is made universal.
        var tablet = (await _server.Api.CreateAsync(new Devtype { Name = "Планшет" }))!;
        await _server.Api.CreateAsync(new Devtype { Name = "Монитор" });
        var printer = (await _server.Api.CreateAsync(new Devtype { Name = "Принтер" }))!;
        var main = await _server.ShowMain();
        var types = Ui.Field<ComboBox>(main, "comboBoxDevType");
        var brands = Ui.Field<ComboBox>(main, "comboBoxDevBrand");
        // Selects a type in the main window and calls the handler a user's choice would trigger.
        // It then allows 300 ms for the brand list to refill and reports whether Lenovo is
        // offered.
        async Task<bool> Offered(Devtype type)
        {
            types.SelectedValue = type.Id;
            Ui.Raise(main, "comboBoxDevType_SelectionChangeCommitted", EventArgs.Empty);
            await Task.Delay(300);
            return brands.Items.Cast<Devbrand>().Any(b => b.Name == "Lenovo");
        }

        var formBrands = _server.Create<FormBrands>();
        formBrands.Show();
        var list = Ui.Field<ListBox>(formBrands, "listBoxBrands");
        await Ui.Until(() => list.DataSource is not null, "the brands");
        Ui.Answer<DialogBrandAdd>(dialog =>
        {
            Ui.Field<TextBox>(dialog, "textBoxName").Text = "Lenovo";
            var typeList = Ui.Field<CheckedListBox>(dialog, "checkedListBoxTypes");
            for (var i = 0; i < typeList.Items.Count; i++)
                typeList.SetItemChecked(i, ((Devtype)typeList.Items[i]).Name is "Планшет" or "Монитор");
            Ui.Click(dialog, "buttonSave");
        }, dialog => Ui.Field<CheckedListBox>(dialog, "checkedListBoxTypes").Items.Count >= 3);
        Ui.Click(formBrands, "buttonBrandAdd");
        var lenovo = (await _server.Api.ReadAllAsync<Devbrand>()).Single(b => b.Name == "Lenovo");
        // The server must hold Lenovo tied to exactly the two checked types.
        Assert.Equal(new[] { "Монитор", "Планшет" }, lenovo.Devtypes.Select(t => t.Name).OrderBy(n => n));
        Assert.True(await Offered(tablet));
        Assert.False(await Offered(printer));

        await Ui.Until(() => list.Items.Cast<Devbrand>().Any(b => b.Name == "Lenovo"), "the new brand");
        list.SelectedItem = list.Items.Cast<Devbrand>().Single(b => b.Name == "Lenovo");
        // Selecting the brand must fill the types list with its two types.
        await Ui.Until(() => Ui.Field<ListBox>(formBrands, "listBoxTypes").Items.Count == 2, "the brand's types");
        Ui.Answer<DialogBrandAdd>(dialog =>
        {
            Assert.Equal("Lenovo", Ui.Field<TextBox>(dialog, "textBoxName").Text);
            Ui.Field<CheckBox>(dialog, "checkBoxUniversal").Checked = true;
            Ui.Click(dialog, "buttonSave");
        }, dialog => Ui.Field<CheckedListBox>(dialog, "checkedListBoxTypes").CheckedItems.Count == 2);
        Ui.Click(formBrands, "buttonBrandEdit");
        // The brands window clears checkBoxType once the brand fits every type.
        await Ui.Until(() => !Ui.Field<CheckBox>(formBrands, "checkBoxType").Checked, "the brand to fit every type");
        // Now universal, Lenovo must also be offered for Принтер.
        Assert.True(await Offered(printer));
    });

    [Fact]
    public void AnEngineerMadeInactiveIsNoLongerOfferedForOrders() => Ui.Run(async () =>
    {
        await _server.Api.CreateAsync(new Engineer { Name = "Егоров" });
        var formEngineers = _server.Create<FormEngineers>();
        formEngineers.Show();
        var list = Ui.Field<ListBox>(formEngineers, "listBox1");
        await Ui.Until(() => list.Items.Count > 0, "the engineers");
        // The engineer created above is selected so that Edit acts on it.
        list.SelectedItem = list.Items.Cast<Engineer>().Single(x => x.Name == "Егоров");
        Ui.Answer<DialogEngineerEdit>(dialog =>
        {
            Ui.Field<TextBox>(dialog, "textBoxName").Text = "Егоров А.";
            Ui.Field<CheckBox>(dialog, "checkBoxIsActive").Checked = false;
            Ui.Click(dialog, "buttonSave");
        });
        Ui.Click(formEngineers, "buttonEdit");
        // Waits for the renamed engineer to appear as inactive in the list.
        await Ui.Until(() => list.Items.Cast<Engineer>().Any(x => x.Name == "Егоров А." && !x.IsActive), "the edit");

        var form = _server.Create<FormOrder>();
        form.Show();
        var engineers = Ui.Field<ComboBox>(form, "comboBoxEngineer");
        await Ui.Until(() => engineers.DataSource is not null, "the order form");
        // Neither the old nor the new name may be offered in the order form's engineer list.
        Assert.DoesNotContain(engineers.Items.Cast<Engineer>(), x => x.Name.StartsWith("Егоров"));
    });
}
