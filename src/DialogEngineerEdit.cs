using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient;

/// <summary>
/// Edits an engineer's name and active flag; only OK writes them into the engineer.
/// </summary>
public partial class DialogEngineerEdit : Form
{
    private readonly Engineer _engineer;

    public DialogEngineerEdit(Engineer engineer)
    {
        InitializeComponent();
        _engineer = engineer;
        textBoxName.Text = engineer.Name;
        checkBoxIsActive.Checked = engineer.IsActive;
    }

    private void buttonSave_Click(object sender, EventArgs e)
    {
        _engineer.Name = textBoxName.Text.Trim();
        _engineer.IsActive = checkBoxIsActive.Checked;
        DialogResult = DialogResult.OK;
    }
}
