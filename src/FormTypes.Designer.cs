namespace ServiceDbClient {
	partial class FormTypes {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			label1 = new Label();
			listBoxTypes = new ListBox();
			buttonDevDelete = new Button();
			buttonDevEdit = new Button();
			buttonDevAdd = new Button();
			listBoxAccessories = new ListBox();
			buttonAccDelete = new Button();
			buttonAccEdit = new Button();
			buttonAccAdd = new Button();
			label2 = new Label();
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(12, 9);
			label1.Name = "label1";
			label1.Size = new Size(118, 15);
			label1.TabIndex = 0;
			label1.Text = "Типы оборудования";
			// 
			// listBoxTypes
			// 
			listBoxTypes.FormattingEnabled = true;
			listBoxTypes.ItemHeight = 15;
			listBoxTypes.Location = new Point(12, 27);
			listBoxTypes.Name = "listBoxTypes";
			listBoxTypes.Size = new Size(240, 169);
			listBoxTypes.TabIndex = 1;
			listBoxTypes.SelectedIndexChanged += listBoxTypes_SelectedIndexChanged;
			listBoxTypes.MouseDoubleClick += listBoxTypes_MouseDoubleClick;
			// 
			// buttonDevDelete
			// 
			buttonDevDelete.Image = Properties.Resources.icons8_delete_16;
			buttonDevDelete.ImageAlign = ContentAlignment.TopRight;
			buttonDevDelete.Location = new Point(258, 115);
			buttonDevDelete.Name = "buttonDevDelete";
			buttonDevDelete.Size = new Size(75, 38);
			buttonDevDelete.TabIndex = 4;
			buttonDevDelete.Tag = "OnlyAdmin";
			buttonDevDelete.Text = "Удалить";
			buttonDevDelete.TextAlign = ContentAlignment.BottomCenter;
			buttonDevDelete.UseVisualStyleBackColor = true;
			buttonDevDelete.Click += buttonDevDelete_Click;
			// 
			// buttonDevEdit
			// 
			buttonDevEdit.Image = Properties.Resources.icons8_edit_16;
			buttonDevEdit.ImageAlign = ContentAlignment.TopRight;
			buttonDevEdit.Location = new Point(258, 71);
			buttonDevEdit.Name = "buttonDevEdit";
			buttonDevEdit.Size = new Size(75, 38);
			buttonDevEdit.TabIndex = 3;
			buttonDevEdit.Tag = "OnlyAdmin";
			buttonDevEdit.Text = "Изменить";
			buttonDevEdit.TextAlign = ContentAlignment.BottomCenter;
			buttonDevEdit.UseVisualStyleBackColor = true;
			buttonDevEdit.Click += buttonDevEdit_Click;
			// 
			// buttonDevAdd
			// 
			buttonDevAdd.Image = Properties.Resources.icons8_add_16;
			buttonDevAdd.ImageAlign = ContentAlignment.TopRight;
			buttonDevAdd.Location = new Point(258, 27);
			buttonDevAdd.Name = "buttonDevAdd";
			buttonDevAdd.Size = new Size(75, 38);
			buttonDevAdd.TabIndex = 2;
			buttonDevAdd.Text = "Добавить";
			buttonDevAdd.TextAlign = ContentAlignment.BottomCenter;
			buttonDevAdd.UseVisualStyleBackColor = true;
			buttonDevAdd.Click += buttonDevAdd_Click;
			// 
			// listBoxAccessories
			// 
			listBoxAccessories.FormattingEnabled = true;
			listBoxAccessories.ItemHeight = 15;
			listBoxAccessories.Location = new Point(372, 27);
			listBoxAccessories.Name = "listBoxAccessories";
			listBoxAccessories.Size = new Size(240, 169);
			listBoxAccessories.TabIndex = 5;
			listBoxAccessories.MouseDoubleClick += listBoxAccessories_MouseDoubleClick;
			// 
			// buttonAccDelete
			// 
			buttonAccDelete.Image = Properties.Resources.icons8_delete_16;
			buttonAccDelete.ImageAlign = ContentAlignment.TopRight;
			buttonAccDelete.Location = new Point(618, 115);
			buttonAccDelete.Name = "buttonAccDelete";
			buttonAccDelete.Size = new Size(75, 38);
			buttonAccDelete.TabIndex = 8;
			buttonAccDelete.Tag = "OnlyAdmin";
			buttonAccDelete.Text = "Удалить";
			buttonAccDelete.TextAlign = ContentAlignment.BottomCenter;
			buttonAccDelete.UseVisualStyleBackColor = true;
			buttonAccDelete.Click += buttonAccDelete_Click;
			// 
			// buttonAccEdit
			// 
			buttonAccEdit.Image = Properties.Resources.icons8_edit_16;
			buttonAccEdit.ImageAlign = ContentAlignment.TopRight;
			buttonAccEdit.Location = new Point(618, 71);
			buttonAccEdit.Name = "buttonAccEdit";
			buttonAccEdit.Size = new Size(75, 38);
			buttonAccEdit.TabIndex = 7;
			buttonAccEdit.Tag = "OnlyAdmin";
			buttonAccEdit.Text = "Изменить";
			buttonAccEdit.TextAlign = ContentAlignment.BottomCenter;
			buttonAccEdit.UseVisualStyleBackColor = true;
			buttonAccEdit.Click += buttonAccEdit_Click;
			// 
			// buttonAccAdd
			// 
			buttonAccAdd.Image = Properties.Resources.icons8_add_16;
			buttonAccAdd.ImageAlign = ContentAlignment.TopRight;
			buttonAccAdd.Location = new Point(618, 27);
			buttonAccAdd.Name = "buttonAccAdd";
			buttonAccAdd.Size = new Size(75, 38);
			buttonAccAdd.TabIndex = 6;
			buttonAccAdd.Text = "Добавить";
			buttonAccAdd.TextAlign = ContentAlignment.BottomCenter;
			buttonAccAdd.UseVisualStyleBackColor = true;
			buttonAccAdd.Click += buttonAccAdd_Click;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(372, 9);
			label2.Name = "label2";
			label2.Size = new Size(146, 15);
			label2.TabIndex = 11;
			label2.Text = "Элементы комплектации";
			// 
			// FormTypes
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(705, 208);
			Controls.Add(label2);
			Controls.Add(buttonAccDelete);
			Controls.Add(buttonAccEdit);
			Controls.Add(buttonAccAdd);
			Controls.Add(listBoxAccessories);
			Controls.Add(buttonDevDelete);
			Controls.Add(buttonDevEdit);
			Controls.Add(buttonDevAdd);
			Controls.Add(listBoxTypes);
			Controls.Add(label1);
			KeyPreview = true;
			Name = "FormTypes";
			Text = "Типы и комплектации";
			Load += FormTypes_Load;
			KeyDown += FormTypes_KeyDown;
			ResumeLayout(false);
			PerformLayout();
		}

		private Label label1;
		private ListBox listBoxTypes;
		private Button buttonDevDelete;
		private Button buttonDevEdit;
		private Button buttonDevAdd;
		private ListBox listBoxAccessories;
		private Button buttonAccDelete;
		private Button buttonAccEdit;
		private Button buttonAccAdd;
		private Label label2;
	}
}
