/*
 * Shows order statuses from the API facade in a list box and lets an admin add, rename, delete and
 * reorder them. Each change goes to the server first, and then LoadContentAsync fetches the full
 * list again. Order is kept in each status's Sequence number. Moving an item up or down swaps its
 * Sequence with the neighbour whose number differs by one. The _statuses list is the shared
 * working copy for binding, Sequence bounds and neighbour lookups, so it must be refreshed after
 * each change.
 */
using System.Net;
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDbClient.Properties;

namespace ServiceDbClient
{
    public partial class FormStatuses : Form
    {
        private readonly IApiFacade _apiFacade;

        /// <summary>
        /// Replaced on every load; its items are the objects bound to the list box, so SelectedItem
        /// refers to an element of this list.
        /// </summary>
        List<Status> _statuses = new();

        public FormStatuses(IApiFacade apiFacade)
        {
            InitializeComponent();
            _apiFacade = apiFacade;
            // Builds the window icon from the bitmap resource's GDI icon handle.
            Icon = Icon.FromHandle(Resources.icons8_literature_16.GetHicon());
        }

        /// <summary>
        /// A selectionindex of 0 or less leaves whatever selection the rebinding produces. A larger
        /// index is clamped to the last row: with 3 rows, index 5 selects row 2, which keeps a
        /// sensible selection after deleting the last item.
        /// </summary>
        private async Task LoadContentAsync(int selectionindex = 0)
        {
            _statuses = (await _apiFacade.ReadAllAsync<Status>()).ToList();
            listBox1.DataSource = _statuses;
            listBox1.DisplayMember = "Name";
            listBox1.ValueMember = "Id";

            if (selectionindex > 0)
            {
                if (_statuses.Count > selectionindex)
                {
                    listBox1.SelectedIndex = selectionindex;
                }
                else
                {
                    listBox1.SelectedIndex = _statuses.Count - 1;
                }
            }
        }

        private int GetMaxSequence()
        {
            // DefaultIfEmpty(0) makes an empty list yield 0 instead of throwing, so the first
            // added status gets Sequence 1.
            return _statuses.Select(x => x.Sequence).DefaultIfEmpty(0).Max();
        }

        private int GetMinSequence()
        {
            // Same empty-list rule as GetMaxSequence; the move-up handler uses it to stop at the
            // top.
            return _statuses.Select(x => x.Sequence).DefaultIfEmpty(0).Min();
        }


        private async void FormStatuses_Load(object sender, EventArgs e)
        {
            // Hides or disables controls tagged for admins before the data arrives.
            UIHelpers.SwitchControlsStateIfAdmin(Controls, AuthDataStorage.IsAdmin);
            await LoadContentAsync();
        }

        private async void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!AuthDataStorage.IsAdmin) return;
            bool success = false;
            using (DialogTextAdd dta = new())
            {
                dta.Text = "Добавление записей";
                dta.StartPosition = FormStartPosition.CenterParent;
                if (dta.ShowDialog() == DialogResult.OK)
                {
                    // New items go after the current maximum: with max 4 and lines "a", "", "b",
                    // the statuses get 5 and 6, because blank lines are skipped without using a
                    // number.
                    int maxsequence = GetMaxSequence() + 1;

                    foreach (string s in dta.Strings)
                    {
                        if (string.IsNullOrWhiteSpace(s)) continue;

                        Status status = new() { Name = s.Trim(), Sequence = maxsequence++ };
                        if (await _apiFacade.CreateAsync(status) is not null)
                        {
                            success = true;
                        }
                    }
                }
            }
            // Reloads only if at least one create succeeded, keeping the current selection index.
            if (success)
            {
                await LoadContentAsync(listBox1.SelectedIndex);
            }
        }

        private async void buttonEdit_Click(object sender, EventArgs e)
        {
            if (!AuthDataStorage.IsAdmin) return;
            if (listBox1.SelectedItem is Status status)
            {
                bool success = false;
                using (DialogTextAdd dta = new())
                {
                    dta.Text = "Редактирование записей";
                    dta.StartPosition = FormStartPosition.CenterParent;
                    // The dialog opens with the current name as its only line; any extra lines the
                    // user types become new statuses.
                    dta.Strings = new string[] { status.Name };
                    if (dta.ShowDialog() == DialogResult.OK)
                    {
                        if (dta.Strings.Length > 0)
                        {
                            if (!string.IsNullOrWhiteSpace(dta.Strings[0]))
                            {
                                status.Name = dta.Strings[0].Trim();
                                if (await _apiFacade.UpdateAsync(status) is not null)
                                {
                                    success = true;
                                }
                            }
                            // Lines after the first are appended exactly as in buttonAdd_Click,
                            // even if the rename line was blank.
                            int maxsequence = GetMaxSequence() + 1;
                            foreach (string s in dta.Strings.Skip(1))
                            {
                                if (string.IsNullOrWhiteSpace(s)) continue;
                                Status st = new() { Name = s.Trim(), Sequence = maxsequence++ };
                                if (await _apiFacade.CreateAsync(st) is not null)
                                {
                                    success = true;
                                }
                            }
                        }
                    }
                }
                if (success)
                {
                    await LoadContentAsync(listBox1.SelectedIndex);
                }
            }
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Routes through the edit handler, so the admin check and selection check still apply.
            buttonEdit.PerformClick();
        }

        private async void buttonDelete_Click(object sender, EventArgs e)
        {
            if (!AuthDataStorage.IsAdmin) return;
            if (listBox1.SelectedItem is Status status)
            {
                if (UIHelpers.ShowDeletionRequest() != DialogResult.OK) return;
                // Only a 204 No Content response counts as success; any other status leaves the
                // list unchanged.
                if (await _apiFacade.DeleteAsync<Status>(status.Id) == HttpStatusCode.NoContent)
                {
                    await LoadContentAsync(listBox1.SelectedIndex);                    
                }
            }
        }

        private void FormStatuses_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Works while the list has focus because the form's KeyPreview is set.
                case Keys.Escape:
                    Close();
                    break;
            }
        }

        private async void buttonUp_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem is Status status)
            {
                // Already at the smallest Sequence, so there is nothing to move above.
                if (status.Sequence <= GetMinSequence()) return;
                // Captured before reloading, because rebinding the data source resets the
                // selection.
                int selectedIndex = listBox1.SelectedIndex;
                // Swap example: with A=2 and B=3 selected, A becomes 3 and B becomes 2. If no
                // status has Sequence-1, only the selected one is decremented.
                Status? prevStatus = _statuses.Where(x => x.Sequence == status.Sequence - 1).FirstOrDefault();
                if (prevStatus is not null)
                {
                    prevStatus.Sequence = prevStatus.Sequence + 1;
                    await _apiFacade.UpdateAsync(prevStatus);
                }
                status.Sequence = status.Sequence - 1;
                await _apiFacade.UpdateAsync(status);

                await LoadContentAsync(listBox1.SelectedIndex);
                // Sets the selection one row above the index it had before the move.
                listBox1.SelectedIndex = selectedIndex - 1;
            }
        }

        private async void buttonDn_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem is Status status)
            {
                // Mirror of buttonUp_Click: stops at the largest Sequence, otherwise swaps with
                // the status numbered Sequence+1 and moves the selection down one row.
                if (status.Sequence >= GetMaxSequence()) return;
                int selectedIndex = listBox1.SelectedIndex;
                Status? nextStatus = _statuses.Where(x => x.Sequence == status.Sequence + 1).FirstOrDefault();
                if (nextStatus is not null)
                {
                    nextStatus.Sequence = nextStatus.Sequence - 1;
                    await _apiFacade.UpdateAsync(nextStatus);
                }
                status.Sequence = status.Sequence + 1;
                await _apiFacade.UpdateAsync(status);

                await LoadContentAsync(listBox1.SelectedIndex);
                listBox1.SelectedIndex = selectedIndex + 1;
            }
        }
    }
}
