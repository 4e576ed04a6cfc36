/*
 * Edits a report form record or creates a new one. Both text boxes are bound two-way to
 * ReadableName and FileName, so every edit reaches the object at once. The constructor keeps the
 * original values, and Cancel (also reached by Escape through CancelButton) writes them back. Save
 * requires both fields to be non-blank; in creating mode it also appends the new record to
 * ReportsDataStorage.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace ServiceDbClient;

/// <summary>
/// Диалог редактирования или создания печатной формы
/// </summary>
public partial class DialogReportEdit : Form
{
  private readonly ReportFormInfo _reportFormInfo;
  private DialogMode _mode;
  private readonly string _originalName, _originalFileName;
  private object DataContext { get; set; }
  
  /// <summary>
  /// Инициализирует форму диалога
  /// </summary>
  public DialogReportEdit(ReportFormInfo? reportForm = null)
  {
    InitializeComponent();
    // This replaces the designer's relative start folder with an absolute one under the working
    // directory.
    openFileDialog1.InitialDirectory = Environment.CurrentDirectory + @"\Reports";
    if (reportForm == null)
    {
      _mode = DialogMode.Creating;
      this.Text = "Добавление печатной формы";
      _reportFormInfo = new ReportFormInfo{Sequence = 0};
    }
    else
    {
      _mode = DialogMode.Editing;
      this.Text = "Редактирование печатной формы";
      // The caller's object is edited directly through the bindings below; Cancel puts its old
      // values back.
      _reportFormInfo = reportForm;
    }
    (_originalName, _originalFileName) = (_reportFormInfo.ReadableName, _reportFormInfo.FileName);
    this.DataContext = _reportFormInfo;
    // OnPropertyChanged pushes each keystroke into the object, which is why Cancel must restore
    // the values.
    textBoxName.DataBindings.Add("Text", this.DataContext, "ReadableName", false, DataSourceUpdateMode.OnPropertyChanged);
    textBoxFileName.DataBindings.Add("Text", this.DataContext, "FileName", false, DataSourceUpdateMode.OnPropertyChanged);
  }
  
  private void buttonBrowse_Click(object sender, EventArgs e)
  {
    if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
    {
      return;
    }
    // SafeFileName holds only the name without a folder; the print dialog later adds the Reports
    // folder to it.
    textBoxFileName.Text = openFileDialog1.SafeFileName;
  }
  
  private void buttonSave_Click(object sender, EventArgs e)
  {
    // On a blank field the dialog beeps, marks the field and stays open.
    if (String.IsNullOrWhiteSpace(textBoxName.Text))
    {
      SystemSounds.Hand.Play();
      textBoxName.BackColor = Color.Salmon;
      return;
    }
    if (String.IsNullOrWhiteSpace(textBoxFileName.Text))
    {
      SystemSounds.Hand.Play();
      textBoxFileName.BackColor = Color.Salmon;
      return;
    }
    if (_mode == DialogMode.Creating)
    {
      // An edited record is the caller's own object, so only a new one needs appending.
      ReportsDataStorage.Append(_reportFormInfo);
    }
    this.DialogResult = DialogResult.OK;
  }

  private void buttonCancel_Click(object sender, EventArgs e)
  {
    (_reportFormInfo.ReadableName, _reportFormInfo.FileName) = (_originalName, _originalFileName);
    this.DialogResult = DialogResult.Cancel;
  }
}
