/*
 * Prints orders with the report chosen in DialogPrintSelect and reads the exported page from the
 * local application data folder, under the file name kept in the settings. The constructor seeds
 * orders 11 and 12, each with one product at price 1500, only when the server has no orders. Each
 * test deletes the page first, so waiting for the file shows that this print wrote it. PrintWith
 * registers the answer to the selection dialog before the menu item that opens it is clicked.
 */
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDbClient.Properties;

namespace ServiceDbClient.Tests;

public class PrintTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;
    private readonly string _page = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ServiceDbClient", Settings.Default.reportExportFilename);

    public PrintTests(ServerFixture server)
    {
        _server = server;
        _server.SignIn();
        if (_server.Api.GetOrdersShortAsync().Result.Any()) return;
        var level = _server.Api.CreateAsync(new ProdLevel { Name = "Ремонт" }).Result!;
        var product = _server.Api.CreateAsync(new Product { Name = "Замена экрана", Price = 1500, ProdLevelId = level.Id }).Result!;
        // The quantity is docnum - 10, so order 11 has 1 and order 12 has 2, giving line totals of
        // 1500 and 3000.
        foreach (var (docnum, name) in new[] { (11, "Алексеев"), (12, "Борисов") })
        {
            _server.Api.CreateAsync(new Order
            {
                Docnum = docnum, Date = DateTime.Today, Customer = new Customer { Name = name }, Fault = "Не включается " + docnum,
                OrderProducts = { new OrderProduct { ProductId = product.Id, Price = 1500, Quantity = docnum - 10 } }
            }).Wait();
        }
    }

    /// <summary>
    /// Prints with the named report from DialogPrintSelect; where no program opens the page, the
    /// dialog says where it is, and is closed.
    /// </summary>
    private static List<string> PrintWith(string report)
    {
        var messages = new List<string>();
        Ui.Answer<DialogPrintSelect>(dialog =>
        {
            var list = Ui.Field<ListBox>(dialog, "listBoxReports");
            // Single fails the test unless exactly one listed report has the readable name.
            list.SelectedItem = list.Items.Cast<ReportFormInfo>().Single(r => r.ReadableName == report);
            Ui.AnswerMessage(DialogResult.OK, messages);
            Ui.Click(dialog, "buttonPrint");
            dialog.Close();
        });
        return messages;
    }

    [Fact]
    public void TheSelectedOrderIsPrintedWithItsProducts() => Ui.Run(async () =>
    {
        File.Delete(_page);
        var main = await _server.ShowMain();
        var grid = Ui.Field<DataGridView>(main, "dgvOrders");
        grid.ClearSelection();
        // Only order 12 is selected, so the page must hold its customer, fault and 2 × 1500 = 3000
        // line, and no trace of order 11.
        grid.Rows.Cast<DataGridViewRow>().Single(r => ((OrderDto)r.DataBoundItem).Docnum == 12).Selected = true;
        PrintWith("Заказ");
        Ui.ClickTool(main, "printOrderToolStripMenuItem");
        await Ui.Until(() => File.Exists(_page), "the page");

        var page = File.ReadAllText(_page);
        Assert.Contains("Заказ № 12 от", page);
        Assert.Contains("Заказчик: Борисов", page);
        Assert.Contains("Неисправность: Не включается 12", page);
        // The pattern accepts the quantity and price with or without a decimal part, such as 2,
        // 2.00 or 2,00.
        Assert.Matches(@"Замена экрана: 2[.,]?0* × 1500[.,]?0* = 3000", page);
        Assert.DoesNotContain("Алексеев", page);
    });

    [Fact]
    public void AllListedOrdersArePrinted() => Ui.Run(async () =>
    {
        File.Delete(_page);
        var main = await _server.ShowMain();
        PrintWith("Заказ");
        Ui.ClickTool(main, "printAllToolStripMenuItem");
        await Ui.Until(() => File.Exists(_page), "the page");

        var page = File.ReadAllText(_page);
        Assert.Contains("Заказчик: Алексеев", page);
        Assert.Contains("Заказчик: Борисов", page);
        // Printing all listed orders puts both customers on the page; order 11's line is 1 × 1500
        // = 1500.
        Assert.Matches(@"Замена экрана: 1[.,]?0* × 1500[.,]?0* = 1500", page);
    });

    [Fact]
    public void AReportWithNoTemplateFileIsRefused() => Ui.Run(async () =>
    {
        // A report whose template file does not exist is added to the stored list, so it can be
        // chosen by its readable name.
        ReportsDataStorage.Append(new ReportFormInfo { ReadableName = "Акт", FileName = "missing.frx" });
        File.Delete(_page);
        var orders = await _server.Api.GetOrdersExtendedAsync(new FilterDto());
        var messages = PrintWith("Акт");
        // Here the dialog is opened directly with the orders read from the server under an empty
        // filter, not through a menu of the main window.
        new DialogPrintSelect(orders).ShowDialog();
        Assert.Equal("Шаблон для печати не найден или недоступен для чтения", messages.Single());
        // The only message must be the one about the missing template, and no page may be written.
        Assert.False(File.Exists(_page));
    });
}
