/*
 * Drives the main window's order filters against a fixture server holding two seeded orders. Each
 * filter case is checked to leave exactly the expected order, and a saved filter is checked to
 * return after the settings are read again. The constructor signs in and seeds only when the
 * server has no orders, so both orders are shared by every test in the class. Each filter case
 * goes through Apply, which resets to both rows, lets the case set its panel controls, applies the
 * filter with F5 and waits for one row. Get, Choose and ChooseType reach the form's controls by
 * name through Ui.Field.
 */
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDbClient.Properties;

namespace ServiceDbClient.Tests;

/// <summary>
/// IClassFixture gives every test of this class the same ServerFixture, so the server and its data
/// carry over from one test to the next.
/// </summary>
public class FilterTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;

    public FilterTests(ServerFixture server)
    {
        _server = server;
        _server.SignIn();
        var api = _server.Api;
        // xUnit builds the class anew for each test, so this constructor runs before each one;
        // returning when any order exists keeps the two orders from being seeded twice.
        if (api.GetOrdersShortAsync().Result.Any()) return;
        // Each call creates its own device type, brand, engineer and status, so the two orders
        // share none of them and every filter on those fields matches just one order. The brand is
        // created with the type in its Devtypes, which links the two. The status sequence is the
        // document number, giving 1 and 2.
        Order Make(int docnum, string name, string phone, string address, string type, string brand, string model, string serial,
            bool warranty, bool repeated, string engineer, string status, int daysAgo)
        {
            var devtype = api.CreateAsync(new Devtype { Name = type }).Result!;
            return api.CreateAsync(new Order
            {
                Docnum = docnum, Date = DateTime.Today.AddDays(-daysAgo),
                Customer = new Customer { Name = name, Phone = phone, Address = address },
                DevtypeId = devtype.Id, DevbrandId = api.CreateAsync(new Devbrand { Name = brand, Devtypes = { devtype } }).Result!.Id,
                Devmodel = model, Devsnum = serial, IsWarranty = warranty, IsRepeated = repeated,
                EngineerId = api.CreateAsync(new Engineer { Name = engineer }).Result!.Id,
                StatusId = api.CreateAsync(new Status { Name = status, Sequence = docnum }).Result!.Id
            }).Result!;
        }
        // Order 1 is dated ten days ago, has warranty set and is not repeated; order 2 is dated
        // today, is repeated and has no warranty. The filter cases below depend on exactly these
        // differences.
        Make(1, "Алексеев", "111-11", "ул. Ленина", "Ноутбук", "Asus", "X550", "AAA1", true, false, "Сидоров", "Принят", 10);
        Make(2, "Борисов", "222-22", "ул. Мира", "Телефон", "Samsung", "Galaxy", "BBB2", false, true, "Егоров", "В работе", 0);
    }

    /// <summary>
    /// The reset and the wait for two rows come first, so the one-row wait later cannot be met by a
    /// list still filtered by the previous call. The filter is applied with F5 on the grid, and the
    /// single row left must carry docnum.
    /// </summary>
    private static async Task Apply(FormMain main, Action<FormMain> setPanel, int docnum)
    {
        var grid = Ui.Field<DataGridView>(main, "dgvOrders");
        Ui.Click(main, "buttonReset");
        await Ui.Until(() => grid.Rows.Count == 2, "all the orders");
        setPanel(main);
        Ui.Press(grid, Keys.F5);
        await Ui.Until(() => grid.Rows.Count == 1, "the filter");
        Assert.Equal(docnum, ((OrderDto)grid.Rows[0].DataBoundItem).Docnum);
    }

    private static T Get<T>(FormMain main, string name) => Ui.Field<T>(main, name);

    private static void Choose(FormMain main, string comboBox, string name)
    {
        var combo = Get<ComboBox>(main, comboBox);
        // Single throws when no item, or more than one, has the name, so a duplicated name among
        // the loaded items fails the test here.
        combo.SelectedItem = combo.Items.Cast<INamedModel>().Single(x => x.Name == name);
    }

    private static void ChooseType(FormMain main, string name)
    {
        Get<CheckBox>(main, "checkBoxDeviceFilter").Checked = true;
        Choose(main, "comboBoxDevType", name);
        // WinForms raises SelectionChangeCommitted only for changes made by the user, not when
        // SelectedItem is set in code, so the handler is raised by name.
        Ui.Raise(main, "comboBoxDevType_SelectionChangeCommitted", EventArgs.Empty);
    }

    [Fact]
    public void EachFilterNarrowsTheListAndResetBringsItBack() => Ui.Run(async () =>
    {
        var main = await _server.ShowMain();
        await Apply(main, m =>
        {
            Get<CheckBox>(m, "checkBoxDateFilter").Checked = true;
            // The range from 12 to 10 days ago takes in order 1, dated 10 days ago, and leaves out
            // order 2, dated today.
            Get<DateTimePicker>(m, "dateTimePickerStart").Value = DateTime.Today.AddDays(-12);
            Get<DateTimePicker>(m, "dateTimePickerEnd").Value = DateTime.Today.AddDays(-10);
        }, 1);
        // The search texts are lower-case fragments of the stored values, so these cases pass only
        // if the customer filter matches part of a value without regard to case.
        foreach (var (field, text, docnum) in new[] { ("Имя", "борис", 2), ("Телефон", "111", 1), ("Адрес", "мира", 2) })
        {
            await Apply(main, m =>
            {
                Get<CheckBox>(m, "checkBoxClientFilter").Checked = true;
                Get<ComboBox>(m, "comboBoxCustFltProp").SelectedItem = Get<ComboBox>(m, "comboBoxCustFltProp").Items.Cast<FilterNamedProperty>().Single(p => p.Name == field);
                Get<TextBox>(m, "textBoxCustFltVal").Text = text;
            }, docnum);
        }
        // Only the device type is set here; it is the type of order 2.
        await Apply(main, m => ChooseType(m, "Телефон"), 2);
        await Apply(main, m =>
        {
            ChooseType(m, "Ноутбук");
            Choose(m, "comboBoxDevBrand", "Asus");
        }, 1);
        await Apply(main, m =>
        {
            ChooseType(m, "Телефон");
            // As with the customer fields, the model and serial filters are given lower-case
            // fragments of the stored values.
            Get<TextBox>(m, "textBoxDevModel").Text = "galax";
        }, 2);
        await Apply(main, m =>
        {
            ChooseType(m, "Ноутбук");
            Get<TextBox>(m, "textBoxDevSnum").Text = "aaa";
        }, 1);
        // In the seed, warranty is set only on order 1 and repeated only on order 2.
        await Apply(main, m => Get<CheckBox>(m, "checkBoxWarrantyFilter").Checked = true, 1);
        await Apply(main, m => Get<CheckBox>(m, "checkBoxRepeatedFilter").Checked = true, 2);
        await Apply(main, m =>
        {
            Get<CheckBox>(m, "checkBoxEngineerFilter").Checked = true;
            Choose(m, "comboBoxEngineers", "Егоров");
        }, 2);

        // The status filter is tested outside Apply. The item is chosen by raising the list's
        // mouse-click handler at a point 2 pixels inside the item's rectangle, not by setting its
        // check state. The wait lasts until order 1, the only order with that status, is the
        // single row.
        Ui.Click(main, "buttonReset");
        var statuses = Get<CheckedListBox>(main, "checkedListBoxStatuses");
        var index = statuses.Items.Cast<Status>().ToList().FindIndex(s => s.Name == "Принят");
        var item = statuses.GetItemRectangle(index);
        Ui.Raise(main, "checkedListBoxStatuses_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, item.X + 2, item.Y + 2, 0));
        var grid = Get<DataGridView>(main, "dgvOrders");
        await Ui.Until(() => grid.Rows.Count == 1 && ((OrderDto)grid.Rows[0].DataBoundItem).Docnum == 1, "the status filter");

        // Resetting the cache binds the statuses anew; the one in the filter stays checked.
        var shown = statuses.DataSource;
        Ui.ClickTool(main, "сброситькэшToolStripMenuItem");
        // Comparing with the DataSource taken before the click shows the list was really bound
        // again, and the item at the same index must be checked.
        await Ui.Until(() => statuses.DataSource != shown && statuses.GetItemChecked(index), "the status checked again");
    });

    [Fact]
    public void TheSavedFilterAndViewComeBackAfterARestart() => Ui.Run(async () =>
    {
        // filterSave is switched on before the window is shown, and the filter and panel state set
        // below are expected back after the restart.
        Settings.Default.filterSave = true;
        var main = await _server.ShowMain();
        Get<CheckBox>(main, "checkBoxEngineerFilter").Checked = true;
        Choose(main, "comboBoxEngineers", "Сидоров");
        Get<CheckBox>(main, "checkBoxClientFilter").Checked = true;
        // Index 2 of the property list must read as the address property after the restart, as the
        // assert on its text shows.
        Get<ComboBox>(main, "comboBoxCustFltProp").SelectedIndex = 2;
        Get<TextBox>(main, "textBoxCustFltVal").Text = "Ленина";
        Ui.Click(main, "buttonApply");
        await Ui.Until(() => Get<DataGridView>(main, "dgvOrders").Rows.Count == 1, "the filter");
        // The filter panel is toggled before closing; after the restart it must start hidden, and
        // one more toggle shows it again.
        Ui.ClickTool(main, "toolStripShowFlt");
        main.Close();

        // The in-memory filter is replaced with one loaded from an empty JSON object, and the
        // stored settings are read again before a new window is made. The asserts below therefore
        // check what came back from the settings, not what the closed window left in memory.
        OrdersFilter.LoadFilter("{}");
        Program.LoadStoredSettings();
        var restarted = await _server.ShowMain();
        await Ui.Until(() => Get<DataGridView>(restarted, "dgvOrders").Rows.Count == 1, "the filtered orders");
        Assert.Equal(1, ((OrderDto)Get<DataGridView>(restarted, "dgvOrders").Rows[0].DataBoundItem).Docnum);
        Assert.True(Get<CheckBox>(restarted, "checkBoxEngineerFilter").Checked);
        Assert.Equal("Сидоров", ((Engineer)Get<ComboBox>(restarted, "comboBoxEngineers").SelectedItem).Name);
        Assert.True(Get<CheckBox>(restarted, "checkBoxClientFilter").Checked);
        Assert.Equal("Адрес", Get<ComboBox>(restarted, "comboBoxCustFltProp").Text);
        Assert.Equal("Ленина", Get<TextBox>(restarted, "textBoxCustFltVal").Text);
        // The date filter was never checked in this test, so it must still be off.
        Assert.False(Get<CheckBox>(restarted, "checkBoxDateFilter").Checked);
        Assert.False(Get<Panel>(restarted, "panelFilters").Visible);
        Ui.ClickTool(restarted, "toolStripShowFlt");
        Assert.True(Get<Panel>(restarted, "panelFilters").Visible);
        restarted.Close();
    });
}
