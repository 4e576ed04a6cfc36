using System.Media;
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient;

/// <summary>
/// Adds a brand or edits one: its name, whether it fits every device type, and the types it fits.
/// </summary>
public partial class DialogBrandAdd : Form
{
    private readonly IApiFacade _apiFacade;
    private readonly IDeviceDataStorage _deviceDataStorage;
    private Devbrand _brand = new();

    public DialogBrandAdd(IApiFacade apiFacade, IDeviceDataStorage deviceDataStorage)
    {
        InitializeComponent();
        _apiFacade = apiFacade;
        _deviceDataStorage = deviceDataStorage;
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
        var changedTypeIds = _brand.Devtypes.Select(x => x.Id).ToList();
        _brand.Devtypes = checkedListBoxTypes.CheckedItems.Cast<Devtype>()
            .Select(x => new Devtype { Id = x.Id, Name = x.Name })
            .ToList();
        var saved = _brand.Id > 0
            ? await _apiFacade.UpdateAsync(_brand)
            : await _apiFacade.CreateAsync(_brand);
        if (saved is not null)
        {
            // The types whose brands changed leave the cache, so they are read again with this brand.
            changedTypeIds.AddRange(saved.Devtypes.Select(x => x.Id));
            changedTypeIds.ForEach(_deviceDataStorage.Devtypes.Remove);
            _deviceDataStorage.Devbrands.Replace(saved);
            DialogResult = DialogResult.OK;
        }
    }
}
