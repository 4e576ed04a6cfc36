/*
 * Main window that lists service orders in a grid and edits, copies, deletes, prints and filters
 * them through the API facade. On load it binds the lookup lists (statuses, device types, brands,
 * engineers), copies the static OrdersFilter into the filter panel, then fetches orders that match
 * it. Apply rebuilds OrdersFilter from the panel's controls and reloads the grid. Status clicks
 * change OrdersFilter directly and reload at once. Add, edit, duplicate and delete change the
 * bound BindingList in place rather than refetching. Row colours come from user settings and the
 * status colour store, and are applied while each row is painted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDb.LibHelper;
using ServiceDbClient.Properties;
using ComboBox = System.Windows.Forms.ComboBox;

namespace ServiceDbClient;

public partial class FormMain : Form
{
    /// <summary>
    /// Builds dialogs; Create may return null, so every caller checks the result before using it.
    /// </summary>
    private readonly IFormFactory _formFactory;

    /// <summary>
    /// Reaches the server for lookup lists, order lists, single reads and deletes.
    /// </summary>
    private readonly IApiFacade _apiFacade;

    /// <summary>
    /// Cached device types and brands with their models; the brand cache is filled before brand
    /// lists are taken from it.
    /// </summary>
    private readonly IDeviceDataStorage _deviceDataStorage;

    #region Дизайнер

    private MenuStrip menuStrip1;
    private ToolStripMenuItem generalToolStripMenuItem;
    private ToolStripMenuItem видToolStripMenuItem;
    private ToolStripMenuItem справочникиToolStripMenuItem;
    private ToolStripMenuItem оПрограммеToolStripMenuItem;
    private ToolStrip toolStripMenu;
    private ToolStripButton toolStripButtonAdd;
    private Panel panelFilters;
    /// <summary>
    /// Bound to a BindingList of OrderDto by LoadOrders; the edit, delete and goto handlers work
    /// only while the DataSource has that type.
    /// </summary>
    private DataGridView dgvOrders;
    private ToolStripButton toolStripButtonEdit;
    private ToolStripButton toolStripButtonDuplicate;
    private ToolStripButton toolStripButtonDelete;
    private ToolStripButton toolStripButtonGoto;
    private ToolStripMenuItem printOrderToolStripMenuItem;
    private ToolStripMenuItem printAllToolStripMenuItem;
    private ToolStripMenuItem настройкиПрограммыToolStripMenuItem;
    private ToolStripMenuItem пользователиToolStripMenuItem;
    private ToolStripMenuItem сменитьПользователяToolStripMenuItem;
    private ToolStripMenuItem toolStripShowFlt;
    private ToolStripMenuItem toolStripShowMenu;
    private ToolStripMenuItem типыИКомплектацииToolStripMenuItem;
    private ToolStripMenuItem производителиИМоделиToolStripMenuItem;
    private ToolStripMenuItem услугиИЦеныToolStripMenuItem;
    private ToolStripMenuItem гарантийныеСрокиToolStripMenuItem;
    private GroupBox groupBoxContentFilters;
    private GroupBox groupBoxStatusFilters;
    private CheckedListBox checkedListBoxStatuses;
    private DateTimePicker dateTimePickerStart;
    private CheckBox checkBoxDeviceFilter;
    private CheckBox checkBoxClientFilter;
    private CheckBox checkBoxDateFilter;
    private TextBox textBoxCustFltVal;
    private Label label4;
    private Label label3;
    private ComboBox comboBoxCustFltProp;
    private Label label2;
    private Label label1;
    private DateTimePicker dateTimePickerEnd;
    private ComboBox comboBoxDevType;
    private Label label8;
    private Label label7;
    private ComboBox comboBoxDevBrand;
    private Label label6;
    private Label label5;
    private TextBox textBoxDevSnum;
    private TextBox textBoxDevModel;
    private Button buttonApply;
    private Button buttonReset;
    private ToolStripMenuItem исполнителиToolStripMenuItem;
    private ToolStripMenuItem статусыЗаказовToolStripMenuItem;
    private ToolStripMenuItem заказчикиToolStripMenuItem;
    private CheckBox checkBoxEngineerFilter;
    private ComboBox comboBoxEngineers;
    private CheckBox checkBoxRepeatedFilter;
    private CheckBox checkBoxWarrantyFilter;
    private ToolStripMenuItem сброситькэшToolStripMenuItem;

    #endregion

    public FormMain(IFormFactory formFactory,
                    IApiFacade apiFacade,
                    IDeviceDataStorage deviceDataStorage)
    {
        // Must run first: the settings below overwrite values the designer sets, such as
        // FullColumnSelect becoming FullRowSelect.
        InitializeComponent();

        _formFactory = formFactory;
        _apiFacade = apiFacade;
        _deviceDataStorage = deviceDataStorage;

        // Scales the designer row height by the display factor and truncates the result, e.g. 25
        // at a factor of 1.5 gives 37.
        dgvOrders.RowTemplate.Height = (int)(dgvOrders.RowTemplate.Height * UIHelpers.ScalingFactor);
        dgvOrders.EditMode = DataGridViewEditMode.EditProgrammatically;
        dgvOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        dgvOrders.SetDoubleBuffered(true);

        // Each entry pairs a caption with a FilterDto property name; LoadFilter reads that
        // property through it and buttonApply writes the typed text into it.
        comboBoxCustFltProp.Items.AddRange(new object[]
        {
            new FilterNamedProperty("Имя", nameof(FilterDto.CustName)),
            new FilterNamedProperty("Телефон", nameof(FilterDto.CustPhone)),
            new FilterNamedProperty("Адрес", nameof(FilterDto.CustAddress))
        });
        comboBoxCustFltProp.SelectedIndex = 0;
        // Setting Checked raises CheckedChanged, so the filter panel and toolbar take their saved
        // visibility here.
        toolStripShowFlt.Checked = Settings.Default.showFlt;
        toolStripShowMenu.Checked = Settings.Default.showMenu;

        // Above 1.25 the toolbar and menu use 48-pixel icons. The Apply and Reset buttons switch
        // only above 1.9, so at 1.5 they keep their 16-pixel images.
        if (UIHelpers.ScalingFactor > 1.25f)
        {
            toolStripButtonAdd.Image = Resources.icons8_add_48;
            toolStripButtonEdit.Image = Resources.icons8_edit_48;
            toolStripButtonDuplicate.Image = Resources.icons8_duplicate_48;
            toolStripButtonDelete.Image = Resources.icons8_delete_48;
            toolStripButtonGoto.Image = Resources.icons8_number_48;

            printOrderToolStripMenuItem.Image = Resources.icons8_print2_48;
            printAllToolStripMenuItem.Image = Resources.icons8_print1_48;
            настройкиПрограммыToolStripMenuItem.Image = Resources.icons8_settings_48;
            пользователиToolStripMenuItem.Image = Resources.icons8_users_48;
            сменитьПользователяToolStripMenuItem.Image = Resources.icons8_change_user_48;

            if (UIHelpers.ScalingFactor > 1.9f)
            {
                buttonApply.Image = Resources.icons8_filter_48;
                buttonReset.Image = Resources.icons8_return_48;
            }
        }
    }

    private async void FormMain_Load(object sender, EventArgs e)
    {
        // The order matters. LoadFilter needs the data sources from LoadData before it can select
        // values and tick statuses, and LoadOrders reads the filter those steps restored.
        EnableControlsIfAdmin();

        await LoadData();
        await LoadFilter(OrdersFilter.GetFilter());
        await LoadOrders();
    }

    private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Panel visibility is always saved. The filter itself is exported only when filterSave is
        // on, so otherwise the stored filterObj keeps its earlier value.
        Settings.Default.showFlt = toolStripShowFlt.Checked;
        Settings.Default.showMenu = toolStripShowMenu.Checked;
        if (Settings.Default.filterSave)
        {
            Settings.Default.filterObj = OrdersFilter.ExportFilter();
        }

        Settings.Default.Save();
    }

    private void FormMain_KeyDown(object sender, KeyEventArgs e)
    {
        // KeyPreview is on, so these keys reach the form before the focused control. Enter, F5 and
        // Escape act with no modifier; the other keys need Ctrl or Shift as checked per case.
        switch (e.KeyCode)
        {
            case Keys.Enter:
            case Keys.F5:
                buttonApply.PerformClick();
                break;
            case Keys.Escape:
                buttonReset.PerformClick();
                break;
            case Keys.N:
                if (e.Control) toolStripButtonAdd.PerformClick();
                break;
            case Keys.E:
            case Keys.F2:
                if (e.Control) toolStripButtonEdit.PerformClick();
                break;
            case Keys.Delete:
                if (e.Shift) toolStripButtonDelete.PerformClick();
                break;
            case Keys.C:
                if (e.Shift) toolStripButtonDuplicate.PerformClick();
                break;
            case Keys.O:
                if (e.Control) toolStripButtonGoto.PerformClick();
                break;
        }
    }

    private void пользователиToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Checks the role again at click time instead of relying only on the menu's enabled state.
        if (AuthDataStorage.IsAdmin) _formFactory.ShowDialog<FormUsers>();
    }

    private void сменитьПользователяToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Dims and disables the main window while the login dialog is open.
        Opacity = 0.4;
        Enabled = false;

        // Any result other than OK closes the main window. On OK the admin-only controls are
        // switched for the new user, but the orders are not reloaded.
        if (_formFactory.ShowDialog<FormLogin>() != DialogResult.OK)
        {
            // Mono ignores Close() on a disabled form.
            Enabled = true;
            Close();
        }
        else
        {
            EnableControlsIfAdmin();
            Opacity = 1;
            Enabled = true;
        }
    }

    private async void настройкиПрограммыToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (AuthDataStorage.IsAdmin)
        {
            _formFactory.ShowDialog<FormSettings>();
            // Reloads the grid once the dialog closes, whatever its result.
            await LoadOrders();
        }
    }

    private void toolStripShowFlt_CheckedChanged(object sender, EventArgs e)
    {
        // Also raised from the constructor when the saved setting differs from the designer
        // default.
        panelFilters.Visible = toolStripShowFlt.Checked;
    }

    private void toolStripShowMenu_CheckedChanged(object sender, EventArgs e)
    {
        toolStripMenu.Visible = toolStripShowMenu.Checked;
    }

    private async void типыИКомплектацииToolStripMenuItem_Click(object sender, EventArgs e)
    {
        _formFactory.ShowDialog<FormTypes>();
        // Device types and statuses in the filter panel are rebound after editing; rebinding
        // clears their choices, so the filter sets them again.
        await LoadData();
        await LoadFilter(OrdersFilter.GetFilter());
    }

    private void производителиИМоделиToolStripMenuItem_Click(object sender, EventArgs e)
    {
        _formFactory.ShowDialog<FormBrands>();
    }

    private void услугиИЦеныToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var f = _formFactory.Create<FormPrice>();
        if (f is null) return;
        
        // Only administrators get the price list in edit mode; others open it read-only.
        f.EditMode = AuthDataStorage.IsAdmin;
        f.ShowDialog();
    }

    private void гарантийныеСрокиToolStripMenuItem_Click(object sender, EventArgs e)
    {
        var f = _formFactory.Create<FormNamedModelEdit<Warranty>>();
        if (f is null) return;
        
        // The generic named-model editor has no caption of its own, so it is given one here.
        f.Text = "Гарантийные сроки";
        f.ShowDialog();
    }

    private void исполнителиToolStripMenuItem_Click(object sender, EventArgs e)
    {
        _formFactory.ShowDialog<FormEngineers>();
    }

    private async void статусыЗаказовToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Statuses feed both the status filter list and row colours; the list is rebound and the
        // filter's status ticks are applied again.
        _formFactory.ShowDialog<FormStatuses>();
        await LoadData();
        await LoadFilter(OrdersFilter.GetFilter());
    }

    private void заказчикиToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }


    #region Печать

    private async void printOrderToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // With MultiSelect off, at most one row is selected.
        if (dgvOrders.SelectedRows.Count <= 0) return;

        // Id -1 marks an order not yet saved, so such rows cannot be printed. The full Order is
        // read from the server because the grid holds only OrderDto rows.
        if (dgvOrders.SelectedRows[0].DataBoundItem is OrderDto { Id: > -1 } order)
        {
            var ord = await _apiFacade.ReadAsync<Order>(order.Id);
            if (ord is null)
            {
                MessageBox.Show(@"Печатаемый заказ не найден на сервере",
                    @"Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var ordersToPrint = new List<Order> { ord };
            new DialogPrintSelect(ordersToPrint).ShowDialog();
        }
    }

    private async void printAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Prints what the current filter selects, fetched again from the server in extended form
        // rather than taken from the grid.
        var ordersToPrint = await _apiFacade.GetOrdersExtendedAsync(OrdersFilter.GetFilter());
        if (ordersToPrint is null) return;

        new DialogPrintSelect(ordersToPrint).ShowDialog();
    }

    #endregion

    #region Работа с Datagridview

    private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // Double-click editing is turned on or off in the settings; RowIndex -1 is the header row.
        if (!Settings.Default.editOrderOnDblClk) return;
        if (e.RowIndex < 0) return;
        // InvalidateRow repaints the row so the edited values and colours show without a reload.
        if (EditRowOrder(e.RowIndex))
            dgvOrders.InvalidateRow(e.RowIndex);
    }

    private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
        // Reached for every painted row. The status colour is applied when the store returns one;
        // the three cell highlights follow their settings.
        if (dgvOrders.Rows[e.RowIndex].DataBoundItem is not OrderDto order) return;

        if (StatusesColorsStorage.GetColor(order.StatusId) is { } rowColor)
        {
            dgvOrders.Rows[e.RowIndex].DefaultCellStyle.BackColor = rowColor;
        }

        if (Settings.Default.repeatHl && order.IsRepeated) // повторный ремонт выделяем ячейку
        {
            // Looks up cells by property name, which works only because LoadOrders renames each
            // column to its DataPropertyName.
            dgvOrders.Rows[e.RowIndex].Cells["IsRepeated"].Style.BackColor = Settings.Default.repeatHlCol;
        }

        if (Settings.Default.warrantyHl && order.IsWarranty) // гарантийный ремонт выделяем ячейку
        {
            dgvOrders.Rows[e.RowIndex].Cells["IsWarranty"].Style.BackColor = Settings.Default.warrntyHlCol;
        }

        // Highlights orders older than timeoutHl days: with timeoutHl 14, an order taken 20 days
        // ago gives 20 > 14 and its Date cell is coloured.
        if (Settings.Default.timeHl && (DateTime.Now - order.Date).TotalDays > Settings.Default.timeoutHl) // просрочены выделяем ячейку
        {
            dgvOrders.Rows[e.RowIndex].Cells["Date"].Style.BackColor = Settings.Default.timeHlCol;
        }
    }

    #endregion

    #region Работа с заказами (кнопки панели быстрого доступа)

    private void toolStripButtonAdd_Click(object sender, EventArgs e)
    {
        // A new order is inserted at index 0 by AddNewOrder, so selecting row 0 selects it.
        if (AddNewOrder() && dgvOrders.Rows.Count > 0) dgvOrders.Rows[0].Selected = true;
    }

    private void toolStripButtonEdit_Click(object sender, EventArgs e)
    {
        if (dgvOrders.SelectedRows.Count <= 0) return;

        var rowindex = dgvOrders.SelectedRows[0].Index;
        if (EditRowOrder(rowindex))
            dgvOrders.InvalidateRow(rowindex);
    }

    private void toolStripButtonDuplicate_Click(object sender, EventArgs e)
    {
        if (dgvOrders.SelectedRows.Count <= 0) return;

        if (dgvOrders.SelectedRows[0].DataBoundItem is OrderDto order)
        {
            // The copy is inserted at the source row's index, which places it directly above the
            // original.
            AddNewOrder(order, dgvOrders.SelectedRows[0].Index);
        }
    }

    private async void toolStripButtonDelete_Click(object sender, EventArgs e)
    {
        if (dgvOrders.SelectedRows.Count <= 0) return;

        if (dgvOrders.SelectedRows[0].DataBoundItem is not OrderDto order) return;
        // Nothing is sent unless the user confirms.
        if (UIHelpers.ShowDeletionRequest() != DialogResult.OK) return;

        // Only a 204 reply removes the row; any other status leaves the grid as it was.
        if (await _apiFacade.DeleteAsync<Order>(order.Id) == HttpStatusCode.NoContent)
        {
            if (dgvOrders.DataSource is BindingList<OrderDto> bl) bl.Remove(order);
        }
    }

    private void toolStripButtonGoto_Click(object sender, EventArgs e)
    {
        var f = new DialogGoto
        {
            StartPosition = FormStartPosition.CenterParent
        };
        if (f.ShowDialog() != DialogResult.OK) return;

        var orderNumberToFind = f.ValueEntered;
        // A negative value ends the dialog without a search.
        if (orderNumberToFind < 0) return;

        if (dgvOrders.DataSource is BindingList<OrderDto> bl)
        {
            // Searches only the orders loaded under the current filter, and stops at the first
            // with that document number.
            var order = bl.FirstOrDefault(o => o.Docnum == orderNumberToFind);
            if (order is null) return;

            var rowIdx = bl.IndexOf(order);
            if (rowIdx < 0) return;

            dgvOrders.ClearSelection();
            dgvOrders.Rows[rowIdx].Selected = true;

            // Opens the found order for editing without repainting its row afterwards.
            var form = _formFactory.Create<FormOrder>();
            if (form is null) return;
            
            form.CurrentOrder = order;
            form.ShowDialog();
        }
    }

    #endregion

    private void EnableControlsIfAdmin()
    {
        var isAdmin = AuthDataStorage.IsAdmin;
        // Applies the role to the form's controls, the toolbar and the main menu; the designer
        // tags Delete, settings and users as OnlyAdmin.
        UIHelpers.SwitchControlsStateIfAdmin(Controls, isAdmin);
        UIHelpers.SwitchMenuItemsStateIfAdmin(toolStripMenu.Items, isAdmin);
        UIHelpers.SwitchMenuItemsStateIfAdmin(menuStrip1.Items, isAdmin);
    }

    private async Task LoadData()
    {
        // ToList gives a List<Status>, the type LoadFilter and the status click handler test for
        // before indexing the list.
        var statuses = (await _apiFacade.ReadAllAsync<Status>()).ToList();
        checkedListBoxStatuses.DataSource = statuses;
        checkedListBoxStatuses.DisplayMember = "Name";
        checkedListBoxStatuses.ValueMember = "Id";

        comboBoxDevType.DataSource = (await _apiFacade.ReadAllAsync<Devtype>()).ToList();
        comboBoxDevType.DisplayMember = "Name";
        comboBoxDevType.ValueMember = "Id";

        // GetUniversalBrands and GetByDevtype read the brand cache synchronously, so it is filled
        // before LoadDevBrands.
        await _deviceDataStorage.Devbrands.FillCacheAsync();
        await LoadDevBrands();

        comboBoxEngineers.DataSource = (await _apiFacade.GetEngineersAsync()).ToList();
        comboBoxEngineers.DisplayMember = "Name";
        comboBoxEngineers.ValueMember = "Id";
    }

    /// <summary>
    /// Sets the filter panel from the filter; each group's check box is on where its values are set.
    /// </summary>
    private async Task LoadFilter(FilterDto filter)
    {
        checkBoxDateFilter.Checked = filter.DateStart.HasValue || filter.DateEnd.HasValue;
        if (filter.DateStart is { } dateStart) dateTimePickerStart.Value = dateStart;
        if (filter.DateEnd is { } dateEnd) dateTimePickerEnd.Value = dateEnd;

        // If several customer fields hold text, the last one in item order wins. With both name
        // and phone set, the combo shows the phone field and its text.
        foreach (FilterNamedProperty property in comboBoxCustFltProp.Items)
        {
            if (property.Value?.GetValue(filter) is string { Length: > 0 } text)
            {
                comboBoxCustFltProp.SelectedItem = property;
                textBoxCustFltVal.Text = text;
                checkBoxClientFilter.Checked = true;
            }
        }

        checkBoxDeviceFilter.Checked = filter.TypeId.HasValue || filter.BrandId.HasValue
            || !string.IsNullOrEmpty(filter.Model) || !string.IsNullOrEmpty(filter.Serial);
        // SelectionChangeCommitted fires only on user changes. The brand list is therefore rebuilt
        // explicitly after the type is set, and the model hints after the brand, in this order.
        if (filter.TypeId is { } typeId) comboBoxDevType.SelectedValue = typeId;
        await LoadDevBrands();
        if (filter.BrandId is { } brandId) comboBoxDevBrand.SelectedValue = brandId;
        await LoadBrandModels();
        textBoxDevModel.Text = filter.Model ?? string.Empty;
        textBoxDevSnum.Text = filter.Serial ?? string.Empty;

        checkBoxWarrantyFilter.Checked = filter.OnlyWarranties == true;
        checkBoxRepeatedFilter.Checked = filter.OnlyRepeated == true;
        checkBoxEngineerFilter.Checked = filter.EngineerId.HasValue;
        if (filter.EngineerId is { } engineerId) comboBoxEngineers.SelectedValue = engineerId;

        // Ticks are set by index, which works because the list order matches the bound statuses.
        if (checkedListBoxStatuses.DataSource is List<Status> statuses)
        {
            for (var i = 0; i < statuses.Count; i++)
                checkedListBoxStatuses.SetItemChecked(i, filter.StatusIds.Contains(statuses[i].Id));
        }
    }

    private async Task LoadOrders()
    {
        // Remembers the selected row by position, not by order, and restores that position after
        // the rebind. If row 5 was selected and 3 rows return, nothing is selected.
        var rowindex = 0;
        if (dgvOrders.SelectedRows.Count > 0)
        {
            rowindex = dgvOrders.SelectedRows[0].Index;
        }

        var orders = await _apiFacade.GetOrdersShortAsync(OrdersFilter.GetFilter());
        dgvOrders.DataSource = new ObservableCollection<OrderDto>(orders).ToBindingList();
        // Mono names generated columns by their display names; the cells are found by property name.
        foreach (DataGridViewColumn column in dgvOrders.Columns) (column.HeaderText, column.Name) = (column.HeaderText, column.DataPropertyName);

        dgvOrders.ClearSelection();
        if (dgvOrders.Rows.Count > rowindex)
        {
            dgvOrders.Rows[rowindex].Selected = true;
        }
    }

    private async Task LoadDevBrands()
    {
        List<Devbrand> brands = null;
        // A type with Id above -1 limits brands to those of that type. With no type, or one
        // missing from the cache, the universal brands are used.
        if (comboBoxDevType.SelectedItem is Devtype { Id: >-1 } dt)
        {
            var selectedDevtype = await _deviceDataStorage.Devtypes.GetItemAsync(dt.Id);
            if (selectedDevtype is not null)
            {
                brands = _deviceDataStorage.Devbrands.GetByDevtype(selectedDevtype);
            }
        }

        brands ??= _deviceDataStorage.Devbrands.GetUniversalBrands();
        // Puts a blank entry with Id -1 at the head as the "any brand" choice, unless the list
        // already starts with one. buttonApply ignores it through its brdId >= 0 test.
        if (brands.Count == 0 || brands.First().Id != -1) brands.Insert(0, new Devbrand { Id = -1, Name = string.Empty });

        comboBoxDevBrand.DataSource = brands;
        comboBoxDevBrand.DisplayMember = "Name";
        comboBoxDevBrand.ValueMember = "Id";
    }

    private async Task LoadBrandModels()
    {
        if (comboBoxDevBrand.SelectedItem is Devbrand db)
        {
            // Model hints are cleared first, so the blank brand leaves none. When nothing is
            // selected, the old hints stay.
            textBoxDevModel.AutoCompleteCustomSource.Clear();
            if (db.Id < 0) return;

            var selectedDevBrand = await _deviceDataStorage.Devbrands.GetItemAsync(db.Id);
            if (selectedDevBrand is not null)
            {
                var models = selectedDevBrand.Devmodels.Select(x => x.Name).ToArray();
                textBoxDevModel.AutoCompleteCustomSource.AddRange(models);
            }
        }
    }

    private bool EditRowOrder(int rowindex)
    {
        if (dgvOrders.Rows[rowindex].DataBoundItem is OrderDto order)
        {
            if (dgvOrders.DataSource is BindingList<OrderDto> bl)
            {
                var updIdx = bl.IndexOf(order);
                if (updIdx >= 0)
                {
                    var f = _formFactory.Create<FormOrder>();
                    if (f is not null)
                    {
                        // Passes the bound item itself, not a copy, so the grid shows the form's
                        // changes once the row is repainted.
                        f.CurrentOrder = bl[updIdx];
                        // Only OK counts as an edit; cancelling returns false and the row is not
                        // repainted.
                        return f.ShowDialog() == DialogResult.OK;
                    }
                }
            }
        }

        return false;
    }

    private bool AddNewOrder(OrderDto orderToClone = null, int rowindex = 0)
    {

        var f = _formFactory.Create<FormOrder>();
        if (f is not null)
        {
            if (orderToClone is not null)
            {
                // Clones the source and sets its Id to -1 so the form treats it as a new order
                // rather than an update.
                f.CurrentOrder = (OrderDto)orderToClone.Clone();
                f.CurrentOrder.Id = -1; // На основе другого заказа
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                var newOrd = f.CurrentOrder;
                if (newOrd is not null)
                {
                    if (dgvOrders.DataSource is BindingList<OrderDto> bl)
                    {
                        // Keeps the insert in range for negative indexes; an index past the end is
                        // not clamped.
                        if (rowindex < 0) rowindex = 0;
                        bl.Insert(rowindex, newOrd);
                    }

                    // True on OK with an order, even when the grid is not bound to a BindingList
                    // and nothing was inserted.
                    return true;
                }
            }
        }

        return false;
    }

    private async void checkedListBoxStatuses_MouseClick(object sender, MouseEventArgs e)
    {
        // IndexFromPoint gives -1 for clicks below the last item.
        var index = checkedListBoxStatuses.IndexFromPoint(e.Location);
        if (index == -1) return;

        if (checkedListBoxStatuses.DataSource is not List<Status> statuses) return;
        if (statuses[index] is not { } cbItem) return;

        // The check mark may already have turned (.NET) or not yet (Mono), so the filter decides.
        if (OrdersFilter.GetFilter().StatusIds.Contains(cbItem.Id))
        {
            OrdersFilter.RemoveStatusId(cbItem.Id);
        }
        else
        {
            OrdersFilter.AddStatusId(cbItem.Id);
        }

        // Status changes apply at once, without the Apply button.
        await LoadOrders();
    }

    private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
    {
        new AboutBox1().ShowDialog();
    }

    private async void сброситькэшToolStripMenuItem_ClickAsync(object sender, EventArgs e)
    {
        // Empties the caches and refills the brand cache before LoadData rebinds the lists, then
        // restores the filter choices lost on rebinding.
        _deviceDataStorage.ClearCaches();
        await _deviceDataStorage.Devbrands.FillCacheAsync();
        await LoadData();
        await LoadFilter(OrdersFilter.GetFilter());
    }

    private async void buttonReset_Click(object sender, EventArgs e)
    {
        // Unticks every check box and empties every text box in the content group. Combo boxes,
        // date pickers and the status list keep their values.
        foreach (Control cl in groupBoxContentFilters.Controls)
        {
            if (cl is CheckBox ch)
            {
                ch.Checked = false;
                continue;
            }

            if (cl is TextBox tx)
            {
                tx.Text = string.Empty;
            }
        }

        OrdersFilter.Reset();
        await LoadOrders();
    }

    private async void buttonApply_Click(object sender, EventArgs e)
    {
        // The filter is rebuilt from scratch on each Apply, so a group left unticked drops out of
        // it.
        OrdersFilter.Reset();

        if (checkBoxDateFilter.Checked)
        {
            // Only the date parts are sent, so the end date is midnight of the chosen day.
            OrdersFilter.SetDateStart(dateTimePickerStart.Value.Date);
            OrdersFilter.SetDateEnd(dateTimePickerEnd.Value.Date);
        }

        // Writes the text into whichever FilterDto property the chosen entry names, even when the
        // text is empty.
        if (checkBoxClientFilter.Checked && comboBoxCustFltProp.SelectedItem is FilterNamedProperty pname)
        {
            pname.Value?.SetValue(OrdersFilter.GetFilter(), textBoxCustFltVal.Text);
        }

        // The type needs only an int SelectedValue, while the brand also needs it to be
        // non-negative so the blank entry is skipped.
        if (checkBoxDeviceFilter.Checked
         && comboBoxDevType.SelectedValue is int typId) OrdersFilter.SetTypeId(typId);
        if (checkBoxDeviceFilter.Checked
         && comboBoxDevBrand.SelectedValue is int brdId
         && brdId >= 0) OrdersFilter.SetBrandId(brdId);
        if (checkBoxDeviceFilter.Checked
         && !string.IsNullOrEmpty(textBoxDevModel.Text)) OrdersFilter.SetModelName(textBoxDevModel.Text);
        if (checkBoxDeviceFilter.Checked
         && !string.IsNullOrEmpty(textBoxDevSnum.Text)) OrdersFilter.SetSerial(textBoxDevSnum.Text);

        // Both flags are always set, false included, unlike the groups above.
        OrdersFilter.SetOnlyWarranties(checkBoxWarrantyFilter.Checked);
        OrdersFilter.SetOnlyRepeated(checkBoxRepeatedFilter.Checked);

        if (checkBoxEngineerFilter.Checked
         && comboBoxEngineers.SelectedValue is int id) OrdersFilter.SetEngineerId(id);

        await LoadOrders();
    }

    private async void comboBoxDevType_SelectionChangeCommitted(object sender, EventArgs e)
    {
        // Rebuilds the brand list for the newly chosen type; the model hints are left as they
        // were.
        await LoadDevBrands();
    }

    private async void comboBoxDevBrand_SelectionChangeCommitted(object sender, EventArgs e)
    {
        await LoadBrandModels();
    }

    #region Designer code

    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer's component container when called from Dispose() rather than from
        // a finalizer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            menuStrip1 = new MenuStrip();
            generalToolStripMenuItem = new ToolStripMenuItem();
            printOrderToolStripMenuItem = new ToolStripMenuItem();
            printAllToolStripMenuItem = new ToolStripMenuItem();
            настройкиПрограммыToolStripMenuItem = new ToolStripMenuItem();
            пользователиToolStripMenuItem = new ToolStripMenuItem();
            сменитьПользователяToolStripMenuItem = new ToolStripMenuItem();
            сброситькэшToolStripMenuItem = new ToolStripMenuItem();
            видToolStripMenuItem = new ToolStripMenuItem();
            toolStripShowFlt = new ToolStripMenuItem();
            toolStripShowMenu = new ToolStripMenuItem();
            справочникиToolStripMenuItem = new ToolStripMenuItem();
            типыИКомплектацииToolStripMenuItem = new ToolStripMenuItem();
            производителиИМоделиToolStripMenuItem = new ToolStripMenuItem();
            услугиИЦеныToolStripMenuItem = new ToolStripMenuItem();
            гарантийныеСрокиToolStripMenuItem = new ToolStripMenuItem();
            исполнителиToolStripMenuItem = new ToolStripMenuItem();
            статусыЗаказовToolStripMenuItem = new ToolStripMenuItem();
            заказчикиToolStripMenuItem = new ToolStripMenuItem();
            оПрограммеToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenu = new ToolStrip();
            toolStripButtonAdd = new ToolStripButton();
            toolStripButtonEdit = new ToolStripButton();
            toolStripButtonDuplicate = new ToolStripButton();
            toolStripButtonDelete = new ToolStripButton();
            toolStripButtonGoto = new ToolStripButton();
            panelFilters = new Panel();
            groupBoxContentFilters = new GroupBox();
            checkBoxRepeatedFilter = new CheckBox();
            checkBoxWarrantyFilter = new CheckBox();
            checkBoxEngineerFilter = new CheckBox();
            comboBoxEngineers = new ComboBox();
            buttonApply = new Button();
            buttonReset = new Button();
            textBoxDevSnum = new TextBox();
            textBoxDevModel = new TextBox();
            label8 = new Label();
            label7 = new Label();
            comboBoxDevBrand = new ComboBox();
            label6 = new Label();
            label5 = new Label();
            comboBoxDevType = new ComboBox();
            textBoxCustFltVal = new TextBox();
            label4 = new Label();
            label3 = new Label();
            comboBoxCustFltProp = new ComboBox();
            label2 = new Label();
            label1 = new Label();
            dateTimePickerEnd = new DateTimePicker();
            dateTimePickerStart = new DateTimePicker();
            checkBoxDeviceFilter = new CheckBox();
            checkBoxClientFilter = new CheckBox();
            checkBoxDateFilter = new CheckBox();
            groupBoxStatusFilters = new GroupBox();
            checkedListBoxStatuses = new CheckedListBox();
            dgvOrders = new DataGridView();
            menuStrip1.SuspendLayout();
            toolStripMenu.SuspendLayout();
            panelFilters.SuspendLayout();
            groupBoxContentFilters.SuspendLayout();
            groupBoxStatusFilters.SuspendLayout();
            ((ISupportInitialize)dgvOrders).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { generalToolStripMenuItem, видToolStripMenuItem, справочникиToolStripMenuItem, оПрограммеToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(904, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.TabStop = true;
            menuStrip1.Text = "menuStrip1";
            // 
            // generalToolStripMenuItem
            // 
            generalToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { printOrderToolStripMenuItem, printAllToolStripMenuItem, настройкиПрограммыToolStripMenuItem, пользователиToolStripMenuItem, сменитьПользователяToolStripMenuItem, сброситькэшToolStripMenuItem });
            generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            generalToolStripMenuItem.Size = new Size(59, 20);
            generalToolStripMenuItem.Text = "Общие";
            // 
            // printOrderToolStripMenuItem
            // 
            printOrderToolStripMenuItem.Image = Properties.Resources.icons8_print1_16;
            printOrderToolStripMenuItem.Name = "printOrderToolStripMenuItem";
            printOrderToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
            printOrderToolStripMenuItem.Size = new Size(239, 22);
            printOrderToolStripMenuItem.Text = "Печать выбранного";
            printOrderToolStripMenuItem.Click += printOrderToolStripMenuItem_Click;
            // 
            // printAllToolStripMenuItem
            // 
            printAllToolStripMenuItem.Image = Properties.Resources.icons8_print2_16;
            printAllToolStripMenuItem.Name = "printAllToolStripMenuItem";
            printAllToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.E;
            printAllToolStripMenuItem.Size = new Size(239, 22);
            printAllToolStripMenuItem.Text = "Печать всех";
            printAllToolStripMenuItem.Click += printAllToolStripMenuItem_Click;
            // 
            // настройкиПрограммыToolStripMenuItem
            // 
            настройкиПрограммыToolStripMenuItem.Image = Properties.Resources.icons8_settings_16;
            настройкиПрограммыToolStripMenuItem.Name = "настройкиПрограммыToolStripMenuItem";
            настройкиПрограммыToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.S;
            настройкиПрограммыToolStripMenuItem.Size = new Size(239, 22);
            настройкиПрограммыToolStripMenuItem.Tag = "OnlyAdmin";
            настройкиПрограммыToolStripMenuItem.Text = "Настройки программы";
            настройкиПрограммыToolStripMenuItem.Click += настройкиПрограммыToolStripMenuItem_Click;
            // 
            // пользователиToolStripMenuItem
            // 
            пользователиToolStripMenuItem.Image = Properties.Resources.icons8_users_16;
            пользователиToolStripMenuItem.Name = "пользователиToolStripMenuItem";
            пользователиToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.U;
            пользователиToolStripMenuItem.Size = new Size(239, 22);
            пользователиToolStripMenuItem.Tag = "OnlyAdmin";
            пользователиToolStripMenuItem.Text = "Пользователи";
            пользователиToolStripMenuItem.Click += пользователиToolStripMenuItem_Click;
            // 
            // сменитьПользователяToolStripMenuItem
            // 
            сменитьПользователяToolStripMenuItem.Image = Properties.Resources.icons8_change_user_16;
            сменитьПользователяToolStripMenuItem.Name = "сменитьПользователяToolStripMenuItem";
            сменитьПользователяToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.L;
            сменитьПользователяToolStripMenuItem.Size = new Size(239, 22);
            сменитьПользователяToolStripMenuItem.Text = "Сменить пользователя";
            сменитьПользователяToolStripMenuItem.Click += сменитьПользователяToolStripMenuItem_Click;
            // 
            // сброситькэшToolStripMenuItem
            // 
            сброситькэшToolStripMenuItem.Image = Properties.Resources.icons8_broom_16;
            сброситькэшToolStripMenuItem.Name = "сброситькэшToolStripMenuItem";
            сброситькэшToolStripMenuItem.Size = new Size(239, 22);
            сброситькэшToolStripMenuItem.Text = "Сбросить кэш";
            сброситькэшToolStripMenuItem.Click += сброситькэшToolStripMenuItem_ClickAsync;
            // 
            // видToolStripMenuItem
            // 
            видToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripShowFlt, toolStripShowMenu });
            видToolStripMenuItem.Name = "видToolStripMenuItem";
            видToolStripMenuItem.Size = new Size(39, 20);
            видToolStripMenuItem.Text = "Вид";
            // 
            // toolStripShowFlt
            // 
            toolStripShowFlt.Checked = true;
            toolStripShowFlt.CheckOnClick = true;
            toolStripShowFlt.CheckState = CheckState.Checked;
            toolStripShowFlt.Name = "toolStripShowFlt";
            toolStripShowFlt.Size = new Size(194, 22);
            toolStripShowFlt.Text = "Отображать фильтры";
            toolStripShowFlt.CheckedChanged += toolStripShowFlt_CheckedChanged;
            // 
            // toolStripShowMenu
            // 
            toolStripShowMenu.Checked = true;
            toolStripShowMenu.CheckOnClick = true;
            toolStripShowMenu.CheckState = CheckState.Checked;
            toolStripShowMenu.Name = "toolStripShowMenu";
            toolStripShowMenu.Size = new Size(194, 22);
            toolStripShowMenu.Text = "Отображать меню";
            toolStripShowMenu.CheckedChanged += toolStripShowMenu_CheckedChanged;
            // 
            // справочникиToolStripMenuItem
            // 
            справочникиToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { типыИКомплектацииToolStripMenuItem, производителиИМоделиToolStripMenuItem, услугиИЦеныToolStripMenuItem, гарантийныеСрокиToolStripMenuItem, исполнителиToolStripMenuItem, статусыЗаказовToolStripMenuItem, заказчикиToolStripMenuItem });
            справочникиToolStripMenuItem.Name = "справочникиToolStripMenuItem";
            справочникиToolStripMenuItem.Size = new Size(94, 20);
            справочникиToolStripMenuItem.Text = "Справочники";
            // 
            // типыИКомплектацииToolStripMenuItem
            // 
            типыИКомплектацииToolStripMenuItem.Name = "типыИКомплектацииToolStripMenuItem";
            типыИКомплектацииToolStripMenuItem.Size = new Size(215, 22);
            типыИКомплектацииToolStripMenuItem.Text = "Типы и комплектации";
            типыИКомплектацииToolStripMenuItem.Click += типыИКомплектацииToolStripMenuItem_Click;
            // 
            // производителиИМоделиToolStripMenuItem
            // 
            производителиИМоделиToolStripMenuItem.Name = "производителиИМоделиToolStripMenuItem";
            производителиИМоделиToolStripMenuItem.Size = new Size(215, 22);
            производителиИМоделиToolStripMenuItem.Text = "Производители и модели";
            производителиИМоделиToolStripMenuItem.Click += производителиИМоделиToolStripMenuItem_Click;
            // 
            // услугиИЦеныToolStripMenuItem
            // 
            услугиИЦеныToolStripMenuItem.Name = "услугиИЦеныToolStripMenuItem";
            услугиИЦеныToolStripMenuItem.Size = new Size(215, 22);
            услугиИЦеныToolStripMenuItem.Text = "Услуги и цены";
            услугиИЦеныToolStripMenuItem.Click += услугиИЦеныToolStripMenuItem_Click;
            // 
            // гарантийныеСрокиToolStripMenuItem
            // 
            гарантийныеСрокиToolStripMenuItem.Name = "гарантийныеСрокиToolStripMenuItem";
            гарантийныеСрокиToolStripMenuItem.Size = new Size(215, 22);
            гарантийныеСрокиToolStripMenuItem.Text = "Гарантийные сроки";
            гарантийныеСрокиToolStripMenuItem.Click += гарантийныеСрокиToolStripMenuItem_Click;
            // 
            // исполнителиToolStripMenuItem
            // 
            исполнителиToolStripMenuItem.Name = "исполнителиToolStripMenuItem";
            исполнителиToolStripMenuItem.Size = new Size(215, 22);
            исполнителиToolStripMenuItem.Text = "Исполнители";
            исполнителиToolStripMenuItem.Click += исполнителиToolStripMenuItem_Click;
            // 
            // статусыЗаказовToolStripMenuItem
            // 
            статусыЗаказовToolStripMenuItem.Name = "статусыЗаказовToolStripMenuItem";
            статусыЗаказовToolStripMenuItem.Size = new Size(215, 22);
            статусыЗаказовToolStripMenuItem.Text = "Статусы заказов";
            статусыЗаказовToolStripMenuItem.Click += статусыЗаказовToolStripMenuItem_Click;
            // 
            // заказчикиToolStripMenuItem
            // 
            заказчикиToolStripMenuItem.Name = "заказчикиToolStripMenuItem";
            заказчикиToolStripMenuItem.Size = new Size(215, 22);
            заказчикиToolStripMenuItem.Text = "Заказчики";
            заказчикиToolStripMenuItem.Visible = false;
            заказчикиToolStripMenuItem.Click += заказчикиToolStripMenuItem_Click;
            // 
            // оПрограммеToolStripMenuItem
            // 
            оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            оПрограммеToolStripMenuItem.Size = new Size(94, 20);
            оПрограммеToolStripMenuItem.Text = "О программе";
            оПрограммеToolStripMenuItem.Click += оПрограммеToolStripMenuItem_Click;
            // 
            // toolStripMenu
            // 
            toolStripMenu.Items.AddRange(new ToolStripItem[] { toolStripButtonAdd, toolStripButtonEdit, toolStripButtonDuplicate, toolStripButtonDelete, toolStripButtonGoto });
            toolStripMenu.Location = new Point(0, 24);
            toolStripMenu.Name = "toolStripMenu";
            toolStripMenu.Size = new Size(904, 25);
            toolStripMenu.TabIndex = 1;
            toolStripMenu.TabStop = true;
            toolStripMenu.Text = "toolStrip1";
            // 
            // toolStripButtonAdd
            // 
            toolStripButtonAdd.Image = Properties.Resources.icons8_add_16;
            toolStripButtonAdd.ImageTransparentColor = Color.Magenta;
            toolStripButtonAdd.Name = "toolStripButtonAdd";
            toolStripButtonAdd.Size = new Size(79, 22);
            toolStripButtonAdd.Text = "Добавить";
            toolStripButtonAdd.Click += toolStripButtonAdd_Click;
            // 
            // toolStripButtonEdit
            // 
            toolStripButtonEdit.Image = Properties.Resources.icons8_edit_16;
            toolStripButtonEdit.ImageTransparentColor = Color.Magenta;
            toolStripButtonEdit.Name = "toolStripButtonEdit";
            toolStripButtonEdit.Size = new Size(81, 22);
            toolStripButtonEdit.Text = "Изменить";
            toolStripButtonEdit.Click += toolStripButtonEdit_Click;
            // 
            // toolStripButtonDuplicate
            // 
            toolStripButtonDuplicate.Image = Properties.Resources.icons8_duplicate_16;
            toolStripButtonDuplicate.ImageTransparentColor = Color.Magenta;
            toolStripButtonDuplicate.Name = "toolStripButtonDuplicate";
            toolStripButtonDuplicate.Size = new Size(92, 22);
            toolStripButtonDuplicate.Tag = "";
            toolStripButtonDuplicate.Text = "Копировать";
            toolStripButtonDuplicate.Click += toolStripButtonDuplicate_Click;
            // 
            // toolStripButtonDelete
            // 
            toolStripButtonDelete.Image = Properties.Resources.icons8_delete_16;
            toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
            toolStripButtonDelete.Name = "toolStripButtonDelete";
            toolStripButtonDelete.Size = new Size(71, 22);
            toolStripButtonDelete.Tag = "OnlyAdmin";
            toolStripButtonDelete.Text = "Удалить";
            toolStripButtonDelete.Click += toolStripButtonDelete_Click;
            // 
            // toolStripButtonGoto
            // 
            toolStripButtonGoto.Image = Properties.Resources.icons8_number_16;
            toolStripButtonGoto.ImageTransparentColor = Color.Magenta;
            toolStripButtonGoto.Name = "toolStripButtonGoto";
            toolStripButtonGoto.Size = new Size(99, 22);
            toolStripButtonGoto.Text = "Переход к №";
            toolStripButtonGoto.Click += toolStripButtonGoto_Click;
            // 
            // panelFilters
            // 
            panelFilters.AutoScroll = true;
            panelFilters.BorderStyle = BorderStyle.FixedSingle;
            panelFilters.Controls.Add(groupBoxContentFilters);
            panelFilters.Controls.Add(groupBoxStatusFilters);
            panelFilters.Dock = DockStyle.Bottom;
            panelFilters.Location = new Point(0, 381);
            panelFilters.Name = "panelFilters";
            panelFilters.Size = new Size(904, 180);
            panelFilters.TabIndex = 2;
            // 
            // groupBoxContentFilters
            // 
            groupBoxContentFilters.Controls.Add(checkBoxRepeatedFilter);
            groupBoxContentFilters.Controls.Add(checkBoxWarrantyFilter);
            groupBoxContentFilters.Controls.Add(checkBoxEngineerFilter);
            groupBoxContentFilters.Controls.Add(comboBoxEngineers);
            groupBoxContentFilters.Controls.Add(buttonApply);
            groupBoxContentFilters.Controls.Add(buttonReset);
            groupBoxContentFilters.Controls.Add(textBoxDevSnum);
            groupBoxContentFilters.Controls.Add(textBoxDevModel);
            groupBoxContentFilters.Controls.Add(label8);
            groupBoxContentFilters.Controls.Add(label7);
            groupBoxContentFilters.Controls.Add(comboBoxDevBrand);
            groupBoxContentFilters.Controls.Add(label6);
            groupBoxContentFilters.Controls.Add(label5);
            groupBoxContentFilters.Controls.Add(comboBoxDevType);
            groupBoxContentFilters.Controls.Add(textBoxCustFltVal);
            groupBoxContentFilters.Controls.Add(label4);
            groupBoxContentFilters.Controls.Add(label3);
            groupBoxContentFilters.Controls.Add(comboBoxCustFltProp);
            groupBoxContentFilters.Controls.Add(label2);
            groupBoxContentFilters.Controls.Add(label1);
            groupBoxContentFilters.Controls.Add(dateTimePickerEnd);
            groupBoxContentFilters.Controls.Add(dateTimePickerStart);
            groupBoxContentFilters.Controls.Add(checkBoxDeviceFilter);
            groupBoxContentFilters.Controls.Add(checkBoxClientFilter);
            groupBoxContentFilters.Controls.Add(checkBoxDateFilter);
            groupBoxContentFilters.Dock = DockStyle.Fill;
            groupBoxContentFilters.Location = new Point(160, 0);
            groupBoxContentFilters.Name = "groupBoxContentFilters";
            groupBoxContentFilters.Size = new Size(742, 178);
            groupBoxContentFilters.TabIndex = 1;
            groupBoxContentFilters.TabStop = false;
            groupBoxContentFilters.Text = "Фильтры и поиск по содержимому заказа:";
            // 
            // checkBoxRepeatedFilter
            // 
            checkBoxRepeatedFilter.AutoSize = true;
            checkBoxRepeatedFilter.Location = new Point(146, 146);
            checkBoxRepeatedFilter.Name = "checkBoxRepeatedFilter";
            checkBoxRepeatedFilter.Size = new Size(129, 19);
            checkBoxRepeatedFilter.TabIndex = 20;
            checkBoxRepeatedFilter.Text = "Только повторные";
            checkBoxRepeatedFilter.UseVisualStyleBackColor = true;
            // 
            // checkBoxWarrantyFilter
            // 
            checkBoxWarrantyFilter.AutoSize = true;
            checkBoxWarrantyFilter.Location = new Point(146, 118);
            checkBoxWarrantyFilter.Name = "checkBoxWarrantyFilter";
            checkBoxWarrantyFilter.Size = new Size(140, 19);
            checkBoxWarrantyFilter.TabIndex = 19;
            checkBoxWarrantyFilter.Text = "Только гарантийные";
            checkBoxWarrantyFilter.UseVisualStyleBackColor = true;
            // 
            // checkBoxEngineerFilter
            // 
            checkBoxEngineerFilter.AutoSize = true;
            checkBoxEngineerFilter.Location = new Point(12, 118);
            checkBoxEngineerFilter.Name = "checkBoxEngineerFilter";
            checkBoxEngineerFilter.Size = new Size(122, 19);
            checkBoxEngineerFilter.TabIndex = 18;
            checkBoxEngineerFilter.Text = "по исполнителю:";
            checkBoxEngineerFilter.UseVisualStyleBackColor = true;
            // 
            // comboBoxEngineers
            // 
            comboBoxEngineers.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEngineers.FormattingEnabled = true;
            comboBoxEngineers.Location = new Point(12, 142);
            comboBoxEngineers.Name = "comboBoxEngineers";
            comboBoxEngineers.Size = new Size(112, 23);
            comboBoxEngineers.TabIndex = 17;
            // 
            // buttonApply
            // 
            buttonApply.Image = Properties.Resources.icons8_ok_16;
            buttonApply.ImageAlign = ContentAlignment.MiddleLeft;
            buttonApply.Location = new Point(621, 141);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new Size(99, 23);
            buttonApply.TabIndex = 16;
            buttonApply.Text = "Применить";
            buttonApply.TextAlign = ContentAlignment.MiddleRight;
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += buttonApply_Click;
            // 
            // buttonReset
            // 
            buttonReset.Image = Properties.Resources.icons8_cancel_16;
            buttonReset.ImageAlign = ContentAlignment.MiddleLeft;
            buttonReset.Location = new Point(471, 143);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new Size(99, 23);
            buttonReset.TabIndex = 15;
            buttonReset.Text = "Сбросить";
            buttonReset.TextAlign = ContentAlignment.MiddleRight;
            buttonReset.UseVisualStyleBackColor = true;
            buttonReset.Click += buttonReset_Click;
            // 
            // textBoxDevSnum
            // 
            textBoxDevSnum.Location = new Point(600, 82);
            textBoxDevSnum.Name = "textBoxDevSnum";
            textBoxDevSnum.Size = new Size(120, 23);
            textBoxDevSnum.TabIndex = 14;
            // 
            // textBoxDevModel
            // 
            textBoxDevModel.Location = new Point(600, 50);
            textBoxDevModel.Name = "textBoxDevModel";
            textBoxDevModel.Size = new Size(120, 23);
            textBoxDevModel.TabIndex = 13;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(546, 85);
            label8.Name = "label8";
            label8.Size = new Size(24, 15);
            label8.TabIndex = 16;
            label8.Text = "s/n";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(546, 56);
            label7.Name = "label7";
            label7.Size = new Size(48, 15);
            label7.TabIndex = 15;
            label7.Text = "модель";
            // 
            // comboBoxDevBrand
            // 
            comboBoxDevBrand.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDevBrand.FormattingEnabled = true;
            comboBoxDevBrand.Location = new Point(414, 82);
            comboBoxDevBrand.Name = "comboBoxDevBrand";
            comboBoxDevBrand.Size = new Size(120, 23);
            comboBoxDevBrand.TabIndex = 12;
            comboBoxDevBrand.SelectionChangeCommitted += comboBoxDevBrand_SelectionChangeCommitted;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(359, 85);
            label6.Name = "label6";
            label6.Size = new Size(49, 15);
            label6.TabIndex = 13;
            label6.Text = "произв.";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(359, 56);
            label5.Name = "label5";
            label5.Size = new Size(26, 15);
            label5.TabIndex = 12;
            label5.Text = "тип";
            // 
            // comboBoxDevType
            // 
            comboBoxDevType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDevType.FormattingEnabled = true;
            comboBoxDevType.Location = new Point(414, 50);
            comboBoxDevType.Name = "comboBoxDevType";
            comboBoxDevType.Size = new Size(120, 23);
            comboBoxDevType.TabIndex = 11;
            comboBoxDevType.SelectionChangeCommitted += comboBoxDevType_SelectionChangeCommitted;
            // 
            // textBoxCustFltVal
            // 
            textBoxCustFltVal.Location = new Point(212, 79);
            textBoxCustFltVal.Name = "textBoxCustFltVal";
            textBoxCustFltVal.Size = new Size(120, 23);
            textBoxCustFltVal.TabIndex = 9;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(146, 85);
            label4.Name = "label4";
            label4.Size = new Size(60, 15);
            label4.TabIndex = 9;
            label4.Text = "содержит";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(146, 56);
            label3.Name = "label3";
            label3.Size = new Size(34, 15);
            label3.TabIndex = 8;
            label3.Text = "поле";
            // 
            // comboBoxCustFltProp
            // 
            comboBoxCustFltProp.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCustFltProp.FormattingEnabled = true;
            comboBoxCustFltProp.Location = new Point(212, 51);
            comboBoxCustFltProp.Name = "comboBoxCustFltProp";
            comboBoxCustFltProp.Size = new Size(120, 23);
            comboBoxCustFltProp.TabIndex = 8;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 85);
            label2.Name = "label2";
            label2.Size = new Size(21, 15);
            label2.TabIndex = 6;
            label2.Text = "по";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 56);
            label1.Name = "label1";
            label1.Size = new Size(13, 15);
            label1.TabIndex = 5;
            label1.Text = "c";
            // 
            // dateTimePickerEnd
            // 
            dateTimePickerEnd.Format = DateTimePickerFormat.Short;
            dateTimePickerEnd.Location = new Point(39, 79);
            dateTimePickerEnd.Name = "dateTimePickerEnd";
            dateTimePickerEnd.Size = new Size(85, 23);
            dateTimePickerEnd.TabIndex = 6;
            // 
            // dateTimePickerStart
            // 
            dateTimePickerStart.Format = DateTimePickerFormat.Short;
            dateTimePickerStart.Location = new Point(39, 50);
            dateTimePickerStart.Name = "dateTimePickerStart";
            dateTimePickerStart.Size = new Size(85, 23);
            dateTimePickerStart.TabIndex = 5;
            // 
            // checkBoxDeviceFilter
            // 
            checkBoxDeviceFilter.AutoSize = true;
            checkBoxDeviceFilter.Location = new Point(359, 25);
            checkBoxDeviceFilter.Name = "checkBoxDeviceFilter";
            checkBoxDeviceFilter.Size = new Size(107, 19);
            checkBoxDeviceFilter.TabIndex = 10;
            checkBoxDeviceFilter.Text = "по устройству:";
            checkBoxDeviceFilter.UseVisualStyleBackColor = true;
            // 
            // checkBoxClientFilter
            // 
            checkBoxClientFilter.AutoSize = true;
            checkBoxClientFilter.Location = new Point(146, 25);
            checkBoxClientFilter.Name = "checkBoxClientFilter";
            checkBoxClientFilter.Size = new Size(90, 19);
            checkBoxClientFilter.TabIndex = 7;
            checkBoxClientFilter.Text = "по клиенту:";
            checkBoxClientFilter.UseVisualStyleBackColor = true;
            // 
            // checkBoxDateFilter
            // 
            checkBoxDateFilter.AutoSize = true;
            checkBoxDateFilter.Location = new Point(12, 25);
            checkBoxDateFilter.Name = "checkBoxDateFilter";
            checkBoxDateFilter.Size = new Size(69, 19);
            checkBoxDateFilter.TabIndex = 4;
            checkBoxDateFilter.Text = "по дате:";
            checkBoxDateFilter.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatusFilters
            // 
            groupBoxStatusFilters.Controls.Add(checkedListBoxStatuses);
            groupBoxStatusFilters.Dock = DockStyle.Left;
            groupBoxStatusFilters.Location = new Point(0, 0);
            groupBoxStatusFilters.Name = "groupBoxStatusFilters";
            groupBoxStatusFilters.Size = new Size(160, 178);
            groupBoxStatusFilters.TabIndex = 0;
            groupBoxStatusFilters.TabStop = false;
            groupBoxStatusFilters.Text = "Фильтр по статусам:";
            // 
            // checkedListBoxStatuses
            // 
            checkedListBoxStatuses.CheckOnClick = true;
            checkedListBoxStatuses.Dock = DockStyle.Fill;
            checkedListBoxStatuses.FormattingEnabled = true;
            checkedListBoxStatuses.Location = new Point(3, 19);
            checkedListBoxStatuses.Name = "checkedListBoxStatuses";
            checkedListBoxStatuses.Size = new Size(154, 156);
            checkedListBoxStatuses.TabIndex = 3;
            checkedListBoxStatuses.MouseClick += checkedListBoxStatuses_MouseClick;
            // 
            // dgvOrders
            // 
            dgvOrders.AllowUserToAddRows = false;
            dgvOrders.AllowUserToDeleteRows = false;
            dgvOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvOrders.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvOrders.Dock = DockStyle.Fill;
            dgvOrders.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvOrders.Location = new Point(0, 49);
            dgvOrders.MultiSelect = false;
            dgvOrders.Name = "dgvOrders";
            dgvOrders.ReadOnly = true;
            dgvOrders.RowHeadersVisible = false;
            dgvOrders.RowTemplate.Height = 25;
            dgvOrders.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
            dgvOrders.Size = new Size(904, 332);
            dgvOrders.TabIndex = 2;
            dgvOrders.CellDoubleClick += dataGridView1_CellDoubleClick;
            dgvOrders.RowPrePaint += dataGridView1_RowPrePaint;
            // 
            // FormMain
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(904, 561);
            Controls.Add(dgvOrders);
            Controls.Add(panelFilters);
            Controls.Add(toolStripMenu);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            KeyPreview = true;
            Name = "FormMain";
            Text = "Сервисный центр";
            FormClosing += FormMain_FormClosing;
            Load += FormMain_Load;
            KeyDown += FormMain_KeyDown;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStripMenu.ResumeLayout(false);
            toolStripMenu.PerformLayout();
            panelFilters.ResumeLayout(false);
            groupBoxContentFilters.ResumeLayout(false);
            groupBoxContentFilters.PerformLayout();
            groupBoxStatusFilters.ResumeLayout(false);
            ((ISupportInitialize)dgvOrders).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

    #endregion
}
