/*
 * Tests the reference forms: device types and their accessories, brands and models, the price
 * list, warranties and statuses, checking each change against what the server then holds.
 * EnterLines answers DialogTextAdd with the given lines and must be called before the button that
 * opens it is clicked. Shown shows a form and waits for its list to be bound, and Select picks a
 * list item by name. The constructor only signs in, so each test adds its own data through the
 * form or straight through the Api.
 */
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient.Tests;

public class ReferenceBookTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;

    public ReferenceBookTests(ServerFixture server)
    {
        _server = server;
        _server.SignIn();
    }

    private static void EnterLines(params string[] lines) => Ui.Answer<DialogTextAdd>(dialog =>
    {
        // All lines are handed over at once through Strings, so one dialog can add several names.
        dialog.Strings = lines;
        Ui.Click(dialog, "buttonSave");
    });

    private static async Task<T> Shown<T>(T form, string list) where T : Form
    {
        form.Show();
        // A bound DataSource is what shows that the form's list has loaded.
        await Ui.Until(() => Ui.Field<ListControl>(form, list).DataSource is not null, "the list");
        return form;
    }

    private static void Select<T>(Form form, string list, string name) where T : INamedModel
    {
        var listBox = Ui.Field<ListBox>(form, list);
        listBox.SelectedItem = listBox.Items.Cast<T>().Single(x => x.Name == name);
    }

    [Fact]
    public void TypesAndTheirAccessoriesAreAddedRenamedAndRemoved() => Ui.Run(async () =>
    {
        var form = await Shown(_server.Create<FormTypes>(), "listBoxTypes");
        EnterLines("Принтер", "Сканер");
        Ui.Click(form, "buttonDevAdd");
        await Ui.Until(() => Ui.Field<ListBox>(form, "listBoxTypes").Items.Count == 2, "the types");
        Select<Devtype>(form, "listBoxTypes", "Принтер");
        var accessories = Ui.Field<ListBox>(form, "listBoxAccessories");
        // Stored reads the type from the server on each call, so the final assert sees what was
        // stored, not the form's list.
        async Task<List<string>> Stored() => (await _server.Api.ReadAllAsync<Devtype>()).Single(t => t.Name == "Принтер").Devaccessories.Select(a => a.Name).ToList();

        await Ui.Until(() => accessories.DataSource is not null, "the type");
        EnterLines("Кабель", "Картридж");
        Ui.Click(form, "buttonAccAdd");
        await Ui.Until(() => accessories.Items.Count == 2, "the accessories");
        Select<Devaccessory>(form, "listBoxAccessories", "Кабель");
        EnterLines("Кабель USB");
        // A rename leaves the count at two, so the wait is for the accessory list to be bound to a
        // new source instead.
        var beforeRename = accessories.DataSource;
        Ui.Click(form, "buttonAccEdit");
        await Ui.Until(() => accessories.DataSource != beforeRename, "the rename");
        Select<Devaccessory>(form, "listBoxAccessories", "Картридж");
        Ui.AnswerMessage(DialogResult.OK);
        Ui.Click(form, "buttonAccDelete");
        // Deletion is confirmed with OK, and only the renamed accessory may remain on the server.
        await Ui.Until(() => accessories.Items.Count == 1, "the removal");
        Assert.Equal(new[] { "Кабель USB" }, await Stored());
    });

    [Fact]
    public void ModelsAreAddedToABrand() => Ui.Run(async () =>
    {
        await _server.Api.CreateAsync(new Devbrand { Name = "HP" });
        var form = await Shown(_server.Create<FormBrands>(), "listBoxBrands");
        Select<Devbrand>(form, "listBoxBrands", "HP");
        await Ui.Until(() => Ui.Field<ListBox>(form, "listBoxModels").DataSource is not null, "the brand");
        // The empty line between the two names must not become a model: the wait is for exactly
        // two. The assert sorts the stored names, so their stored order does not matter.
        EnterLines("LaserJet 1010", "", "DeskJet 2130");
        Ui.Click(form, "buttonModelAdd");
        await Ui.Until(() => Ui.Field<ListBox>(form, "listBoxModels").Items.Count == 2, "the models");
        var stored = (await _server.Api.ReadAllAsync<Devbrand>()).Single(b => b.Name == "HP");
        Assert.Equal(new[] { "DeskJet 2130", "LaserJet 1010" }, stored.Devmodels.Select(m => m.Name).OrderBy(n => n));
    });

    [Fact]
    public void ThePriceListTakesCategoriesAndIsReadOnlyForOthers() => Ui.Run(async () =>
    {
        var form = _server.Create<FormPrice>();
        // EditMode is set before Show. The form built at the end with it false must hide the
        // button panel and turn off label editing in the tree.
        form.EditMode = true;
        form.Show();
        var tree = Ui.Field<TreeView>(form, "treeView1");
        EnterLines("Диагностика");
        Ui.Click(form, "buttonLevelAdd");
        await Ui.Until(() => tree.Nodes.Cast<TreeNode>().Any(n => n.Text == "Диагностика"), "the category");
        var level = (await _server.Api.GetTopProdlevelsAsync()).Single(l => l.Name == "Диагностика");
        // The product is added through the Api after the category exists, so it shows only once
        // the category is selected again below.
        await _server.Api.CreateAsync(new Product { Name = "Осмотр", Price = 300, ProdLevelId = level.Id });
        // Clearing the selection first makes the next assignment a change, so the tree raises its
        // selection event for the category even if it was selected already.
        tree.SelectedNode = null;
        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Диагностика");
        var grid = Ui.Field<DataGridView>(form, "dataGridView1");
        await Ui.Until(() => grid.DataSource is not null, "the products");

        // The first column of the product grid must be the name column.
        Assert.Equal("Наименование", grid.Columns[0].HeaderText);

        var reader = _server.Create<FormPrice>();
        reader.EditMode = false;
        reader.Show();
        Assert.False(Ui.Field<Panel>(reader, "panelBtn1").Visible);
        Assert.False(Ui.Field<TreeView>(reader, "treeView1").LabelEdit);
    });

    [Fact]
    public void AProductTypedIntoTheNewRowIsStoredInItsCategory() => Ui.Run(async () =>
    {
        var level = await _server.Api.CreateAsync(new ProdLevel { Name = "Ремонт" });
        await _server.Api.CreateAsync(new Product { Name = "Чистка", Price = 500, ProdLevelId = level!.Id });
        var form = _server.Create<FormPrice>();
        form.EditMode = true;
        form.Show();
        var tree = Ui.Field<TreeView>(form, "treeView1");
        await Ui.Until(() => tree.Nodes.Cast<TreeNode>().Any(n => n.Text == "Ремонт"), "the category");
        tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Ремонт");
        var grid = Ui.Field<DataGridView>(form, "dataGridView1");
        await Ui.Until(() => grid.DataSource is not null, "the products");
        var shown = grid.DataSource;
        var errors = new List<string>();
        Ui.AnswerMessage(DialogResult.OK, errors);

        // A click in the new row, then typing in it: the grid adds the next new row below, so the
        // edit ends in a row that is not the last.
        Ui.ClickCell(grid, 0, grid.NewRowIndex);
        // With one stored product in row 0, the new row was row 1. The cell is set there
        // explicitly and only the name is typed, leaving the price at 0 as the final assert
        // expects.
        grid.CurrentCell = grid.Rows[1].Cells[0];
        grid.BeginEdit(true);
        grid.EditingControl.Text = "Замена";
        grid.EndEdit();
        // The wait ends when the grid is bound to a new source after the save or when an error
        // message appears, so a refused save fails at Assert.Empty instead of timing out.
        await Ui.Until(() => grid.DataSource != shown || errors.Count > 0, "the saved product");

        Assert.Empty(errors);
        var stored = (await _server.Api.ReadAsync<ProdLevel>(level.Id))!.Products;
        Assert.Equal(new[] { ("Замена", 0m), ("Чистка", 500m) }, stored.Select(p => (p.Name, p.Price)).OrderBy(p => p.Name));
    });

    [Fact]
    public void ARefusedRenameAndADeleteInTheNewRowLeaveThePriceListAsStored() => Ui.Run(async () =>
    {
        var level = await _server.Api.CreateAsync(new ProdLevel { Name = "Заправка" });
        var gone = await _server.Api.CreateAsync(new ProdLevel { Name = "Пайка" });
        await _server.Api.CreateAsync(new Product { Name = "Картридж", Price = 700, ProdLevelId = level!.Id });
        var form = _server.Create<FormPrice>();
        form.EditMode = true;
        form.Show();
        var tree = Ui.Field<TreeView>(form, "treeView1");
        TreeNode Node(string name) => tree.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
        await Ui.Until(() => tree.Nodes.Cast<TreeNode>().Any(n => n.Text == "Пайка"), "the categories");

        // Removed meanwhile, so the server refuses the new name.
        await _server.Api.DeleteAsync<ProdLevel>(gone!.Id);
        var messages = new List<string>();
        Ui.AnswerMessage(DialogResult.OK, messages);
        var node = Node("Пайка");
        // The label-edit handler is raised by hand with the new text. After the refusal, the node
        // must show its old name again and exactly one message must have appeared.
        Ui.Raise(form, "treeView1_AfterLabelEdit", new NodeLabelEditEventArgs(node, "Сварка"));
        await Ui.Until(() => messages.Count == 1 && node.Text == "Пайка", "the old name after the refusal");

        tree.SelectedNode = Node("Заправка");
        var grid = Ui.Field<DataGridView>(form, "dataGridView1");
        await Ui.Until(() => grid.DataSource is not null, "the products");
        grid.ClearSelection();
        // Only a cell of the new row is selected, so the delete must remove nothing stored. The
        // stored category keeps its one product, and the list holds only the earlier refusal,
        // meaning the delete showed no message.
        grid.Rows[grid.NewRowIndex].Cells[0].Selected = true;
        Ui.AnswerMessage(DialogResult.OK, messages);
        Ui.Click(form, "buttonProdDelete");
        // A fixed delay stands in for a wait, as no change is expected that could be waited for.
        await Task.Delay(500);
        Assert.Single(messages);
        Assert.Single((await _server.Api.ReadAsync<ProdLevel>(level.Id))!.Products);
    });

    [Fact]
    public void WarrantiesAreAddedAndDeleted() => Ui.Run(async () =>
    {
        var main = await _server.ShowMain();
        var errors = new List<string>();
        // The warranty form opens from the main menu. Each nested answer waits on the list count,
        // 2 after the add and 1 after the delete, before the next step, and the last one closes
        // the form.
        Ui.Answer<FormNamedModelEdit<Warranty>>(form =>
        {
            var list = Ui.Field<ListBox>(form, "listBox1");
            EnterLines("30 дней", "1 год");
            Ui.Click(form, "buttonAdd");
            Ui.Answer<FormNamedModelEdit<Warranty>>(_ =>
            {
                list.SelectedItem = list.Items.Cast<Warranty>().Single(w => w.Name == "30 дней");
                // Yes confirms the delete. Any later message is collected in errors, which must
                // stay empty.
                Ui.AnswerMessage(DialogResult.Yes);
                Ui.Click(form, "buttonDelete");
                Ui.AnswerMessage(DialogResult.OK, errors);
                Ui.Answer<FormNamedModelEdit<Warranty>>(f => f.Close(), _ => list.Items.Count == 1);
            }, _ => list.Items.Count == 2);
        }, form => Ui.Field<ListBox>(form, "listBox1").DataSource is not null);
        Ui.ClickTool(main, "гарантийныеСрокиToolStripMenuItem");

        Assert.Empty(errors);
        Assert.Equal(new[] { "1 год" }, (await _server.Api.ReadAllAsync<Warranty>()).Select(w => w.Name));
    });

    [Fact]
    public void StatusesAreAddedAndMoved() => Ui.Run(async () =>
    {
        var form = await Shown(_server.Create<FormStatuses>(), "listBox1");
        EnterLines("Принят", "В работе");
        Ui.Click(form, "buttonAdd");
        var list = Ui.Field<ListBox>(form, "listBox1");
        await Ui.Until(() => list.Items.Count == 2, "the statuses");
        Select<Status>(form, "listBox1", "Принят");
        Ui.Click(form, "buttonDn");
        // Moving the first status down puts the other one first; the stored sequences must then be
        // 1 and 2 in the new order.
        await Ui.Until(() => ((Status)list.Items[0]).Name == "В работе", "the move");
        var stored = await _server.Api.ReadAllAsync<Status>();
        Assert.Equal(new[] { ("В работе", 1), ("Принят", 2) }, stored.Select(s => (s.Name, s.Sequence)));
    });
}
