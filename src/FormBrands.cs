/*
 * Shows a list of brands; selecting one reads the full brand through the API, fills the
 * device-type and model lists from it, and replaces that brand's entry in the shared cache. Brand
 * buttons open the brand dialog or delete through the API and then rebuild the brand list. Model
 * buttons use a text dialog or the API and then re-read only the selected brand. `_brand` links
 * the two halves: the brand edit button and all model buttons do nothing until a selection has
 * loaded it.
 */
using ServiceDb.Common.EntityModels.SQLite;
using System.Net;
using ServiceDbClient.Properties;

namespace ServiceDbClient;

public partial class FormBrands : Form
{
    private readonly IApiFacade _apiFacade;
    private readonly IFormFactory _formFactory;
    /// <summary>
    /// Set from `LoadBrandById` on every selection change, so a failed read resets it to null.
    /// </summary>
    private Devbrand? _brand;
    /// <summary>
    /// Taken from the device data storage; `LoadBrandById` keeps the selected brand's entry in it
    /// current.
    /// </summary>
    private readonly ModelsCache<Devbrand> _devbrandCache;

    public FormBrands(IApiFacade apiFacade, IFormFactory formFactory, IDeviceDataStorage deviceData)
    {
        InitializeComponent();
        _apiFacade = apiFacade;
        _formFactory = formFactory;
        _devbrandCache = deviceData.Devbrands;
        Icon = Icon.FromHandle(Resources.icons8_literature_16.GetHicon());
    }

    private async void FormBrands_Load(object sender, EventArgs e)
    {
        UIHelpers.SwitchControlsStateIfAdmin(Controls, AuthDataStorage.IsAdmin);
        await LoadBrandsAsync();
    }

    /// <summary>
    /// Rebinding `DataSource` resets the selection, so a positive index is restored and clamped to
    /// the last item. Example: index 3 after a delete leaves 3 brands, so 3 is not less than 3 and
    /// index 2 is chosen. Index 0 leaves the list's default selection.
    /// </summary>
    private async Task LoadBrandsAsync(int selectionindex = 0)
    {
        List<Devbrand> brands = (await _apiFacade.ReadAllAsync<Devbrand>())!.ToList();

        listBoxBrands.DataSource = brands;
        listBoxBrands.DisplayMember = nameof(Devbrand.Name);
        listBoxBrands.ValueMember = nameof(Devbrand.Id);
        if (selectionindex > 0)
        {
            if (brands.Count > selectionindex)
            {
                listBoxBrands.SelectedIndex = selectionindex;
            }
            else
            {
                listBoxBrands.SelectedIndex = brands.Count - 1;
            }
        }
    }
    /// <summary>
    /// Returns null and leaves all three detail controls untouched when the read yields nothing.
    /// </summary>
    private async Task<Devbrand?> LoadBrandById(int brandid)
    {
        Devbrand? brand = await _apiFacade.ReadAsync<Devbrand>(brandid);
        if (brand is not null)
        {
            listBoxTypes.DataSource = brand.Devtypes;
            listBoxTypes.DisplayMember = nameof(Devtype.Name);
            listBoxTypes.ValueMember = nameof(Devtype.Id);

            listBoxModels.DataSource = brand.Devmodels;
            listBoxModels.DisplayMember = nameof(Devmodel.Name);
            listBoxModels.ValueMember = nameof(Devmodel.Id);

            // `checkBoxType` has `AutoCheck` off, so it only displays this flag. It is ticked when
            // the brand is limited to the listed types.
            checkBoxType.Checked = !brand.IsUniversalType;
            _devbrandCache.Replace(brand);
        }
        return brand;
    }
    private DialogResult? ShowDialogBrand(Devbrand? brand)
    {
        return _formFactory.Create<DialogBrandAdd>()?.ShowDialog(brand);
    }
    /// <summary>
    /// The type check skips the moment when the list has no selected item.
    /// </summary>
    private async void listBoxBrands_SelectedValueChanged(object sender, EventArgs e)
    {
        if (listBoxBrands.SelectedItem is Devbrand brand)
        {
            _brand = await LoadBrandById(brand.Id);
        }
    }

    /// <summary>
    /// The current index is passed so the selection stays near where it was after the list is
    /// rebuilt.
    /// </summary>
    private async void buttonBrandAdd_Click(object sender, EventArgs e)
    {
        if (ShowDialogBrand(null) == DialogResult.OK)
        {
            await LoadBrandsAsync(listBoxBrands.SelectedIndex);
        }
    }

    private async void buttonBrandEdit_Click(object sender, EventArgs e)
    {
        if (_brand is null)
        {
            return;
        }
        if (ShowDialogBrand(_brand) == DialogResult.OK)
        {
            await LoadBrandsAsync(listBoxBrands.SelectedIndex);
        }
    }

    /// <summary>
    /// Admin rights are checked here again, not only through the button state. Only a 204 NoContent
    /// status counts as a successful delete. Any other status leaves the list as it is.
    /// </summary>
    private async void buttonBrandDelete_Click(object sender, EventArgs e)
    {
        if (!AuthDataStorage.IsAdmin)
        {
            return;
        }
        if (listBoxBrands.SelectedValue is int brandid)
        {
            if (UIHelpers.ShowDeletionRequest() != DialogResult.OK)
            {
                return;
            }
            if(await _apiFacade.DeleteAsync<Devbrand>(brandid) == HttpStatusCode.NoContent)
            {
                await LoadBrandsAsync(listBoxBrands.SelectedIndex);
            }
        }
    }

    /// <summary>
    /// Each non-blank line from the dialog becomes a new model of `_brand`. The brand is re-read
    /// once, and only if at least one create returned a result.
    /// </summary>
    private async void buttonModelAdd_Click(object sender, EventArgs e)
    {
        if (_brand is null)
        {
            return;
        }
        bool success = false;
        using (DialogTextAdd dta = new())
        {
            dta.Text = "Добавление моделей";
            dta.StartPosition = FormStartPosition.CenterParent;
            if (dta.ShowDialog() == DialogResult.OK)
            {
                foreach (string modelName in dta.Strings!)
                {
                    if (string.IsNullOrWhiteSpace(modelName))
                    {
                        continue;
                    }
                    Devmodel? newmodel = new() { Name = modelName.Trim(), DevbrandId = _brand.Id };
                    if (await _apiFacade.CreateAsync(newmodel) is not null)
                    {
                        success = true;
                    }
                }
            }
        }
        if (success)
        {
            await LoadBrandById(_brand.Id);
        }
    }

    private async void buttonModelEdit_Click(object sender, EventArgs e)
    {
        if(_brand is null)
        {
            return;
        }
        if (listBoxModels.SelectedItem is Devmodel model)
        {
            bool success = false;
            using (DialogTextAdd dta = new())
            {
                dta.Text = "Редактирование моделей";
                dta.StartPosition = FormStartPosition.CenterParent;
                // The dialog is seeded with the current name. Its first line renames this model,
                // and any further lines create new models of the same brand. Example: entering "A"
                // and "B" renames the model to A and adds B.
                dta.Strings = new[] { model.Name };
                if (dta.ShowDialog() == DialogResult.OK && dta.Strings.Length != 0)
                {
                    if (!string.IsNullOrWhiteSpace(dta.Strings[0]))
                    {
                        model.Name = dta.Strings[0].Trim();

                        if (await _apiFacade.UpdateAsync(model) is not null)
                        {
                            success = true;
                        }
                    }
                    // Runs even when the first line was blank and no rename happened.
                    foreach (string modelName in dta.Strings.Skip(1))
                    {
                        if (string.IsNullOrWhiteSpace(modelName))
                        {
                            continue;
                        }
                        Devmodel? newmodel = new() { Name = modelName.Trim(), DevbrandId = _brand.Id };
                        if (await _apiFacade.CreateAsync(newmodel) is not null)
                        {
                            success = true;
                        }
                    }
                }
            }
            if (success)
            {
                await LoadBrandById(_brand.Id);
            }
        }
    }
    private async void buttonModelDelete_Click(object sender, EventArgs e)
    {
        if (!AuthDataStorage.IsAdmin)
        {
            return;
        }
        if (_brand is null)
        {
            return;
        }
        if (listBoxModels.SelectedItem is Devmodel model)
        {
            if (UIHelpers.ShowDeletionRequest() != DialogResult.OK)
            {
                return;
            }
            // The model list is refreshed by re-reading the whole brand rather than removing the
            // single item.
            if (await _apiFacade.DeleteAsync<Devmodel>(model.Id) == HttpStatusCode.NoContent)
            {
                await LoadBrandById(_brand.Id);
            }
        }
    }

    /// <summary>
    /// The form's `KeyPreview` is on, so Escape reaches this handler whichever control has focus.
    /// </summary>
    private void FormBrands_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Escape:
                Close();
                break;
        }
    }

    /// <summary>
    /// Double-click goes through the edit button, so the same null check applies. `PerformClick`
    /// does nothing while the button is disabled.
    /// </summary>
    private void listBoxBrands_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        buttonBrandEdit.PerformClick();
    }
    private void listBoxModels_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        buttonModelEdit.PerformClick();
    }
}
