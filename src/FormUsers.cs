/*
 * Lists the users fetched from the API, sorted by name, and after a successful add or edit fetches
 * the whole list again so the box shows the server's copy. Both add and edit go through
 * ShowDialogUser. The API call runs only when the dialog returns OK, and the reload only when that
 * call returns non-null. A double-click goes through the edit button, so it passes the same
 * checks.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient;

/// <summary>
/// The users list for admins: add and edit through DialogUserEdit.
/// </summary>
public partial class FormUsers : Form
{
    private readonly IApiFacade _apiFacade;
    private List<User> _users = new();

    public FormUsers(IApiFacade apiFacade)
    {
        InitializeComponent();
        _apiFacade = apiFacade;
        Icon = Icon.FromHandle(Properties.Resources.icons8_users_48.GetHicon());
    }

    private async Task LoadContentAsync()
    {
        // OrderBy uses the default string comparer, so a user with a null Name sorts first.
        _users = (await _apiFacade.GetUsersAsync()).OrderBy(x => x.Name).ToList();
        listBoxUsers.DataSource = _users;
        listBoxUsers.DisplayMember = nameof(User.Name);
        listBoxUsers.ValueMember = nameof(User.Id);
    }

    private async void FormUsers_Load(object sender, EventArgs e)
    {
        await LoadContentAsync();
    }

    private async void buttonAdd_Click(object sender, EventArgs e)
    {
        var user = new User { IsActive = true };
        if (ShowDialogUser(user) == DialogResult.OK && await _apiFacade.CreateAsync(user) is not null)
        {
            await LoadContentAsync();
        }
    }

    private async void buttonEdit_Click(object sender, EventArgs e)
    {
        // With nothing selected, SelectedItem is null, the pattern fails and no dialog opens.
        if (listBoxUsers.SelectedItem is User user
            && ShowDialogUser(user) == DialogResult.OK
            && await _apiFacade.UpdateAsync(user) is not null)
        {
            await LoadContentAsync();
        }
    }

    private DialogResult ShowDialogUser(User user)
    {
        using var dialog = new DialogUserEdit(user, _users.Select(x => x.Name).ToList());
        dialog.StartPosition = FormStartPosition.CenterParent;
        return dialog.ShowDialog();
    }

    private void listBoxUsers_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        buttonEdit.PerformClick();
    }

    private void FormUsers_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            // KeyPreview is on, so Escape reaches the form even while the list has focus.
            case Keys.Escape:
                Close();
                break;
        }
    }
}
