/*
 * Lists every record of the named-model type T that IApiFacade returns and lets the user add,
 * rename and delete records. Add and Edit both open DialogTextAdd. Each non-blank line in that
 * dialog becomes one record. Edit uses the first line as the new name of the selected record.
 * After a change, the list is reloaded from the server, and the selection goes back to the same
 * position or to the last item if the list is shorter. Editing is allowed only when
 * AuthDataStorage.IsAdmin is true.
 */
using ServiceDb.Common.EntityModels.SQLite;
using System.Net;
using System.Windows.Forms;

namespace ServiceDbClient
{
    public class FormNamedModelEdit<T> : Form where T : INamedModel
    {
        #region Init
        private readonly IApiFacade _apiFacade;
        public FormNamedModelEdit(IApiFacade apiFacade)
        {
            _apiFacade = apiFacade;
            InitializeComponent();
            this.Icon = Icon.FromHandle(Properties.Resources.icons8_literature_16.GetHicon());
            // Double-clicking an item edits it, but only for admins, so other users cannot open
            // the edit dialog this way.
            this.listBox1.MouseDoubleClick += (o, e) =>
            {
                if (AuthDataStorage.IsAdmin)
                {
                    this.buttonEdit.PerformClick();
                }
            };
        }
        #endregion Init

        #region Запросы к серверу
        /// <summary>
        /// A selectionIndex of 0 or below leaves the default selection alone. A larger index is
        /// clamped to the last item: with 5 items, an index of 7 selects 4. On an empty list it
        /// sets -1, which clears the selection.
        /// </summary>
        private async Task LoadContentAsync(int selectionIndex = 0)
        {
            var items = (await _apiFacade.ReadAllAsync<T>()).ToList();
            listBox1.DataSource = items;
            listBox1.DisplayMember = "Name";
            listBox1.ValueMember = "Id";
            if (selectionIndex > 0)
            {
                if (items.Count > selectionIndex)
                {
                    listBox1.SelectedIndex = selectionIndex;
                }
                else
                {
                    listBox1.SelectedIndex = items.Count - 1;
                }
            }
        }
        #endregion Запросы к серверу

        #region События
        private async void FormNamedModelEdit_Load(object sender, EventArgs e)
        {
            // The Edit and Delete buttons carry the "OnlyAdmin" tag among these controls.
            UIHelpers.SwitchControlsStateIfAdmin(this.Controls, AuthDataStorage.IsAdmin);
            await LoadContentAsync(0);
        }

        /// <summary>
        /// Trims each non-blank dialog line and creates one record from it. The list reloads only
        /// if at least one create returned an item.
        /// </summary>
        private async void buttonAdd_Click(object sender, EventArgs e)
        {
            var success = false;
            using (var dta = new DialogTextAdd())
            {
                dta.Text = "Добавление записей";
                dta.StartPosition = FormStartPosition.CenterParent;
                if (dta.ShowDialog() == DialogResult.OK)
                {
                    foreach (var s in dta.Strings)
                    {
                        if (string.IsNullOrWhiteSpace(s)) continue;
                        // T must have a public parameterless constructor, or this call throws.
                        T newEntity = Activator.CreateInstance<T>();
                        newEntity.Name = s.Trim();
                        var newItem = await _apiFacade.CreateAsync<T>(newEntity);
                        if (newItem != null)
                        {
                            success = true;
                        }
                    }
                }
            }

            if (success)
            {
                await LoadContentAsync(listBox1.SelectedIndex);
            }
        }

        /// <summary>
        /// The admin check repeats here because this handler also runs on a direct button click,
        /// not only via the double-click path.
        /// </summary>
        private async void buttonEdit_Click(object sender, EventArgs e)
        {
            if (!AuthDataStorage.IsAdmin) return;
            if (listBox1.SelectedItem is T entity)
            {
                var success = false;
                using (var dta = new DialogTextAdd())
                {
                    dta.Text = "Редактирование записей";
                    dta.StartPosition = FormStartPosition.CenterParent;
                    dta.Strings = new string[] { entity.Name };
                    // Strings[0] is the renamed selected record. A blank first line skips the
                    // rename but still lets the later lines be created.
                    if (dta.ShowDialog() == DialogResult.OK && dta.Strings.Length != 0)
                    {
                        if (!string.IsNullOrWhiteSpace(dta.Strings[0]))
                        {
                            entity.Name = dta.Strings[0].Trim();
                            var itemUpdated = await _apiFacade.UpdateAsync<T>(entity);
                            if (itemUpdated != null)
                            {
                                success = true;
                            }
                        }

                        // Any extra lines typed in the edit dialog are created as new records, the
                        // same way as in buttonAdd_Click.
                        foreach (var s in dta.Strings.Skip(1))
                        {
                            if (string.IsNullOrWhiteSpace(s)) continue;
                            T newEntity = Activator.CreateInstance<T>();
                            newEntity.Name = s.Trim();
                            var newItem = await _apiFacade.CreateAsync<T>(newEntity);
                            if (newItem != null)
                            {
                                success = true;
                            }
                        }
                    }
                }

                if (success)
                {
                    await LoadContentAsync(listBox1.SelectedIndex);
                }
            }
        }

        private async void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem is T entity)
            {
                // MessageBoxDefaultButton.Button2 makes "No" the default, so pressing Enter does
                // not delete.
                var confirmResult = MessageBox.Show($"Вы действительно хотите удалить запись из таблицы: {entity.Name}?", "Подтвердите действие", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (confirmResult != DialogResult.Yes) return;
                Cursor = Cursors.WaitCursor;
                var httpStatusCode = await _apiFacade.DeleteAsync<T>(entity.Id);
                // Any status other than OK is shown to the user with its code. The list is
                // reloaded on both branches so it matches the server.
                if (httpStatusCode != HttpStatusCode.OK)
                {
                    MessageBox.Show("Ошибка выполнения операции" + Environment.NewLine + "Код ответа сервера: " + httpStatusCode.ToString(), "Неудачная попытка!",
                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                    await LoadContentAsync(listBox1.SelectedIndex);
                }
                else
                {
                    await LoadContentAsync(listBox1.SelectedIndex);
                }
                // The wait cursor is reset only after the reload has finished.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Escape reaches this handler from any child control because KeyPreview is set to true in
        /// InitializeComponent.
        /// </summary>
        private void FormNamedModelEdit_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: Close(); break;
            }
        }

        private ListBox listBox1;
        private Button buttonDelete;
        private Button buttonEdit;
        private Button buttonAdd;
        private Panel panel1;
        private Panel panel2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the list fills the left panel and the buttons sit in a right-docked
        /// panel. Only Edit and Delete are tagged "OnlyAdmin".
        /// </summary>
        private void InitializeComponent()
        {
            listBox1 = new ListBox();
            buttonDelete = new Button();
            buttonEdit = new Button();
            buttonAdd = new Button();
            panel1 = new Panel();
            panel2 = new Panel();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // listBox1
            // 
            listBox1.Dock = DockStyle.Fill;
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 15;
            listBox1.Location = new Point(12, 12);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(266, 251);
            listBox1.TabIndex = 1;
            // 
            // buttonDelete
            // 
            buttonDelete.Image = Properties.Resources.icons8_delete_16;
            buttonDelete.ImageAlign = ContentAlignment.MiddleLeft;
            buttonDelete.Location = new Point(9, 100);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(75, 38);
            buttonDelete.TabIndex = 4;
            buttonDelete.Tag = "OnlyAdmin";
            buttonDelete.Text = "Удалить";
            buttonDelete.TextAlign = ContentAlignment.MiddleRight;
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += buttonDelete_Click;
            // 
            // buttonEdit
            // 
            buttonEdit.Image = Properties.Resources.icons8_edit_16;
            buttonEdit.ImageAlign = ContentAlignment.MiddleLeft;
            buttonEdit.Location = new Point(9, 56);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new Size(75, 38);
            buttonEdit.TabIndex = 3;
            buttonEdit.Tag = "OnlyAdmin";
            buttonEdit.Text = "Изменить";
            buttonEdit.TextAlign = ContentAlignment.MiddleRight;
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += buttonEdit_Click;
            // 
            // buttonAdd
            // 
            buttonAdd.Image = Properties.Resources.icons8_add_16;
            buttonAdd.ImageAlign = ContentAlignment.MiddleLeft;
            buttonAdd.Location = new Point(9, 12);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(75, 38);
            buttonAdd.TabIndex = 2;
            buttonAdd.Text = "Добавить";
            buttonAdd.TextAlign = ContentAlignment.MiddleRight;
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += buttonAdd_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(buttonAdd);
            panel1.Controls.Add(buttonDelete);
            panel1.Controls.Add(buttonEdit);
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(278, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(96, 275);
            panel1.TabIndex = 5;
            // 
            // panel2
            // 
            panel2.Controls.Add(listBox1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(12, 12, 0, 12);
            panel2.Size = new Size(278, 275);
            panel2.TabIndex = 6;
            // 
            // FormNamedModelEdit
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(374, 275);
            Controls.Add(panel2);
            Controls.Add(panel1);
            KeyPreview = true;
            MinimumSize = new Size(390, 314);
            Name = "FormWarranty";
            Text = "Гарантийные сроки";
            Load += FormNamedModelEdit_Load;
            KeyDown += FormNamedModelEdit_KeyDown;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion События
    }
}
