namespace ServiceDbClient
{
    partial class FormBrands
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            listBoxBrands = new ListBox();
            buttonBrandAdd = new Button();
            buttonBrandEdit = new Button();
            buttonBrandDelete = new Button();
            checkBoxType = new CheckBox();
            listBoxTypes = new ListBox();
            label1 = new Label();
            label2 = new Label();
            listBoxModels = new ListBox();
            buttonModelAdd = new Button();
            buttonModelEdit = new Button();
            buttonModelDelete = new Button();
            SuspendLayout();
            // 
            // listBoxBrands
            // 
            listBoxBrands.FormattingEnabled = true;
            listBoxBrands.ItemHeight = 15;
            listBoxBrands.Location = new Point(12, 27);
            listBoxBrands.Name = "listBoxBrands";
            listBoxBrands.Size = new Size(250, 259);
            listBoxBrands.TabIndex = 0;
            listBoxBrands.SelectedValueChanged += listBoxBrands_SelectedValueChanged;
            listBoxBrands.MouseDoubleClick += listBoxBrands_MouseDoubleClick;
            // 
            // buttonBrandAdd
            // 
            buttonBrandAdd.Image = Properties.Resources.icons8_add_16;
            buttonBrandAdd.ImageAlign = ContentAlignment.TopRight;
            buttonBrandAdd.Location = new Point(268, 27);
            buttonBrandAdd.Name = "buttonBrandAdd";
            buttonBrandAdd.Size = new Size(75, 38);
            buttonBrandAdd.TabIndex = 1;
            buttonBrandAdd.Text = "Добавить";
            buttonBrandAdd.TextAlign = ContentAlignment.BottomCenter;
            buttonBrandAdd.UseVisualStyleBackColor = true;
            buttonBrandAdd.Click += buttonBrandAdd_Click;
            // 
            // buttonBrandEdit
            // 
            buttonBrandEdit.Image = Properties.Resources.icons8_edit_16;
            buttonBrandEdit.ImageAlign = ContentAlignment.TopRight;
            buttonBrandEdit.Location = new Point(268, 71);
            buttonBrandEdit.Name = "buttonBrandEdit";
            buttonBrandEdit.Size = new Size(75, 38);
            buttonBrandEdit.TabIndex = 2;
            buttonBrandEdit.Tag = "OnlyAdmin";
            buttonBrandEdit.Text = "Изменить";
            buttonBrandEdit.TextAlign = ContentAlignment.BottomCenter;
            buttonBrandEdit.UseVisualStyleBackColor = true;
            buttonBrandEdit.Click += buttonBrandEdit_Click;
            // 
            // buttonBrandDelete
            // 
            buttonBrandDelete.Image = Properties.Resources.icons8_delete_16;
            buttonBrandDelete.ImageAlign = ContentAlignment.TopRight;
            buttonBrandDelete.Location = new Point(268, 115);
            buttonBrandDelete.Name = "buttonBrandDelete";
            buttonBrandDelete.Size = new Size(75, 38);
            buttonBrandDelete.TabIndex = 3;
            buttonBrandDelete.Tag = "OnlyAdmin";
            buttonBrandDelete.Text = "Удалить";
            buttonBrandDelete.TextAlign = ContentAlignment.BottomCenter;
            buttonBrandDelete.UseVisualStyleBackColor = true;
            buttonBrandDelete.Click += buttonBrandDelete_Click;
            // 
            // checkBoxType
            // 
            checkBoxType.AutoCheck = false;
            checkBoxType.AutoSize = true;
            checkBoxType.Location = new Point(12, 292);
            checkBoxType.Name = "checkBoxType";
            checkBoxType.Size = new Size(227, 34);
            checkBoxType.TabIndex = 4;
            checkBoxType.Text = "Отображать только для следующих \r\nтипов оборудования:";
            checkBoxType.UseVisualStyleBackColor = true;
            // 
            // listBoxTypes
            // 
            listBoxTypes.FormattingEnabled = true;
            listBoxTypes.ItemHeight = 15;
            listBoxTypes.Location = new Point(12, 332);
            listBoxTypes.Name = "listBoxTypes";
            listBoxTypes.Size = new Size(250, 154);
            listBoxTypes.TabIndex = 5;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(96, 15);
            label1.TabIndex = 6;
            label1.Text = "Производители:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(367, 9);
            label2.Name = "label2";
            label2.Size = new Size(54, 15);
            label2.TabIndex = 7;
            label2.Text = "Модели:";
            // 
            // listBoxModels
            // 
            listBoxModels.FormattingEnabled = true;
            listBoxModels.ItemHeight = 15;
            listBoxModels.Location = new Point(367, 27);
            listBoxModels.Name = "listBoxModels";
            listBoxModels.Size = new Size(250, 454);
            listBoxModels.TabIndex = 6;
            listBoxModels.MouseDoubleClick += listBoxModels_MouseDoubleClick;
            // 
            // buttonModelAdd
            // 
            buttonModelAdd.Image = Properties.Resources.icons8_add_16;
            buttonModelAdd.ImageAlign = ContentAlignment.TopRight;
            buttonModelAdd.Location = new Point(623, 27);
            buttonModelAdd.Name = "buttonModelAdd";
            buttonModelAdd.Size = new Size(75, 38);
            buttonModelAdd.TabIndex = 7;
            buttonModelAdd.Text = "Добавить";
            buttonModelAdd.TextAlign = ContentAlignment.BottomCenter;
            buttonModelAdd.UseVisualStyleBackColor = true;
            buttonModelAdd.Click += buttonModelAdd_Click;
            // 
            // buttonModelEdit
            // 
            buttonModelEdit.Image = Properties.Resources.icons8_edit_16;
            buttonModelEdit.ImageAlign = ContentAlignment.TopRight;
            buttonModelEdit.Location = new Point(623, 71);
            buttonModelEdit.Name = "buttonModelEdit";
            buttonModelEdit.Size = new Size(75, 38);
            buttonModelEdit.TabIndex = 8;
            buttonModelEdit.Tag = "OnlyAdmin";
            buttonModelEdit.Text = "Изменить";
            buttonModelEdit.TextAlign = ContentAlignment.BottomCenter;
            buttonModelEdit.UseVisualStyleBackColor = true;
            buttonModelEdit.Click += buttonModelEdit_Click;
            // 
            // buttonModelDelete
            // 
            buttonModelDelete.Image = Properties.Resources.icons8_delete_16;
            buttonModelDelete.ImageAlign = ContentAlignment.TopRight;
            buttonModelDelete.Location = new Point(623, 115);
            buttonModelDelete.Name = "buttonModelDelete";
            buttonModelDelete.Size = new Size(75, 38);
            buttonModelDelete.TabIndex = 9;
            buttonModelDelete.Tag = "OnlyAdmin";
            buttonModelDelete.Text = "Удалить";
            buttonModelDelete.TextAlign = ContentAlignment.BottomCenter;
            buttonModelDelete.UseVisualStyleBackColor = true;
            buttonModelDelete.Click += buttonModelDelete_Click;
            // 
            // FormBrands
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(707, 497);
            Controls.Add(buttonModelDelete);
            Controls.Add(buttonModelEdit);
            Controls.Add(buttonModelAdd);
            Controls.Add(listBoxModels);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(listBoxTypes);
            Controls.Add(checkBoxType);
            Controls.Add(buttonBrandDelete);
            Controls.Add(buttonBrandEdit);
            Controls.Add(buttonBrandAdd);
            Controls.Add(listBoxBrands);
            KeyPreview = true;
            Name = "FormBrands";
            Text = "Производители и модели";
            Load += FormBrands_Load;
            KeyDown += FormBrands_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ListBox listBoxBrands;
        private Button buttonBrandAdd;
        private Button buttonBrandEdit;
        private Button buttonBrandDelete;
        private CheckBox checkBoxType;
        private ListBox listBoxTypes;
        private Label label1;
        private Label label2;
        private ListBox listBoxModels;
        private Button buttonModelAdd;
        private Button buttonModelEdit;
        private Button buttonModelDelete;
    }
}
