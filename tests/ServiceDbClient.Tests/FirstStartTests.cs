/*
 * Checks the first start without a signed-in user. The message asking for at least one active user
 * is answered and kept, and the users form that follows gets one user added through the edit
 * dialog. The login form shown afterwards must then offer only that name for completion.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient.Tests;

public class FirstStartTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;

    public FirstStartTests(ServerFixture server)
    {
        _server = server;
    }

    [Fact]
    public void FirstStartLetsTestAdminAddAUserThenOffersIt() => Ui.Run(async () =>
    {
        var messages = new List<string>();
        Ui.AnswerMessage(DialogResult.OK, messages);
        // The answers are nested: the edit dialog's answer is registered only once the users
        // form's list is bound. The final close waits until that list shows one user.
        Ui.Answer<FormUsers>(users =>
        {
            Ui.Answer<DialogUserEdit>(dialog =>
            {
                Ui.Field<TextBox>(dialog, "textBoxName").Text = "Иванов";
                Ui.Click(dialog, "buttonSave");
                Ui.Answer<FormUsers>(f => f.Close(), f => Ui.Field<ListBox>(f, "listBoxUsers").Items.Count == 1);
            });
            Ui.Click(users, "buttonAdd");
        }, f => Ui.Field<ListBox>(f, "listBoxUsers").DataSource is not null);

        var login = _server.Create<FormLogin>();
        login.Show();
        var offered = Ui.Field<TextBox>(login, "textBoxLogin").AutoCompleteCustomSource;
        await Ui.Until(() => offered.Count > 0, "the logins");

        Assert.Contains("Создайте как минимум одного активного пользователя", messages.Single());
        Assert.Equal(new[] { "Иванов" }, offered.Cast<string>());
        // The stored sign-in data is cleared at the end of the test.
        AuthDataStorage.Clear();
    });
}
