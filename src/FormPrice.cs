/*
 * Shows a tree of product levels on the left and the products of the selected level in a grid on
 * the right, with all reads and writes going through IApiFacade. Each tree node keeps its
 * ProdLevel in Tag and its level Id as Name, so after a reload a node is found again with
 * Nodes.Find rather than by object reference. Changes to levels rebuild either the whole tree or
 * one subtree. Product edits refresh only the Products of the selected level and then rebind the
 * grid. EditMode switches between editing and picking: in pick mode a double click on a row fills
 * SelectedProduct and ends the dialog with OK.
 */
using ServiceDb.Common.EntityModels.SQLite;
using ServiceDbClient.Properties;
using System.ComponentModel;
using System.Net;

namespace ServiceDbClient
{
	public partial class FormPrice : Form
	{
		private bool _editMode = false;
		/// <summary>
		/// Set only by the double-click handler in pick mode.
		/// </summary>
		private Product? _selectedProduct = null;
		private readonly IApiFacade _apiFacade;

		/// <summary>
		/// Edit mode shows the button panels, allows tree label editing and turns on the grid's
		/// new-row placeholder. Pick mode makes the grid read-only with full-row selection.
		/// </summary>
		public bool EditMode
		{
			get => _editMode;
			set
			{
				_editMode = value;
				UIHelpers.ButtonsStateSwitcher(panelBtn1.Controls, _editMode);
				UIHelpers.ButtonsStateSwitcher(panelBtn2.Controls, _editMode);

				panelBtn1.Visible = _editMode;
				panelBtn2.Visible = _editMode;

				treeView1.LabelEdit = _editMode;
				dataGridView1.AllowUserToAddRows = _editMode;

				if (_editMode)
				{
					dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
					dataGridView1.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
				}
				else
				{
					dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
					dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
					dataGridView1.CellDoubleClick += DataGridView1_CellDoubleClick!;
				}
			}
		}
		public Product? SelectedProduct => _selectedProduct;

		private class ProductTableObject
		{
			[Browsable(false)]
			public int Id { get; set; }

			[DisplayName("Наименование")]
			public string Name { get; set; } = string.Empty;

			[DisplayName("Цена")]
			public decimal Price { get; set; } = 0;
		}

		public FormPrice(IApiFacade apiFacade)
		{
			InitializeComponent();
			_apiFacade = apiFacade;
			Icon = Icon.FromHandle(Resources.icons8_literature_16.GetHicon());

			// Scales the designer row height of 25 by UIHelpers.ScalingFactor, so a factor of 1.5
			// gives rows 37 pixels high.
			dataGridView1.RowTemplate.Height = (int)(dataGridView1.RowTemplate.Height * UIHelpers.ScalingFactor);
		}

		/// <summary>
		/// Throws away every node and rebuilds the tree from the top levels. A node to select is
		/// matched by Name, because the old TreeNode objects are no longer in the tree.
		/// </summary>
		private async Task LoadContentAsync(TreeNode? nodeToSelect = null)
		{
			treeView1.Nodes.Clear();

			foreach (var level in await _apiFacade.GetTopProdlevelsAsync())
				treeView1.Nodes.Add(await GenerateNodeAsync(level));

			if (nodeToSelect is not null)
			{
				var node = treeView1.Nodes.Find(nodeToSelect.Name, true).FirstOrDefault();
				if (node is not null)
				{
					node.Expand();
					treeView1.SelectedNode = node;
					DisplayNodeProducts(node);
				}
			}
		}

		/// <summary>
		/// Builds the subtree depth-first with one ReadAsync per child level. Only the child Ids
		/// are taken from ChildLevels; each fresh read supplies that child's own children and
		/// products. A null level gives an empty node.
		/// </summary>
		private async Task<TreeNode> GenerateNodeAsync(ProdLevel level)
		{
			var node = new TreeNode();
			if (level == null) return node;
			node.Text = level.Name;
			node.Tag = level;
			node.Name = level.Id.ToString();

			foreach (var childLevel in level.ChildLevels)
			{
				var child = await _apiFacade.ReadAsync<ProdLevel>(childLevel.Id);
				if (child is not null)
					node.Nodes.Add(await GenerateNodeAsync(child));
			}

			return node;
		}

		/// <summary>
		/// Replaces one node with a freshly read subtree at the same index, so sibling order is
		/// kept. If the level can no longer be read, the node stays removed.
		/// </summary>
		private async Task ReloadNode(TreeNode? node)
		{
			var existingNode = treeView1.Nodes.Find(node?.Name, true).FirstOrDefault();
			if (existingNode?.Tag is not ProdLevel plevel)
				return;

			var parentNode = existingNode.Parent;
			var parentNodes = parentNode is not null
				? parentNode.Nodes
				: treeView1.Nodes;
			var index = parentNodes.IndexOf(existingNode);
			if (index < 0) return;

			parentNodes.RemoveAt(index);
			var reloadedLevel = await _apiFacade.ReadAsync<ProdLevel>(plevel.Id);

			if (reloadedLevel is not null)
			{
				var reloadednode = await GenerateNodeAsync(reloadedLevel);
				parentNodes.Insert(index, reloadednode);
				var newNode = treeView1.Nodes.Find(reloadednode.Name, true).FirstOrDefault();
				if (newNode is not null)
				{
					newNode.Expand();
					treeView1.SelectedNode = newNode;
					DisplayNodeProducts(newNode);
				}
			}

		}
		/// <summary>
		/// Replaces only the Products of the level held in the node's Tag and leaves the tree as it
		/// is. The caller must call DisplayNodeProducts to show the change.
		/// </summary>
		private async Task ReloadNodeProducts(TreeNode? node)
		{
			var existingNode = treeView1.Nodes.Find(node?.Name, true).FirstOrDefault();
			if (existingNode?.Tag is not ProdLevel plevel)
				return;

			var reloadedLevel = await _apiFacade.ReadAsync<ProdLevel>(plevel.Id);
			if (reloadedLevel is not null)
			{
				plevel.Products = reloadedLevel.Products;
			}
		}

		/// <summary>
		/// Copies the products into ProductTableObject rows so the grid shows only Name and Price,
		/// because Id is not Browsable. A new BindingList is built on every call.
		/// </summary>
		private void DisplayNodeProducts(TreeNode? node, int? productIdToSelect = null, int columnIndexToSelect = 0)
		{
			if (node is null || node?.Tag as ProdLevel is null)
			{
				dataGridView1.DataSource = null;
				return;
			}

			var ptol = new BindingList<ProductTableObject>(((ProdLevel)node.Tag).Products.Select(p => new ProductTableObject
			{
				Id = p.Id,
				Name = p.Name,
				Price = p.Price
			}).ToList());

			dataGridView1.DataSource = ptol;
			// Column 0 is Name, which gets three quarters of the width: 384 pixels for a 512-pixel
			// grid.
			dataGridView1.Columns[0].Width = (int)(dataGridView1.Width * 0.75);

			if (productIdToSelect.HasValue)
			{
				var res = ptol.Where(x => x.Id == productIdToSelect).FirstOrDefault();
				if (res is not null)
				{
					var rowIndex = ptol.IndexOf(res);
					SelectTableCell(columnIndexToSelect, rowIndex);
				}
			}
		}

		/// <summary>
		/// Clamps the indices to the grid. RowCount includes the new-row placeholder, so the last
		/// product is at RowCount - 2. For example, with 3 products RowCount is 4, and a row index
		/// of 3 is clamped to 2.
		/// </summary>
		private void SelectTableCell(int columnIndex, int rowIndex)
		{
			if (columnIndex < 0 || rowIndex < 0)
				return;
			if (dataGridView1.ColumnCount <= columnIndex)
				columnIndex = dataGridView1.ColumnCount - 1;
			if (dataGridView1.RowCount <= rowIndex + 1)
				rowIndex = dataGridView1.RowCount - 2;
			if (columnIndex < 0 || rowIndex < 0)
				return;

			dataGridView1[columnIndex, rowIndex].Selected = true;
		}

		private async void FormPrice_Load(object sender, EventArgs e)
		{
			await LoadContentAsync();
		}

		private void FormPrice_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					Close();
					break;
			}
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.DisplayNodeProducts(e.Node);
		}

		/// <summary>
		/// A click on empty space clears the selection and empties the grid. This is skipped while
		/// a cell is being edited, so the grid is not unbound under a pending edit.
		/// </summary>
		private void treeView1_MouseDown(object sender, MouseEventArgs e)
		{
			if (dataGridView1.IsCurrentCellInEditMode)
				return;
			if (treeView1.HitTest(e.X, e.Y).Node is null)
			{
				treeView1.SelectedNode = null!;
				dataGridView1.DataSource = null;
			}
		}

		private void treeView1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2 && _editMode)
			{
				var node = treeView1.SelectedNode;
				if (node is not null)
				{
					if (!node.IsEditing)
						node.BeginEdit();
				}
			}
		}

		/// <summary>
		/// Each non-blank line from the dialog becomes a child of the selected level, or a top
		/// level when nothing is selected. A refresh happens if at least one create succeeds.
		/// </summary>
		private async void buttonLevelAdd_Click(object sender, EventArgs e)
		{
			var selectedNode = treeView1.SelectedNode;
			ProdLevel? plevel = null;
			if (selectedNode is not null && selectedNode.Tag is ProdLevel pl)
				plevel = pl;

			int? parentId = null;
			if (plevel is not null)
				parentId = plevel.Id;

			bool success = false;
			using (var dta = new DialogTextAdd())
			{
				dta.Text = "Добавление категорий";
				dta.StartPosition = FormStartPosition.CenterParent;
				if (dta.ShowDialog() == DialogResult.OK)
				{
					foreach (var str in dta.Strings)
					{
						if (string.IsNullOrWhiteSpace(str))
							continue;

						var newLevel = new ProdLevel
						{
							Name = str.Trim(),
							ParentId = parentId
						};
						var response = await _apiFacade.CreateAsync(newLevel);
						if (response is not null)
							success = true;
					}
				}
			}
			if (success)
			{
				if (selectedNode is null)
					await LoadContentAsync();
				else
					await ReloadNode(selectedNode);
			}
		}

		/// <summary>
		/// Label is null when the user leaves the edit without a change. Cancelling puts back the
		/// old text.
		/// </summary>
		private async void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(e.Label)
				|| e.Node?.Tag is not ProdLevel plevel)
			{
				e.CancelEdit = true;
				return;
			}

			var newName = e.Label.Trim();
			e.Node.Text = newName;

			var newLevel = new ProdLevel
			{
				Id = plevel.Id,
				Name = newName,
				ParentId = plevel.ParentId
			};
			var response = await _apiFacade.UpdateAsync(newLevel);
			// After the await the tree has already taken the label, so a refused name is put back
			// by hand.
			if (response is null)
				e.Node.Text = plevel.Name;
			else
				plevel.Name = newName;
		}

		/// <summary>
		/// The tree changes only on a 204 reply. A top-level level reloads the whole tree;
		/// otherwise only the parent's subtree is rebuilt.
		/// </summary>
		private async void buttonLevelDelete_Click(object sender, EventArgs e)
		{
			var selectedNode = treeView1.SelectedNode;
			if (selectedNode?.Tag is not ProdLevel plevel)
				return;

			if (UIHelpers.ShowDeletionRequest() != DialogResult.OK)
				return;

			if (await _apiFacade.DeleteAsync<ProdLevel>(plevel.Id) == HttpStatusCode.NoContent)
			{
				var parent = selectedNode.Parent;
				if (parent is null)
					await LoadContentAsync();
				else
					await ReloadNode(parent);
			}
		}

		/// <summary>
		/// The first selected cell picks the row, and the whole row is highlighted so the
		/// confirmation clearly refers to it.
		/// </summary>
		private async void buttonProdDelete_Click(object sender, EventArgs e)
		{
			if (dataGridView1.SelectedCells.Count == 0)
				return;
			int index = dataGridView1.SelectedCells[0].RowIndex;
			if (index < 0)
				return;

			// The new-row placeholder has no bound item, so nothing is deleted.
			if (dataGridView1.Rows[index].DataBoundItem is not ProductTableObject pto)
				return;
			dataGridView1.Rows[index].Selected = true;

			if (UIHelpers.ShowDeletionRequest() != DialogResult.OK)
				return;

			if (await _apiFacade.DeleteAsync<Product>(pto.Id) == HttpStatusCode.NoContent)
			{
				await ReloadNodeProducts(treeView1.SelectedNode);
				DisplayNodeProducts(treeView1.SelectedNode);
				// Reselects the same index, which SelectTableCell moves up when the last product
				// was deleted.
				SelectTableCell(0, index);
			}
		}

		/// <summary>
		/// A double click on a header gives RowIndex -1; the row lookup then throws, and the
		/// exception is caught.
		/// </summary>
		private void DataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			ProductTableObject? pto;
			try { pto = (ProductTableObject)dataGridView1.Rows[e.RowIndex].DataBoundItem; }
			catch { return; }
			_selectedProduct = new Product
			{
				Id = pto.Id,
				Name = pto.Name,
				Price = pto.Price
			};

			// Setting DialogResult closes a form shown modally.
			DialogResult = DialogResult.OK;
		}

		private async void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			var row = dataGridView1.Rows[e.RowIndex];
			row.ErrorText = string.Empty;

			// A row typed into the new-row placeholder holds a product with no Id yet, so its edit
			// creates a product and any other row updates one. The grid has already added the
			// next placeholder below it, so that row is no longer the last.
			bool isNewProduct = row.DataBoundItem is ProductTableObject { Id: 0 };
			if (treeView1.SelectedNode?.Tag is not ProdLevel prodLevel)
				return;

			ProductTableObject? pto;
			try { pto = (ProductTableObject)dataGridView1.Rows[e.RowIndex].DataBoundItem; }
			catch { return; }
			var product = new Product
			{
				Id = pto.Id,
				Name = pto.Name,
				Price = pto.Price,
				ProdLevelId = prodLevel.Id
			};

			// The returned product's Id is used to reselect its row, which matters for a create
			// because the server assigns the Id.
			var result = isNewProduct
				? await _apiFacade.CreateAsync(product)
				: await _apiFacade.UpdateAsync(product);
			if (result is not null)
			{
				await ReloadNodeProducts(treeView1.SelectedNode);
				DisplayNodeProducts(treeView1.SelectedNode, result.Id, e.ColumnIndex);
			}
		}

		// manual validation
		private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			var row = dataGridView1.Rows[e.RowIndex];
			var cell = row.Cells[e.ColumnIndex];
			if (!cell.IsInEditMode)
				return;

			string str = e.FormattedValue?.ToString()!;
			if (e.ColumnIndex == 0)
			{
				if (string.IsNullOrWhiteSpace(str))
				{
					row.ErrorText = "Название не должно быть пустым";
					e.Cancel = true;
				}
			}
			else if (e.ColumnIndex == 1)
			{
				if (!decimal.TryParse(str, out var _))
				{
					row.ErrorText = "Неверное значение цены";
					e.Cancel = true;
				}
			}
		}
	}
}
