/*
 * Lists engineers read through IApiFacade, sorted by name and bound to the list box, and shows the
 * selected engineer's active flag. Add, edit and delete each call the facade and reload the whole
 * list only when the call succeeds, passing the current selected position so it can be restored.
 * The admin-only buttons are switched on load from AuthDataStorage.IsAdmin, and delete checks the
 * flag again itself.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient;

public partial class FormEngineers : Form
{
    private readonly IApiFacade _apiFacade;

    public FormEngineers(IApiFacade apiFacade)
    {
        InitializeComponent();
        _apiFacade = apiFacade;
        
        Icon = Icon.FromHandle(Properties.Resources.icons8_users_48.GetHicon());
    }

    /// <summary>
    /// Index 0, the default, leaves whatever selection the binding picks. A larger index is clamped
    /// to the last item, so with 5 items a request for 7 selects 4. An empty list gives -1, which
    /// clears the selection.
    /// </summary>
    private async Task LoadContentAsync(int selectionIndex = 0)
    {
        List<Engineer> items = (await _apiFacade.ReadAllAsync<Engineer>()).OrderBy(x => x.Name).ToList();

        listBox1.DataSource = items;
        listBox1.DisplayMember = nameof(Engineer.Name);
        listBox1.ValueMember = nameof(Engineer.Id);

        if (selectionIndex > 0)
        {
            if (items.Count > selectionIndex)
            {
                listBox1.SelectedIndex = selectionIndex;
            }
            else
            {
                listBox1.SelectedIndex = (items.Count - 1);
            }
        }
    }

    private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedItem is null when nothing is selected, and the checkbox then keeps its previous
        // state. AutoCheck is off, so the checkbox only reflects the data.
        if (listBox1.SelectedItem is Engineer eng)
        {
            checkBoxIsActive.Checked = eng.IsActive;
        }
    }

    private async void FormEngineers_Load(object sender, EventArgs e)
    {
        UIHelpers.SwitchControlsStateIfAdmin(Controls, AuthDataStorage.IsAdmin);
        await LoadContentAsync();
    }

    private async void buttonAdd_Click(object sender, EventArgs e)
    {
        bool success = false;
        using (DialogTextAdd dta = new DialogTextAdd())
        {
            dta.Text = "Добавление сотрудника";
            dta.StartPosition = FormStartPosition.CenterParent;

            if (dta.ShowDialog() == DialogResult.OK)
            {
                // Each non-blank line from the dialog becomes one engineer, created one call at a
                // time. The list is reloaded once, after the dialog is disposed, if at least one
                // creation returned an item.
                foreach (string str in dta.Strings)
                {
                    if (string.IsNullOrWhiteSpace(str))
                    {
                        //Учитываем пустые строки, т.е. не добавляем такие записи и продолжаем цикл
                        continue;
                    }

                    Engineer engineer = new()
                    {
                        Name = str.Trim(),
                    };

                    Engineer? newItem = await _apiFacade.CreateAsync(engineer);
                    if (newItem is not null)
                    {
                        success = true;
                    }
                }
            }
        }

        if (success)
        {
            await LoadContentAsync(listBox1.SelectedIndex);
        }
    }

    private async void buttonEdit_Click(object sender, EventArgs e)
    {
        if (listBox1.SelectedItem is Engineer eng)
        {
            using (DialogEngineerEdit dialogEdit = new(eng))
            {
                dialogEdit.StartPosition = FormStartPosition.CenterParent;

                if (dialogEdit.ShowDialog() == DialogResult.OK)
                {
                    // The same eng instance that was handed to the edit dialog is sent here, so
                    // the update carries whatever values that object holds after the dialog.
                    Engineer? updatedItem = await _apiFacade.UpdateAsync<Engineer>(eng);
                    if (updatedItem is not null)
                    {
                        await LoadContentAsync(listBox1.SelectedIndex);
                    }
                }
            }
        }
    }

    private async void buttonDelete_Click(object sender, EventArgs e)
    {
        if (AuthDataStorage.IsAdmin == false) return;

        if (listBox1.SelectedItem is Engineer eng)
        {
            if (UIHelpers.ShowDeletionRequest() != DialogResult.OK)
            {
                return;
            }

            var deletionResult = await _apiFacade.DeleteAsync<Engineer>(eng.Id);
            // Only a 204 No Content response counts as a deletion; any other status leaves the
            // list unchanged.
            if (deletionResult == System.Net.HttpStatusCode.NoContent)
            {
                await LoadContentAsync(listBox1.SelectedIndex);
            }
        }
    }

    private void FormEngineers_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so Esc closes the form even while the list box has focus.
        switch (e.KeyCode)
        {
            case Keys.Escape:
                Close();
                break;
        }
    }

    private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        buttonEdit.PerformClick();
    }
}
