/*
 * Lets the user pick a report template and fills it with the given orders. Pressing the button,
 * pressing Ctrl+P or double-clicking a list entry all go through buttonPrint_Click. That handler
 * loads the selected template from the Reports folder under the working directory and binds the
 * order DTOs to it as "Orders". It then exports the filled report as one self-contained HTML page
 * into a ServiceDbClient folder under local application data and opens that file with the shell.
 * The dialog closes with OK only after the file has been opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ServiceDb.Common.EntityModels.SQLite;
using NLog;
using ServiceDbClient.Properties;
using FastReport;
using FastReport.Data;
using FastReport.Export.Html;
namespace ServiceDbClient;

/// <summary>
/// Диалог выбора печатной формы
/// </summary>
public partial class DialogPrintSelect : Form
{
  /// <summary>
  /// Перечень заявок
  /// </summary>
  private readonly List<OrderPrintableDto> _orders;

  private readonly Logger _logger = LogManager.GetCurrentClassLogger();
  
  /// <summary>
  /// Инициализирует форму диалога печати
  /// </summary>
  public DialogPrintSelect(IEnumerable<Order> orders)
  {
    InitializeComponent();
    // ToList enumerates the caller's orders once, here, so the report later works on this fixed
    // snapshot.
    _orders = orders
      .Select(x => new OrderPrintableDto(x))
      .ToList();
    // buttonPrint_Click casts the selected item to ReportFormInfo, so the list must hold objects
    // of that type.
    ReportsDataStorage.BindToListbox(listBoxReports);
  }
    
  private void DialogPrintSelect_KeyDown(object sender, KeyEventArgs e)
  {
    switch(e.KeyCode)
    {
      case Keys.P:
      {
        if (e.Control)
        {
          // This shortcut reaches the form because the designer sets KeyPreview to true.
          buttonPrint.PerformClick();
        }
        break;
      }
    }
  }
  
  private void listBoxReports_MouseDoubleClick(object sender, MouseEventArgs e)
  {
    buttonPrint.PerformClick();
  }
  
  private void buttonPrint_Click(object sender, EventArgs e)
  {
    var selectedReport = listBoxReports.SelectedItem as ReportFormInfo;
    // The cast gives null both when nothing is selected and when the item is not a ReportFormInfo;
    // then nothing happens.
    if (selectedReport == null)
    {
      return;
    }
    string currentPath = Environment.CurrentDirectory;
    // The path is built from the process working directory, not the executable's folder.
    string reportFileFullname = currentPath + "\\Reports\\" + selectedReport.FileName;
    string outputFilename = Settings.Default.reportExportFilename;
    string outputFileFullname = Environment.GetFolderPath(
          Environment.SpecialFolder.LocalApplicationData)
        + @"\ServiceDbClient" + @"\" + outputFilename;
      
    try
    {
      if (!File.Exists(reportFileFullname))
      {
        MessageBox.Show(
          "Шаблон для печати не найден или недоступен для чтения",
          "Ошибка",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }
    }
    catch (Exception ex)
    {
      // If the check throws, the error is only logged and the code goes on to load the template.
      _logger.Error(ex.Message);
    }

    using Report report = new FastReport.Report();
    report.Load(reportFileFullname);
    // The template must refer to this data source by the name "Orders".
    report.RegisterData(_orders, "Orders");
    report.GetDataSource("Orders").Enabled = true;
    report.Prepare();
    var export = new HTMLExport
    {
      EmbedPictures = true, 
      SinglePage = true, 
      SubFolder = false,
      Layers = true,
      Navigator = false
    };
    // CreateDirectory does nothing if the folder already exists; the export writes straight into
    // it.
    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ServiceDbClient");
    report.Export(export, outputFileFullname);
    try
    {
      if (!File.Exists(outputFileFullname))
      {
        MessageBox.Show(
          "Не удалось экспортировать заполненный шаблон",
          "Ошибка",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
        return;
      }
    }
    catch (Exception ex)
    {
      _logger.Error(ex.Message);
    }
    try
    {
      var readerProc = new Process();
      // With UseShellExecute the HTML file opens in whatever program the system links to its type.
      readerProc.StartInfo = new ProcessStartInfo(outputFileFullname)
      {
        UseShellExecute = true
      };
      readerProc.Start();
      // Setting DialogResult closes the dialog; if opening fails it stays open for another
      // attempt.
      DialogResult = DialogResult.OK;
    }
    catch (Exception ex)
    {
      MessageBox.Show(
        "Заполненный шаблон экспортирован в файл " + outputFileFullname + 
        ", но при попытке его открытия произошла ошибка\n" + ex.Message,
        "Ошибка",
        MessageBoxButtons.OK,
        MessageBoxIcon.Error);
      _logger.Error(ex.Message);
    }
  }
}
