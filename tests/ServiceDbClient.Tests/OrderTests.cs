/*
 * Tests adding, editing, duplicating, finding and deleting orders through the order form. The
 * constructor makes sure one device type with two accessories, one brand, one status and one price
 * category with one product exist, and keeps the type, brand and status in fields. Seed stores an
 * order straight through the Api with those references, so a test has a known row to select.
 * Loaded is the condition the order-form answers wait for before filling the form.
 */
using System.ComponentModel;
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient.Tests;

public class OrderTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;
    private readonly Devtype _laptop;
    private readonly Devbrand _asus;
    private readonly Status _accepted;

    public OrderTests(ServerFixture server)
    {
        _server = server;
        _server.SignIn();
        var api = _server.Api;
        // Each reference is read first and created only when none is stored, so building the class
        // for each test adds them only once.
        _laptop = api.ReadAllAsync<Devtype>().Result.FirstOrDefault()
            ?? api.CreateAsync(new Devtype { Name = "Ноутбук", Devaccessories = { new() { Name = "Зарядка" }, new() { Name = "Сумка" } } }).Result!;
        _asus = api.ReadAllAsync<Devbrand>().Result.FirstOrDefault()
            ?? api.CreateAsync(new Devbrand { Name = "Asus", Devtypes = { _laptop } }).Result!;
        _accepted = api.ReadAllAsync<Status>().Result.FirstOrDefault()
            ?? api.CreateAsync(new Status { Name = "Принят", Sequence = 1 }).Result!;
        // The category and its product are created only when there is no top-level category; the
        // add test picks the first node of the price tree.
        if (!api.GetTopProdlevelsAsync().Result.Any())
        {
            var level = api.CreateAsync(new ProdLevel { Name = "Ремонт" }).Result!;
            api.CreateAsync(new Product { Name = "Замена экрана", Price = 1500, ProdLevelId = level.Id }).Wait();
        }
    }

    /// <summary>
    /// The number label holds only the sign until the form fills in the number, so any other text,
    /// together with a bound status list, means the form has loaded its order.
    /// </summary>
    private static bool Loaded(FormOrder form) => Ui.Field<ComboBox>(form, "comboBoxStatus").DataSource is not null
        && Ui.Field<Label>(form, "labelDocnum").Text != "№";

    private Task<Order> Seed(int docnum, string customer) => _server.Api.CreateAsync(new Order
    {
        Docnum = docnum, Date = DateTime.Today, Customer = new Customer { Name = customer, Phone = "+7 900" },
        DevtypeId = _laptop.Id, DevbrandId = _asus.Id, Devmodel = "X550", Devsnum = "SN" + docnum, StatusId = _accepted.Id
    })!;

    [Fact]
    public void AnOrderIsAddedWithAProductAndAnAccessory() => Ui.Run(async () =>
    {
        var main = await _server.ShowMain();
        var maxnum = await _server.Api.GetOrdersMaxnum();
        Ui.Answer<FormOrder>(form =>
        {
            // A new order takes the highest stored number plus one: with a maximum of 40, the
            // label must read with 41.
            Assert.Equal($"№ {maxnum + 1}", Ui.Field<Label>(form, "labelDocnum").Text);
            Ui.Field<TextBox>(form, "textBoxCustName").Text = "Кузнецов";
            Ui.Field<TextBox>(form, "textBoxCustPhone").Text = "+7 901";
            Ui.Field<ComboBox>(form, "comboBoxDevType").SelectedValue = _laptop.Id;
            // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
            // handler is raised by hand before the brand is set.
            Ui.Raise(form, "comboBoxDevType_SelectionChangeCommitted", EventArgs.Empty);
            Ui.Field<ComboBox>(form, "comboBoxDevBrand").SelectedValue = _asus.Id;
            // Index 1 is the second accessory, which the assert below expects to be the only one
            // stored with the order.
            Ui.Field<CheckedListBox>(form, "checkedListBoxAccessories").SetItemChecked(1, true);
            Ui.Answer<FormPrice>(price =>
            {
                var tree = Ui.Field<TreeView>(price, "treeView1");
                tree.SelectedNode = tree.Nodes[0];
                // The double click on the first product row of the first category must add that
                // product to the order, as the asserts below check. The answer's condition waits
                // until the tree has nodes.
                Ui.Raise(price, "DataGridView1_CellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            }, price => Ui.Field<TreeView>(price, "treeView1").Nodes.Count > 0);
            Ui.Click(form, "buttonProductAdd");
            var products = Ui.Field<DataGridView>(form, "dgvProducts");
            // The quantity column is found by its DataPropertyName, not by position, and set to 2,
            // so the stored line must show price 1500 and quantity 2.
            products.Rows[0].Cells[products.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Quantity").Index].Value = 2m;
            Ui.Click(form, "buttonSave");
        }, Loaded);
        Ui.ClickTool(main, "toolStripButtonAdd");

        var grid = Ui.Field<DataGridView>(main, "dgvOrders");
        // The new order is expected as the first row of the grid.
        var added = (OrderDto)grid.Rows[0].DataBoundItem;
        Assert.Equal(maxnum + 1, added.Docnum);
        var stored = (await _server.Api.ReadAsync<Order>(added.Id))!;
        Assert.Equal(("Кузнецов", "+7 901", "Ноутбук", "Asus"), (stored.Customer!.Name, stored.Customer.Phone, stored.Devtype!.Name, stored.Devbrand!.Name));
        Assert.Equal("Сумка", stored.Devaccessories.Single().Name);
        var product = stored.OrderProducts.Single();
        Assert.Equal(("Замена экрана", 1500m, 2m), (product.Product!.Name, product.Price, product.Quantity));
    });

    [Fact]
    public void AnEditedOrderChangesItsRowInPlace() => Ui.Run(async () =>
    {
        var order = await Seed(501, "Орлов");
        var main = await _server.ShowMain();
        var grid = Ui.Field<DataGridView>(main, "dgvOrders");
        // The row object is kept so the assert after the edit can check that the same OrderDto was
        // updated in place, not replaced by a new one.
        var row = ((BindingList<OrderDto>)grid.DataSource).First(o => o.Id == order.Id);
        grid.ClearSelection();
        grid.Rows[((BindingList<OrderDto>)grid.DataSource).IndexOf(row)].Selected = true;
        Ui.Answer<FormOrder>(form =>
        {
            Assert.Equal("Орлов", Ui.Field<TextBox>(form, "textBoxCustName").Text);
            Ui.Field<TextBox>(form, "textBoxFault").Text = "Не включается";
            Ui.Click(form, "buttonSave");
        }, form => Loaded(form) && Ui.Field<TextBox>(form, "textBoxCustName").Text != "");
        Ui.ClickTool(main, "toolStripButtonEdit");

        Assert.Same(row, ((BindingList<OrderDto>)grid.DataSource).First(o => o.Id == order.Id));
        Assert.Equal("Не включается", row.Fault);
        Assert.Equal("Не включается", (await _server.Api.ReadAsync<Order>(order.Id))!.Fault);
    });

    [Fact]
    public void ADuplicateIsANewOrderWithTheCustomerAndDevice() => Ui.Run(async () =>
    {
        var order = await Seed(601, "Белов");
        var main = await _server.ShowMain();
        var grid = Ui.Field<DataGridView>(main, "dgvOrders");
        grid.ClearSelection();
        // Only the seeded order's row is selected before the duplicate command, which opens the
        // form on it; the form is saved unchanged.
        grid.Rows[((BindingList<OrderDto>)grid.DataSource).ToList().FindIndex(o => o.Id == order.Id)].Selected = true;
        Ui.Answer<FormOrder>(form => Ui.Click(form, "buttonSave"), Loaded);
        Ui.ClickTool(main, "toolStripButtonDuplicate");

        var copies = ((BindingList<OrderDto>)grid.DataSource).Where(o => o.CustName == "Белов").ToList();
        Assert.Equal(2, copies.Count);
        var copy = (await _server.Api.ReadAsync<Order>(copies.Single(o => o.Id != order.Id).Id))!;
        Assert.Equal(("Белов", "Ноутбук", "Asus", "X550", "SN601"), (copy.Customer!.Name, copy.Devtype!.Name, copy.Devbrand!.Name, copy.Devmodel, copy.Devsnum));
        // The copy keeps the customer and the device, including its serial number, but must get a
        // number of its own.
        Assert.NotEqual(order.Docnum, copy.Docnum);
    });

    [Fact]
    public void AnOrderIsFoundByItsNumberAndDeletedByAnAdmin() => Ui.Run(async () =>
    {
        var order = await Seed(701, "Зуев");
        var main = await _server.ShowMain();
        var grid = Ui.Field<DataGridView>(main, "dgvOrders");
        string? opened = null;
        Ui.Answer<DialogGoto>(dialog =>
        {
            Ui.Field<TextBox>(dialog, "textBoxNumber").Text = "701";
            Ui.Answer<FormOrder>(form =>
            {
                opened = Ui.Field<TextBox>(form, "textBoxCustName").Text;
                form.Close();
            }, form => Loaded(form) && Ui.Field<TextBox>(form, "textBoxCustName").Text != "");
            Ui.Click(dialog, "buttonOk");
        });
        Ui.ClickTool(main, "toolStripButtonGoto");
        Assert.Equal("Зуев", opened);
        // After the goto dialog, the found order must also be the selected grid row, which the
        // delete below acts on.
        Assert.Equal(order.Id, ((OrderDto)grid.SelectedRows[0].DataBoundItem).Id);

        // The confirmation is answered OK. The test waits for the row to leave the grid and then
        // checks that the server returns null for the id.
        Ui.AnswerMessage(DialogResult.OK);
        Ui.ClickTool(main, "toolStripButtonDelete");
        await Ui.Until(() => ((BindingList<OrderDto>)grid.DataSource).All(o => o.Id != order.Id), "the row to go");
        Assert.Null(await _server.Api.ReadAsync<Order>(order.Id));
    });
}
