using System;
using System.Media;
using System.Windows.Forms;
namespace ServiceDbClient;

/// <summary>
/// Диалоговое окно добавления текстового содержимого
/// </summary>
public partial class DialogTextAdd : Form
{
  /// <summary>
  /// Строки текста
  /// </summary>
  public string[] Strings
  {
    // Lines splits on line breaks, and setting it replaces the whole content.
    get => textBoxContent.Lines;
    set => textBoxContent.Lines = value;
  }
  
  /// <summary>
  /// Инициализирует диалог
  /// </summary>
  public DialogTextAdd()
  {
    InitializeComponent();
  }
  
  /// <summary>
  /// Обработчик события нажатия кнопки "Отмена".
  /// </summary>
  private void buttonCancel_Click(object sender, EventArgs e)
  {
    DialogResult = DialogResult.Cancel;
  }
  
  /// <summary>
  /// Обработчик события нажатия кнопки "Готово".
  /// </summary>
  private void buttonSave_Click(object sender, EventArgs e)
  {
    // Setting DialogResult closes the modal dialog, and the caller then reads Strings.
    DialogResult = DialogResult.OK;
  }
  
  /// <summary>
  /// Обработчик события нажатия клавиши.
  /// </summary>
  private void DialogTextAdd_KeyDown(object sender, KeyEventArgs e)
  {
    // KeyPreview lets Escape cancel and Ctrl+S confirm from inside the text box.
    switch(e.KeyCode)
    {
      case Keys.Escape:
      {
        buttonCancel.PerformClick();
        break;
      }
      case Keys.S:
      {
        if (e.Control)
        {
          buttonSave.PerformClick();
        }
        break;
      }
    }
  }
}
