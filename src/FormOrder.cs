/*
 * Fills the lookup lists first, then uses CurrentOrder to start a new order, copy the customer and
 * device from another order, or read one order from the server. ShowOrder moves the Order fields
 * into the controls. The device type decides the brand and accessory lists, and the brand decides
 * the model suggestions, so these are set in that order. SaveOrderAsync moves the controls back
 * into the Order, creates or updates it on the server depending on its Id, and then shows the
 * saved result. Products are kept in a binding list shown in the grid, and any change to that list
 * recomputes the total.
 */
using System.ComponentModel;
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDbClient.Properties;

namespace ServiceDbClient;

/// <summary>
/// An order's card: a new one, one copied from another order, or one read from the server.
/// </summary>
public partial class FormOrder : Form
{
    private readonly IApiFacade _apiFacade;
    private readonly IFormFactory _formFactory;
    private readonly IDeviceDataStorage _deviceDataStorage;
    /// <summary>
    /// Bound to the grid and turned into OrderProducts on save; adding, removing or clearing items
    /// refreshes the total through ListChanged.
    /// </summary>
    private readonly BindingList<OrderProductDto> _products = new();
    /// <summary>
    /// Working copy that ShowOrder displays; it is replaced by the loaded order and again by each
    /// saved order.
    /// </summary>
    private Order _order = new();
    /// <summary>
    /// Set after any successful save and read in FormClosing, so a later failed save cannot clear
    /// it.
    /// </summary>
    private bool _saved;

    /// <summary>
    /// Null opens a new order, Id -1 a new order filled from this one's customer and device, and
    /// any other Id that order. After saving it holds the saved order.
    /// </summary>
    public OrderDto? CurrentOrder { get; set; }

    public FormOrder(IApiFacade apiFacade, IFormFactory formFactory, IDeviceDataStorage deviceDataStorage)
    {
        InitializeComponent();
        _apiFacade = apiFacade;
        _formFactory = formFactory;
        _deviceDataStorage = deviceDataStorage;
        // Row height is scaled and the cast truncates: 22 * 1.25 = 27.5 gives 27.
        dgvProducts.RowTemplate.Height = (int)(dgvProducts.RowTemplate.Height * UIHelpers.ScalingFactor);
        dgvProducts.DataSource = _products;
        _products.ListChanged += (_, _) => ShowTotal();
    }

    private async void FormOrder_Load(object sender, EventArgs e)
    {
        // Device types are refilled on every load, brands only when their cache is empty. Both
        // must be ready before the type combo is bound and ShowOrder selects from it.
        await _deviceDataStorage.Devtypes.FillCacheAsync();
        if (_deviceDataStorage.Devbrands._cache.Count == 0) await _deviceDataStorage.Devbrands.FillCacheAsync();
        _deviceDataStorage.Devtypes.BindToComboBox(comboBoxDevType);

        comboBoxStatus.DataSource = (await _apiFacade.ReadAllAsync<Status>()).ToList();
        comboBoxStatus.DisplayMember = nameof(Status.Name);
        comboBoxStatus.ValueMember = nameof(Status.Id);
        comboBoxEngineer.DataSource = (await _apiFacade.GetEngineersAsync(true)).ToList();
        comboBoxEngineer.DisplayMember = nameof(Engineer.Name);
        comboBoxEngineer.ValueMember = nameof(Engineer.Id);
        // Warranty options are plain names, so the order stores the text, whether it was picked
        // from the list or typed.
        comboBoxWarranty.Items.AddRange((await _apiFacade.ReadAllAsync<Warranty>()).Select(x => x.Name).ToArray());

        // Id -1 marks a copy, which gets a new number and date just like an empty order.
        if (CurrentOrder is null || CurrentOrder.Id == -1)
        {
            _order = new Order
            {
                Docnum = Math.Max(await _apiFacade.GetOrdersMaxnum() + 1, Settings.Default.startNum),
                Date = DateTime.Today
            };
            if (CurrentOrder is { } copied)
            {
                // Only the customer and device fields are carried over into new objects. Fault,
                // status, accessories and products start empty.
                _order.Customer = new Customer { Name = copied.CustName, Phone = copied.CustPhone, Address = copied.CustAddress };
                _order.DevtypeId = copied.DevtypeId;
                _order.DevbrandId = copied.DevbrandId;
                _order.Devmodel = copied.DevModel;
                _order.Devsnum = copied.DevSnum;
            }
        }
        else
        {
            var order = await _apiFacade.ReadAsync<Order>(CurrentOrder.Id);
            // An order the server does not return closes the form without showing anything.
            if (order is null)
            {
                Close();
                return;
            }
            _order = order;
        }
        await ShowOrder();
    }

    private async Task ShowOrder()
    {
        Text = $"Заказ № {_order.Docnum}";
        labelDocnum.Text = $"№ {_order.Docnum}";
        dateTimePickerDate.Value = _order.Date;
        textBoxCustName.Text = _order.Customer?.Name;
        textBoxCustPhone.Text = _order.Customer?.Phone;
        textBoxCustAddress.Text = _order.Customer?.Address;
        comboBoxDevType.SelectedValue = _order.DevtypeId ?? -1;
        // For a null type the index is also set to -1, so no device type stays selected.
        if (_order.DevtypeId is null) comboBoxDevType.SelectedIndex = -1;
        // Order matters: the type must be selected before LoadTypeLists rebinds the brands, and
        // the brand must be set before LoadBrandModels reads it.
        LoadTypeLists();
        comboBoxDevBrand.SelectedValue = _order.DevbrandId ?? -1;
        if (_order.DevbrandId is null) comboBoxDevBrand.SelectedIndex = -1;
        await LoadBrandModels();
        textBoxDevModel.Text = _order.Devmodel;
        textBoxDevSnum.Text = _order.Devsnum;
        textBoxFault.Text = _order.Fault;
        comboBoxStatus.SelectedValue = _order.StatusId ?? -1;
        comboBoxEngineer.SelectedValue = _order.EngineerId ?? -1;
        if (_order.EngineerId is null) comboBoxEngineer.SelectedIndex = -1;
        textBoxDiagResult.Text = _order.Diagresult;
        comboBoxWarranty.Text = _order.Warranty;
        checkBoxRepeated.Checked = _order.IsRepeated ?? false;
        checkBoxWarranty.Checked = _order.IsWarranty ?? false;
        dateTimePickerFinished.Checked = _order.DateFinished.HasValue;
        // With no finish date the picker is only unchecked, and its value stays as it was.
        if (_order.DateFinished is { } finished) dateTimePickerFinished.Value = finished;
        // Clear and each Add raise ListChanged, so the total follows the loaded products.
        _products.Clear();
        foreach (var product in _order.OrderProducts) _products.Add(new OrderProductDto(product));
    }

    /// <summary>
    /// The brands and accessories offered for the selected device type.
    /// </summary>
    private void LoadTypeLists()
    {
        checkedListBoxAccessories.Items.Clear();
        var devtype = comboBoxDevType.SelectedItem as Devtype;
        // With no type selected, only the universal brands are offered.
        comboBoxDevBrand.DataSource = devtype is null
            ? _deviceDataStorage.Devbrands.GetUniversalBrands()
            : _deviceDataStorage.Devbrands.GetByDevtype(devtype);
        comboBoxDevBrand.DisplayMember = nameof(Devbrand.Name);
        comboBoxDevBrand.ValueMember = nameof(Devbrand.Id);
        if (devtype is null) return;
        // Check marks come from the order's stored accessories, not from the current check states,
        // so changing the type drops checks that have not been saved.
        var checkedIds = _order.Devaccessories.Select(x => x.Id).ToList();
        foreach (var accessory in devtype.Devaccessories)
            checkedListBoxAccessories.Items.Add(accessory, checkedIds.Contains(accessory.Id));
    }

    private async Task LoadBrandModels()
    {
        textBoxDevModel.AutoCompleteCustomSource.Clear();
        // With no brand selected, the model box has no suggestions.
        if (comboBoxDevBrand.SelectedItem is not Devbrand brand) return;
        // The brand is looked up by Id to get its models.
        var selectedBrand = await _deviceDataStorage.Devbrands.GetItemAsync(brand.Id);
        if (selectedBrand is not null)
            textBoxDevModel.AutoCompleteCustomSource.AddRange(selectedBrand.Devmodels.Select(x => x.Name).ToArray());
    }

    private void comboBoxDevType_SelectionChangeCommitted(object sender, EventArgs e)
    {
        LoadTypeLists();
    }

    private async void comboBoxDevBrand_SelectionChangeCommitted(object sender, EventArgs e)
    {
        await LoadBrandModels();
    }

    private void ShowTotal()
    {
        // Sums each row's Total with two decimals; an empty list shows 0.00.
        labelTotal.Text = $"Итого: {_products.Sum(x => x.Total):0.00}";
    }

    private void dgvProducts_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
        // Only the quantity is edited here; the name and price come from the price list.
        foreach (DataGridViewColumn column in dgvProducts.Columns)
            column.ReadOnly = column.DataPropertyName != nameof(OrderProductDto.Quantity);
    }

    private void dgvProducts_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // Editing a quantity changes an existing item, so the row is repainted and the total is
        // recomputed here.
        dgvProducts.InvalidateRow(e.RowIndex);
        ShowTotal();
    }

    private void buttonProductAdd_Click(object sender, EventArgs e)
    {
        using var formPrice = _formFactory.Create<FormPrice>();
        // If the factory gives no form, nothing is added.
        if (formPrice is null) return;
        formPrice.EditMode = false;
        if (formPrice.ShowDialog() == DialogResult.OK && formPrice.SelectedProduct is { } product)
            _products.Add(new OrderProductDto { ProductId = product.Id, Name = product.Name, Price = product.Price, Quantity = 1 });
    }

    private void buttonProductDelete_Click(object sender, EventArgs e)
    {
        // Removes nothing if there is no current row.
        if (dgvProducts.CurrentRow?.DataBoundItem is OrderProductDto product) _products.Remove(product);
    }

    /// <summary>
    /// Writes the fields into the order and sends it; on success CurrentOrder holds the saved order,
    /// updated in place when it was already in the list.
    /// </summary>
    private async Task<bool> SaveOrderAsync()
    {
        // Commits a quantity that is still being typed, before the products are read.
        dgvProducts.EndEdit();
        // Only the date part is kept.
        _order.Date = dateTimePickerDate.Value.Date;
        _order.Customer ??= new Customer();
        _order.Customer.Name = textBoxCustName.Text.Trim();
        _order.Customer.Phone = textBoxCustPhone.Text.Trim();
        _order.Customer.Address = textBoxCustAddress.Text.Trim();
        _order.DevtypeId = (comboBoxDevType.SelectedItem as Devtype)?.Id;
        _order.DevbrandId = (comboBoxDevBrand.SelectedItem as Devbrand)?.Id;
        _order.Devmodel = textBoxDevModel.Text.Trim();
        _order.Devsnum = textBoxDevSnum.Text.Trim();
        // Accessories come only from the checked items, so an order with no type selected is saved
        // with none.
        _order.Devaccessories = checkedListBoxAccessories.CheckedItems.Cast<Devaccessory>().ToList();
        _order.Fault = textBoxFault.Text.Trim();
        _order.StatusId = (comboBoxStatus.SelectedItem as Status)?.Id;
        _order.EngineerId = (comboBoxEngineer.SelectedItem as Engineer)?.Id;
        _order.Diagresult = textBoxDiagResult.Text.Trim();
        _order.Warranty = comboBoxWarranty.Text.Trim();
        _order.IsRepeated = checkBoxRepeated.Checked;
        _order.IsWarranty = checkBoxWarranty.Checked;
        _order.DateFinished = dateTimePickerFinished.Checked ? dateTimePickerFinished.Value.Date : null;
        _order.OrderProducts = _products
            .Select(x => new OrderProduct { Id = x.Id, OrderId = _order.Id, ProductId = x.ProductId, Price = x.Price, Quantity = x.Quantity })
            .ToList();

        // A positive Id updates and any other Id creates. A null result returns false, and _order
        // keeps the fields that were just written into it.
        var saved = _order.Id > 0 ? await _apiFacade.UpdateAsync(_order) : await _apiFacade.CreateAsync(_order);
        if (saved is null) return false;

        _order = saved;
        _saved = true;
        var savedDto = new OrderDto(saved);
        // A new order or a copy replaces the reference. Otherwise every OrderDto property is
        // copied from the saved DTO onto the existing object.
        if (CurrentOrder is null || CurrentOrder.Id == -1) CurrentOrder = savedDto;
        else foreach (var property in typeof(OrderDto).GetProperties()) property.SetValue(CurrentOrder, property.GetValue(savedDto));
        // Shows the saved order, including anything the server set.
        await ShowOrder();
        return true;
    }

    private async void buttonSave_Click(object sender, EventArgs e)
    {
        // The form closes after saving only when the ordCloseAfterSave setting is on.
        if (await SaveOrderAsync() && Settings.Default.ordCloseAfterSave) DialogResult = DialogResult.OK;
    }

    private async void buttonPrint_Click(object sender, EventArgs e)
    {
        // Printing always saves first and stops if the save fails.
        if (!await SaveOrderAsync()) return;
        new DialogPrintSelect(new[] { _order }).ShowDialog();
        if (Settings.Default.ordCloseAfterPrint) DialogResult = DialogResult.OK;
    }

    private void FormOrder_FormClosing(object sender, FormClosingEventArgs e)
    {
        // A saved order answers OK however the form is closed, so the list shows the change.
        if (_saved) DialogResult = DialogResult.OK;
    }

    private void FormOrder_KeyDown(object sender, KeyEventArgs e)
    {
        // Only Escape is handled; it closes the form, and FormClosing then sets the result.
        switch (e.KeyCode)
        {
            case Keys.Escape:
                Close();
                break;
        }
    }
}
