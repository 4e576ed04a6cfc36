/*
 * Runs the settings dialog. Values are copied from Settings.Default into the controls when the
 * form loads, edited in place, and written back and saved to disk only by Apply. Status highlight
 * colours and the list of print forms work differently: clicks change StatusesColorsStorage and
 * ReportsDataStorage directly, and SaveSettings copies both into Settings.Default through
 * ExportStorage. The status grid is filled asynchronously once the form has loaded, and its paint
 * and click handlers share each row's status id, which is stored as text in the row's hidden
 * header cell.
 */
using ServiceDb.Common.EntityModels.SQLite;
using System.Drawing;
using System.Windows.Forms;
using ServiceDbClient.Properties;
namespace ServiceDbClient
{
    public partial class FormSettings : Form
    {
        private readonly IApiFacade _apiFacade;
        /// <summary>
        /// Column positions in dgvStatuses. LoadSettings adds the columns in this same order
        /// (checkbox, status name, colour), so the handlers can index cells by these values.
        /// </summary>
        private enum dgvColIndices
        {
            HasColor,
            Name,
            Color
        }
        public FormSettings(IApiFacade apiFacade)
        {
            InitializeComponent();
            _apiFacade = apiFacade;
            if (!AuthDataStorage.IsLoggedIn)
            {
                _apiFacade.SetMessagingMode(false);
            }
            Icon = Icon.FromHandle(Properties.Resources.icons8_settings_48.GetHicon());
            // This must run before LoadSettings, because every status row is cloned from
            // RowTemplate. For example, a height of 25 at a scaling factor of 1.5 gives 37, since
            // the cast truncates 37.5.
            dgvStatuses.RowTemplate.Height = (int)(dgvStatuses.RowTemplate.Height * UIHelpers.ScalingFactor);
        }
        private void FormSettings_Load(object sender, System.EventArgs e)
        {
            // проверка вызвшего изменение настроек пользователя и при необходимости отключает лишнее
            if (AuthDataStorage.IsLoggedIn) UIHelpers.SwitchControlsStateIfAdmin(panelButtons.Controls, AuthDataStorage.IsAdmin);
            // ColorDialog takes its custom colours as OLE colour integers, hence the ToOle
            // conversions. The same dialog is shared by the status grid and by all three highlight
            // swatches.
            colorDialog1.CustomColors = new int[]{
            ColorTranslator.ToOle(Color.Thistle),
            ColorTranslator.ToOle(Color.LightSalmon),
            ColorTranslator.ToOle(Color.PapayaWhip),
            ColorTranslator.ToOle(Color.PaleGoldenrod),
            ColorTranslator.ToOle(Color.PaleTurquoise),
            ColorTranslator.ToOle(Color.LightSkyBlue),
            ColorTranslator.ToOle(Color.LightGreen)};
            LoadSettings();
        }
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            // A logged-in user who is not an admin gets no save and the form stays open. When
            // nobody is logged in, saving is allowed.
            if (AuthDataStorage.IsLoggedIn && !AuthDataStorage.IsAdmin)
            {
                return;
            }
            // кнопка сохранить может быть доступна даже всему персоналу
            // сохранять по нажатию Ок только общие для всего приложения настройки
            if (SaveSettings())
            {
                // If SaveSettings returns false, the form stays open so the server address can be
                // corrected.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// This is async void, so the plain settings are applied right away, while the status rows
        /// appear only after ReadAllAsync finishes. Any exception after the await is not seen by
        /// FormSettings_Load.
        /// </summary>
        private async void LoadSettings()
        {
            textBoxAddress.Text = Settings.Default.serverUrl;
            numericUpDownNr.Value = Settings.Default.startNum;
            // The stored timeout is clamped to the control's range before assignment, because
            // setting Value outside Minimum..Maximum throws. With Minimum 1 and the default
            // Maximum of 100, a stored 0 becomes 1 and a stored 250 becomes 100.
            numericUpDownTimeout.Value = System.Math.Max((int)numericUpDownTimeout.Minimum, System.Math.Min(Settings.Default.timeoutHl, (int)numericUpDownTimeout.Maximum));
            checkBoxEditOnDblClk.Checked = Settings.Default.editOrderOnDblClk;
            checkBoxOrdCloseAfterSave.Checked = Settings.Default.ordCloseAfterSave;
            checkBoxOrdCloseAfterPrint.Checked = Settings.Default.ordCloseAfterPrint;
            checkBoxFilterSave.Checked = Settings.Default.filterSave;
            checkBoxHighlightOutdated.Checked = Settings.Default.timeHl;
            checkBoxHighlightRepeated.Checked = Settings.Default.repeatHl;
            checkBoxHighlightWarranty.Checked = Settings.Default.warrantyHl;
            pictureBoxRepeated.BackColor = Settings.Default.repeatHlCol;
            pictureBoxWarranty.BackColor = Settings.Default.warrntyHlCol;
            pictureBoxTimeout.BackColor = Settings.Default.timeHlCol;
            ReportsDataStorage.BindToListbox(listBoxReports);
            // The grid has no columns until this point. Each new row starts unchecked with an
            // empty colour cell, and RowPrePaint later ticks the box and paints the cell if a
            // colour is stored.
            dgvStatuses.Columns.Add(new DataGridViewCheckBoxColumn());
            dgvStatuses.Columns.Add("Status", "Статус");
            dgvStatuses.Columns.Add("Color", "Цвет");
            dgvStatuses.Columns[(int)dgvColIndices.HasColor].HeaderText = "Выделять цветом";
            var statuses = await _apiFacade.ReadAllAsync<Status>();
            foreach (var status in statuses)
            {
                object[] values = { false, status.Name, string.Empty };
                // The status id is kept in the row header cell, which is hidden because
                // RowHeadersVisible is false. RowPrePaint and CellClick read it back to find the
                // status. It is stored as text: Mono's header cell takes only a string.
                DataGridViewRow row = (DataGridViewRow)dgvStatuses.RowTemplate.Clone();
                row.HeaderCell.Value = status.Id.ToString();
                row.CreateCells(dgvStatuses, values);
                dgvStatuses.Rows.Add(row);
            }
        }
        private void dgvStatuses_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // This runs on every repaint, so the grid always reflects StatusesColorsStorage,
            // including colours just added or removed in CellClick.
            var rawValue = dgvStatuses.Rows[e.RowIndex].HeaderCell.Value.ToString();
            if (!int.TryParse(rawValue, out int statusId)) return;
            if (StatusesColorsStorage.GetColor(statusId) is { } color)
            {
                dgvStatuses[(int)dgvColIndices.Color, e.RowIndex].Style.BackColor = color;
                dgvStatuses[(int)dgvColIndices.HasColor, e.RowIndex].Value = true;
            }
            else dgvStatuses[(int)dgvColIndices.Color, e.RowIndex].Style.BackColor = Color.Empty;
        }
        private void dgvStatuses_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            DataGridViewCell cell = dgvStatuses[(int)dgvColIndices.HasColor, e.RowIndex];
            if (cell.Value is not bool checkState) return;
            var rawValue = dgvStatuses.Rows[e.RowIndex].HeaderCell.Value.ToString();
            if (!int.TryParse(rawValue, out int statusId)) return;
            // EditMode is EditProgrammatically, so the checkbox never toggles by itself and this
            // switch sets its value explicitly. Clicks on the name column do nothing.
            switch (e.ColumnIndex)
            {
                case (int)dgvColIndices.HasColor:
                    // If the box is checked, the click unticks it and drops the colour. If it is
                    // unchecked, it becomes ticked only when the user confirms a colour, so
                    // cancelling the dialog leaves it unticked.
                    if (checkState)
                    {
                        checkState = false;
                        StatusesColorsStorage.RemoveColor(statusId);
                    }
                    else if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        StatusesColorsStorage.AddColor(statusId, colorDialog1.Color);
                        checkState = true;
                    }
                    cell.Value = checkState;
                    break;
                case (int)dgvColIndices.Color:
                    // A colour can be changed only for a status that already has one.
                    if (checkState && colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        StatusesColorsStorage.AddColor(statusId, colorDialog1.Color);
                        // Clearing the selection lets the cell show its new back colour instead of
                        // the selection highlight.
                        dgvStatuses.ClearSelection();
                    }
                    break;
            }
        }
        private bool SaveSettings()
        {
            // Every value is put into Settings.Default before the address is checked. If the
            // address fails, these values stay changed in memory, but Save is not reached and
            // nothing is written to disk.
            Settings.Default.startNum = (int)numericUpDownNr.Value;
            Settings.Default.editOrderOnDblClk = checkBoxEditOnDblClk.Checked;
            Settings.Default.ordCloseAfterSave = checkBoxOrdCloseAfterSave.Checked;
            Settings.Default.ordCloseAfterPrint = checkBoxOrdCloseAfterPrint.Checked;
            Settings.Default.timeHl = checkBoxHighlightOutdated.Checked;
            Settings.Default.repeatHl = checkBoxHighlightRepeated.Checked;
            Settings.Default.warrantyHl = checkBoxHighlightWarranty.Checked;
            Settings.Default.timeoutHl = (int)numericUpDownTimeout.Value;
            Settings.Default.repeatHlCol = pictureBoxRepeated.BackColor;
            Settings.Default.warrntyHlCol = pictureBoxWarranty.BackColor;
            Settings.Default.timeHlCol = pictureBoxTimeout.BackColor;
            Settings.Default.filterSave = checkBoxFilterSave.Checked;
            Settings.Default.reportsObj = ReportsDataStorage.ExportStorage();
            Settings.Default.statusesColors = StatusesColorsStorage.ExportStorage();
            try
            {
                Settings.Default.serverUrl = new UriBuilder(textBoxAddress.Text).Uri.ToString();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Не удалось обработать адрес сервера\n" + ex.Message, "Ошибка обработки адреса сервера",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Settings.Default.Save();
            return true;
        }
        private void pictureBoxRepeated_Click(object sender, System.EventArgs e)
        {
            // A colour can be picked only while its highlight is enabled. It is shown here and
            // reaches Settings.Default and disk only in SaveSettings, so Cancel drops it.
            if (checkBoxHighlightRepeated.Checked && colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pictureBoxRepeated.BackColor = colorDialog1.Color;
            }
        }
        private void pictureBoxWarranty_Click(object sender, System.EventArgs e)
        {
            if (checkBoxHighlightWarranty.Checked && colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pictureBoxWarranty.BackColor = colorDialog1.Color;
            }
        }
        private void pictureBoxTimeout_Click(object sender, System.EventArgs e)
        {
            if (checkBoxHighlightOutdated.Checked && colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pictureBoxTimeout.BackColor = colorDialog1.Color;
            }
        }
        private async void buttonCheckServer_Click(object sender, System.EventArgs e)
        {
            // Both controls stay disabled while the request is pending, so the address cannot be
            // edited and a second check cannot start.
            buttonCheckServer.Enabled = textBoxAddress.Enabled = false;
            // A null result counts as failure and only turns the field red. Only success shows a
            // message. The address is not saved here.
            if (await ApiAvailabilityChecker.RetrieveLogins(textBoxAddress.Text) != null)
            {
                textBoxAddress.BackColor = Color.LightGreen;
                MessageBox.Show("Проверка успешна", "Готово", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else textBoxAddress.BackColor = Color.Salmon;
            buttonCheckServer.Enabled = textBoxAddress.Enabled = true;
        }
        private void listBoxReports_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking reuses the Edit button's handler, so it follows the same selection
            // check.
            buttonEdit.PerformClick();
        }
        private void buttonAdd_Click(object sender, System.EventArgs e)
        {
            new DialogReportEdit(null).ShowDialog();
        }
        private void buttonEdit_Click(object sender, System.EventArgs e)
        {
            if (listBoxReports.SelectedItem is ReportFormInfo report)
            {
                if (new DialogReportEdit(report).ShowDialog() == DialogResult.OK)
                {
                    // The list is rebound after a confirmed edit so the changed entry is shown,
                    // and the same object is then selected again.
                    ReportsDataStorage.BindToListbox(listBoxReports);
                    listBoxReports.SelectedItem = report;
                }
            }
        }
        private void buttonDelete_Click(object sender, System.EventArgs e)
        {
            if (listBoxReports.SelectedItem is ReportFormInfo report)
            {
                // This removes the entry only from ReportsDataStorage. It reaches settings at the
                // ExportStorage call in SaveSettings.
                ReportsDataStorage.Remove(report);
            }
        }
        private void buttonUp_Click(object sender, System.EventArgs e)
        {
            if (listBoxReports.SelectedItem is ReportFormInfo report)
            {
                ReportsDataStorage.MoveUp(report);
                // The moved report is selected again so the selection follows it and repeated
                // clicks keep moving the same entry.
                listBoxReports.SelectedItem = report;
            }
        }
        private void buttonDn_Click(object sender, System.EventArgs e)
        {
            if (listBoxReports.SelectedItem is ReportFormInfo report)
            {
                ReportsDataStorage.MoveDown(report);
                listBoxReports.SelectedItem = report;
            }
        }
    }
}
