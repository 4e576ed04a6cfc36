namespace ServiceDbClient;

partial class DialogBrandAdd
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
        label1 = new Label();
        textBoxName = new TextBox();
        checkBoxUniversal = new CheckBox();
        label2 = new Label();
        checkedListBoxTypes = new CheckedListBox();
        buttonSave = new Button();
        buttonCancel = new Button();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(12, 9);
        label1.Name = "label1";
        label1.Size = new Size(59, 15);
        label1.TabIndex = 0;
        label1.Text = "Название";
        // 
        // textBoxName
        // 
        textBoxName.Location = new Point(12, 27);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new Size(322, 23);
        textBoxName.TabIndex = 1;
        // 
        // checkBoxUniversal
        // 
        checkBoxUniversal.AutoSize = true;
        checkBoxUniversal.Location = new Point(12, 60);
        checkBoxUniversal.Name = "checkBoxUniversal";
        checkBoxUniversal.Size = new Size(200, 19);
        checkBoxUniversal.TabIndex = 2;
        checkBoxUniversal.Text = "Для всех типов устройств";
        checkBoxUniversal.UseVisualStyleBackColor = true;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(12, 88);
        label2.Name = "label2";
        label2.Size = new Size(100, 15);
        label2.TabIndex = 3;
        label2.Text = "Типы устройств";
        // 
        // checkedListBoxTypes
        // 
        checkedListBoxTypes.CheckOnClick = true;
        checkedListBoxTypes.DisplayMember = "Name";
        checkedListBoxTypes.FormattingEnabled = true;
        checkedListBoxTypes.Location = new Point(12, 106);
        checkedListBoxTypes.Name = "checkedListBoxTypes";
        checkedListBoxTypes.Size = new Size(322, 148);
        checkedListBoxTypes.TabIndex = 4;
        // 
        // buttonSave
        // 
        buttonSave.Image = Properties.Resources.icons8_ok_16;
        buttonSave.ImageAlign = ContentAlignment.TopCenter;
        buttonSave.Location = new Point(256, 266);
        buttonSave.Name = "buttonSave";
        buttonSave.Size = new Size(78, 38);
        buttonSave.TabIndex = 5;
        buttonSave.Text = "Готово";
        buttonSave.TextAlign = ContentAlignment.BottomCenter;
        buttonSave.UseVisualStyleBackColor = true;
        buttonSave.Click += buttonSave_Click;
        // 
        // buttonCancel
        // 
        buttonCancel.DialogResult = DialogResult.Cancel;
        buttonCancel.Image = Properties.Resources.icons8_cancel_16;
        buttonCancel.ImageAlign = ContentAlignment.TopCenter;
        buttonCancel.Location = new Point(12, 266);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(78, 38);
        buttonCancel.TabIndex = 6;
        buttonCancel.Text = "Отмена";
        buttonCancel.TextAlign = ContentAlignment.BottomCenter;
        buttonCancel.UseVisualStyleBackColor = true;
        // 
        // DialogBrandAdd
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = buttonCancel;
        ClientSize = new Size(346, 316);
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(checkBoxUniversal);
        Controls.Add(label2);
        Controls.Add(checkedListBoxTypes);
        Controls.Add(buttonSave);
        Controls.Add(buttonCancel);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "DialogBrandAdd";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Производитель";
        Load += DialogBrandAdd_Load;
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Label label1;
    private TextBox textBoxName;
    private CheckBox checkBoxUniversal;
    private Label label2;
    private CheckedListBox checkedListBoxTypes;
    private Button buttonSave;
    private Button buttonCancel;
}
