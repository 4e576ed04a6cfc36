/*
 * Lists device types from the API and, for the selected type, its accessories, letting the user
 * add, rename and delete both. Selecting a type loads it in full by Id into _dtype, binds its
 * accessories and refreshes the shared Devtype cache. Type changes go through create, update or
 * delete calls for each entered name. Accessory changes edit _dtype's own accessory list, send the
 * whole type through UpdateAsync and then reload it. The type edit and delete handlers and all
 * accessory handlers return early while _dtype is null.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ServiceDb.Common.EntityModels.SQLite;

namespace ServiceDbClient {
	public partial class FormTypes : Form {
		private readonly IApiFacade _apiFacade;
		/// <summary>
		/// The type loaded by the latest selection; null until a load finishes or when the read
		/// returned null.
		/// </summary>
		private Devtype? _dtype = null;
		private readonly ModelsCache<Devtype> _devtypesCache = null;

		public FormTypes(IApiFacade apiFacade, IDeviceDataStorage deviceData) {
			InitializeComponent();

			_apiFacade = apiFacade;
			_devtypesCache = deviceData.Devtypes;
			Icon = Icon.FromHandle(Properties.Resources.icons8_literature_16.GetHicon());
		}

		/// <summary>
		/// Rebinds the type list and restores a selection. Index 0 keeps the default selection, and
		/// an index past the end is clamped: with 3 types, 5 becomes 2. With no types, a positive
		/// index becomes -1, clearing the selection.
		/// </summary>
		private async Task LoadTypesAsync(int selectionindex = 0) {
			var types = (await _apiFacade.ReadAllAsync<Devtype>()).ToList();
			listBoxTypes.DataSource = types;
			listBoxTypes.DisplayMember = "Name";
			listBoxTypes.ValueMember = "Id";
			if (selectionindex > 0) {
				if (types.Count > selectionindex) {
					// Setting SelectedIndex raises SelectedIndexChanged, which loads the chosen
					// type into _dtype.
					listBoxTypes.SelectedIndex = selectionindex;
				} else {
					listBoxTypes.SelectedIndex = types.Count - 1;
				}
			}
		}

		/// <summary>
		/// The cache gets its own copies of the brand and accessory lists, so clearing Devbrands on
		/// the returned instance leaves the cached brands intact. The returned instance, which
		/// becomes _dtype, then carries no brands when it is later sent through UpdateAsync.
		/// </summary>
		private async Task<Devtype?> LoadDtypeById(int typeid) {
			var dt = await _apiFacade.ReadAsync<Devtype>(typeid);
			if (dt != null) {
				listBoxAccessories.DataSource = dt.Devaccessories;
				listBoxAccessories.DisplayMember = "Name";
				listBoxAccessories.ValueMember = "Id";
				_devtypesCache.Replace(new Devtype {
					Id = dt.Id,
					Name = dt.Name,
					Devbrands = dt.Devbrands.ToList(),
					Devaccessories = dt.Devaccessories.ToList()
				});
				dt.Devbrands.Clear();
			}
			return dt;
		}

		private async void FormTypes_Load(object sender, EventArgs e) {
			// Switches the admin-only controls before loading, so their state is set before the
			// lists fill.
			UIHelpers.SwitchControlsStateIfAdmin(Controls, AuthDataStorage.IsAdmin);

			await LoadTypesAsync(0);
		}

		private async void listBoxTypes_SelectedIndexChanged(object sender, EventArgs e) {
			if (listBoxTypes.SelectedItem is Devtype devtype) {
				_dtype = await LoadDtypeById(devtype.Id);
			}
		}

		/// <summary>
		/// Each non-blank line of the dialog becomes a separate new type. The list reloads at the
		/// current index only if at least one create returned a result.
		/// </summary>
		private async void buttonDevAdd_Click(object sender, EventArgs e) {
			bool success = false;
			using (DialogTextAdd dta = new DialogTextAdd()) {
				dta.Text = "Добавление категорий";
				dta.StartPosition = FormStartPosition.CenterParent;

				if (dta.ShowDialog() == DialogResult.OK) {
					foreach (string dtypename in dta.Strings!) {
						if (string.IsNullOrWhiteSpace(dtypename))
							continue;

						Devtype dt = new() { Name = dtypename.Trim() };
						if (await _apiFacade.CreateAsync(dt) != null)
							success = true;
					}
				}
			}

			if (success)
				await LoadTypesAsync(listBoxTypes.SelectedIndex);
		}

		/// <summary>
		/// The first dialog line renames the selected type. Any further lines create new types, so
		/// one edit can also add.
		/// </summary>
		private async void buttonDevEdit_Click(object sender, EventArgs e) {
			if (AuthDataStorage.IsAdmin == false) return;
			if (_dtype is null)
				return;

			bool success = false;
			using (DialogTextAdd dta = new DialogTextAdd()) {
				dta.Text = "Редактирование категорий";
				dta.StartPosition = FormStartPosition.CenterParent;
				dta.Strings = new string[] { _dtype.Name };

				if (dta.ShowDialog() == DialogResult.OK) {
					// Returning here skips the reload, because success is still false.
					if (dta.Strings.Length == 0)
						return;
					if (!string.IsNullOrWhiteSpace(dta.Strings[0])) {
						_dtype.Name = dta.Strings[0].Trim();
						if (await _apiFacade.UpdateAsync(_dtype) != null) 
							success = true;
					}

					foreach (string s in dta.Strings.Skip(1)) {
						if (string.IsNullOrWhiteSpace(s))
							continue;

						Devtype dt = new Devtype() { Name = s.Trim() };
						if (await _apiFacade.CreateAsync(dt) != null)
							success = true;
					}
				}
			}

			if (success)
				await LoadTypesAsync(listBoxTypes.SelectedIndex);
		}

		private async void buttonDevDelete_Click(object sender, EventArgs e) {
			if (AuthDataStorage.IsAdmin == false) return;
			if (_dtype is null)
				return;

			if (UIHelpers.ShowDeletionRequest() != DialogResult.OK)
				return;

			// Only a NoContent status counts as deleted. The cache entry is then dropped, and the
			// reload clamps the index if the last item went.
			if (await _apiFacade.DeleteAsync<Devtype>(_dtype.Id) == System.Net.HttpStatusCode.NoContent) {
				_devtypesCache.Remove(_dtype.Id);
				await LoadTypesAsync(listBoxTypes.SelectedIndex);
			}
		}

		private async void buttonAccAdd_Click(object sender, EventArgs e) {
			bool modified = false;
			if (_dtype is null) return;
			
			using (DialogTextAdd dta = new DialogTextAdd()) {
				dta.Text = "Добавление элементов";
				dta.StartPosition = FormStartPosition.CenterParent;

				if (dta.ShowDialog() == DialogResult.OK) {
					foreach (string accname in dta.Strings!) {
						if (string.IsNullOrWhiteSpace(accname))
							continue;

						// DevtypeId links the new item to the loaded type before the whole type is
						// sent.
						_dtype.Devaccessories.Add(new Devaccessory() { Name = accname.Trim(), DevtypeId = _dtype.Id });
						modified = true;
					}
				}
			}

			// The whole category is sent with its changed accessory list. Reading it again picks
			// up the server's Ids for the new items, or drops them when the update failed.
			if (modified) {
				await _apiFacade.UpdateAsync(_dtype);
				_dtype = await LoadDtypeById(_dtype.Id);
			}
		}

		private async void buttonAccEdit_Click(object sender, EventArgs e) {
			if (AuthDataStorage.IsAdmin == false) return; 
			if (_dtype is null)
				return;

			if (listBoxAccessories.SelectedItem is not Devaccessory selected)
				return;

			// Finds the selected accessory's position in _dtype's list by Id, and returns when no
			// item matches.
			int accindex = _dtype.Devaccessories.FindIndex(x => x.Id == selected.Id);
			if (accindex < 0) 
				return;

			bool modified = false;
			using (DialogTextAdd dta = new DialogTextAdd()) {
				dta.Text = "Редактирование элементов";
				dta.StartPosition = FormStartPosition.CenterParent;
				dta.Strings = new string[] { selected.Name };

				if (dta.ShowDialog() == DialogResult.OK) {
					if (dta.Strings.Length == 0)
						return;
					if (!string.IsNullOrWhiteSpace(dta.Strings[0])) {
						_dtype.Devaccessories[accindex].Name = dta.Strings[0].Trim();
						modified = true;
					}

					foreach (string s in dta.Strings.Skip(1)) {
						if (string.IsNullOrWhiteSpace(s))
							continue;

						_dtype.Devaccessories.Add(new Devaccessory() { Name = s.Trim() });
						modified = true;
					}
				}
			}
						
			if (modified) {
				// The result of UpdateAsync is not checked. The reload shows whatever the server
				// kept.
				await _apiFacade.UpdateAsync(_dtype);
				_dtype = await LoadDtypeById(_dtype.Id);
			}
		}

		private async void buttonAccDelete_Click(object sender, EventArgs e) {
			if (AuthDataStorage.IsAdmin == false) return;
			if (_dtype is null) return;

			if (listBoxAccessories.SelectedItem is Devaccessory acc) {
				if (UIHelpers.ShowDeletionRequest() != DialogResult.OK)
					return;
				// The removal is local until UpdateAsync succeeds. If it fails, the list keeps the
				// item missing until the next load.
				_dtype.Devaccessories.Remove(acc);
				if (await _apiFacade.UpdateAsync(_dtype) != null) {
					_dtype = await LoadDtypeById(_dtype.Id);
				}
			}
		}

		/// <summary>
		/// This handler sees Escape because the designer sets KeyPreview on the form.
		/// </summary>
		private void FormTypes_KeyDown(object sender, KeyEventArgs e) {
			switch (e.KeyCode) {
				case Keys.Escape:
					Close();
					break;
			}
		}

		/// <summary>
		/// Double-clicking a type runs the edit button's Click handler, which keeps its own admin
		/// and null checks.
		/// </summary>
		private void listBoxTypes_MouseDoubleClick(object sender, MouseEventArgs e) {
			buttonDevEdit.PerformClick();
		}

		/// <summary>
		/// Double-clicking an accessory routes to the accessory edit handler in the same way.
		/// </summary>
		private void listBoxAccessories_MouseDoubleClick(object sender, MouseEventArgs e) {
			buttonAccEdit.PerformClick();
		}
	}
}
