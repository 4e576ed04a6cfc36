/*
 * Drives the settings window end to end against the fixture's server. One test checks the server
 * address, edits the report list through its dialog, saves, and then sees the saved start number
 * used by a new order. A second test compares the colours grid with the server's statuses. A
 * separate class without the fixture checks that saving one setting leaves the others at their
 * defaults. Dialog answers are queued before the click that opens them, because a modal dialog
 * would otherwise block that click.
 */
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDbClient.Properties;

namespace ServiceDbClient.Tests;

public class SettingsTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;

    public SettingsTests(ServerFixture server)
    {
        _server = server;
        // xUnit makes a new instance for each test, so this runs before every test; SignIn creates
        // the admin only once per fixture.
        _server.SignIn();
    }

    private static void EditReport(string name, string fileName) => Ui.Answer<DialogReportEdit>(dialog =>
    {
        Ui.Field<TextBox>(dialog, "textBoxName").Text = name;
        Ui.Field<TextBox>(dialog, "textBoxFileName").Text = fileName;
        Ui.Click(dialog, "buttonSave");
        // An empty name must be refused: the field turns salmon and the dialog stays open. It is
        // closed here so the click that opened it can return.
        if (name == "")
        {
            Assert.Equal(Color.Salmon, Ui.Field<TextBox>(dialog, "textBoxName").BackColor);
            dialog.Close();
        }
    });

    [Fact]
    public void SettingsAreSavedAndTheReportListIsEdited() => Ui.Run(async () =>
    {
        var form = _server.Create<FormSettings>();
        form.Show();
        var reports = Ui.Field<ListBox>(form, "listBoxReports");
        string[] Names() => reports.Items.Cast<ReportFormInfo>().Select(r => r.ReadableName).ToArray();

        // Queued before the check because the check reports through a message box; OK dismisses
        // it.
        Ui.AnswerMessage(DialogResult.OK);
        Ui.Click(form, "buttonCheckServer");
        // Re-enabling of the button is taken as the sign that the check has finished.
        await Ui.Until(() => Ui.Field<Button>(form, "buttonCheckServer").Enabled, "the server check");
        Assert.Equal(Color.LightGreen, Ui.Field<TextBox>(form, "textBoxAddress").BackColor);

        Ui.Field<TabControl>(form, "tabControl1").SelectedIndex = 2;
        // Two answers for two Add clicks. The first has an empty name and is refused and closed,
        // so only the second adds a report.
        EditReport("", "act.frx");
        Ui.Click(form, "buttonAdd");
        EditReport("Акт", "act.frx");
        Ui.Click(form, "buttonAdd");
        // The list starts with one report, Заказ, so Акт lands after it.
        Assert.Equal(new[] { "Заказ", "Акт" }, Names());
        reports.SelectedIndex = 1;
        Ui.Click(form, "buttonUp");
        Assert.Equal(new[] { "Акт", "Заказ" }, Names());
        // The edit acts on the first entry, which is Акт after the move, as the following
        // assertion shows.
        EditReport("Акт приёмки", "act.frx");
        Ui.Click(form, "buttonEdit");
        // A cancelled edit leaves the name as it was.
        Ui.Answer<DialogReportEdit>(dialog =>
        {
            Ui.Field<TextBox>(dialog, "textBoxName").Text = "Счёт";
            Ui.Click(dialog, "buttonCancel");
        });
        Ui.Click(form, "buttonEdit");
        Assert.Equal(new[] { "Акт приёмки", "Заказ" }, Names());
        reports.SelectedIndex = 1;
        // Deleting index 1 removes Заказ, so order.frx must be gone from the saved list.
        Ui.Click(form, "buttonDelete");
        Assert.Equal(new[] { "Акт приёмки" }, Names());

        Ui.Field<NumericUpDown>(form, "numericUpDownNr").Value = 100;
        Ui.Field<CheckBox>(form, "checkBoxHighlightRepeated").Checked = false;
        Ui.Click(form, "buttonSave");
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Equal(100, Settings.Default.startNum);
        Assert.False(Settings.Default.repeatHl);
        Assert.Contains("act.frx", Settings.Default.reportsObj);
        Assert.DoesNotContain("order.frx", Settings.Default.reportsObj);

        var order = _server.Create<FormOrder>();
        order.Show();
        // The label reads just № until the new order's number is filled in; with start number 100
        // it becomes № 100.
        await Ui.Until(() => Ui.Field<Label>(order, "labelDocnum").Text != "№", "the new order");
        Assert.Equal("№ 100", Ui.Field<Label>(order, "labelDocnum").Text);
    });

    [Fact]
    public void TheColoursTabListsEachStatus() => Ui.Run(async () =>
    {
        // Statuses are created before the window opens so it loads them. The expected names are
        // read back from the server in its own order.
        await _server.Api.CreateAsync(new Status { Name = "Принят", Sequence = 1 });
        await _server.Api.CreateAsync(new Status { Name = "Выдан", Sequence = 2 });
        var names = (await _server.Api.ReadAllAsync<Status>()).Select(s => s.Name).ToList();

        var form = _server.Create<FormSettings>();
        form.Show();
        var grid = Ui.Field<DataGridView>(form, "dgvStatuses");
        await Ui.Until(() => grid.Rows.Count == names.Count, "a row for each status");
        // Both the names and their order must match the server's list.
        Assert.Equal(names, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Status"].Value));
    });
}

/// <summary>
/// Uses no fixture, so it works directly on the process's Settings.Default.
/// </summary>
public class SavedSettingsTests
{
    [Fact]
    public void SavingOneSettingKeepsTheOthersAtTheirDefaults()
    {
        // As at a first start: nothing stored yet, so every setting holds its default.
        foreach (var file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
            if (file.Contains("ServiceDbClient.Tests")) File.Delete(file);
        // Stored user.config files whose path mentions the test assembly were deleted above, so
        // reloading brings every setting back to its default.
        Settings.Default.Reload();
        // Snapshots three other settings for comparison after the save.
        var untouched = (Settings.Default.reportExportFilename, Settings.Default.timeHlCol, Settings.Default.reportsObj);

        Settings.Default.startNum = 7;
        Settings.Default.Save();
        // Reload reads back what Save stored, so the checks below test the stored values rather
        // than the in-memory ones.
        Settings.Default.Reload();
        Assert.Equal(untouched, (Settings.Default.reportExportFilename, Settings.Default.timeHlCol, Settings.Default.reportsObj));
        Assert.Equal(7, Settings.Default.startNum);
    }
}
