using System.Media;
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient;

/// <summary>
/// Adds a brand or edits one: its name, whether it fits every device type, and the types it fits.
/// </summary>
public partial class DialogBrandAdd : Form
{
    private readonly IApiFacade _apiFacade;
    private Devbrand _brand = new();

    public DialogBrandAdd(IApiFacade apiFacade)
    {
        InitializeComponent();
        _apiFacade = apiFacade;
    }

    /// <summary>
    /// Null adds a new brand. OK only when the server took the brand.
    /// </summary>
    public DialogResult ShowDialog(Devbrand? brand)
    {
        _brand = brand ?? new Devbrand();
        Text = brand is null ? "Добавление производителя" : "Редактирование производителя";
        textBoxName.Text = _brand.Name;
        checkBoxUniversal.Checked = _brand.IsUniversalType;
        return ShowDialog();
    }

    private async void DialogBrandAdd_Load(object sender, EventArgs e)
    {
        var typeIds = _brand.Devtypes.Select(x => x.Id).ToList();
        foreach (var type in await _apiFacade.ReadAllAsync<Devtype>())
        {
            checkedListBoxTypes.Items.Add(type, typeIds.Contains(type.Id));
        }
    }

    private async void buttonSave_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrWhiteSpace(textBoxName.Text))
        {
            SystemSounds.Hand.Play();
            textBoxName.BackColor = Color.Salmon;
            return;
        }
        _brand.Name = textBoxName.Text.Trim();
        _brand.IsUniversalType = checkBoxUniversal.Checked;
        _brand.Devtypes = checkedListBoxTypes.CheckedItems.Cast<Devtype>()
            .Select(x => new Devtype { Id = x.Id, Name = x.Name })
            .ToList();
        var saved = _brand.Id > 0
            ? await _apiFacade.UpdateAsync(_brand)
            : await _apiFacade.CreateAsync(_brand);
        if (saved is not null)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
