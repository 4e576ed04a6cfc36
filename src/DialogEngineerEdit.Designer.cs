namespace ServiceDbClient;

partial class DialogEngineerEdit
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
        checkBoxIsActive = new CheckBox();
        buttonSave = new Button();
        buttonCancel = new Button();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(12, 9);
        label1.Name = "label1";
        label1.Size = new Size(34, 15);
        label1.TabIndex = 0;
        label1.Text = "Имя:";
        // 
        // textBoxName
        // 
        textBoxName.Location = new Point(12, 27);
        textBoxName.Name = "textBoxName";
        textBoxName.Size = new Size(322, 23);
        textBoxName.TabIndex = 1;
        // 
        // checkBoxIsActive
        // 
        checkBoxIsActive.AutoSize = true;
        checkBoxIsActive.Location = new Point(12, 60);
        checkBoxIsActive.Name = "checkBoxIsActive";
        checkBoxIsActive.Size = new Size(71, 19);
        checkBoxIsActive.TabIndex = 2;
        checkBoxIsActive.Text = "Активен";
        checkBoxIsActive.UseVisualStyleBackColor = true;
        // 
        // buttonSave
        // 
        buttonSave.Image = Properties.Resources.icons8_ok_16;
        buttonSave.ImageAlign = ContentAlignment.TopCenter;
        buttonSave.Location = new Point(256, 92);
        buttonSave.Name = "buttonSave";
        buttonSave.Size = new Size(78, 38);
        buttonSave.TabIndex = 3;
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
        buttonCancel.Location = new Point(12, 92);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(78, 38);
        buttonCancel.TabIndex = 4;
        buttonCancel.Text = "Отмена";
        buttonCancel.TextAlign = ContentAlignment.BottomCenter;
        buttonCancel.UseVisualStyleBackColor = true;
        // 
        // DialogEngineerEdit
        // 
        AcceptButton = buttonSave;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = buttonCancel;
        ClientSize = new Size(346, 142);
        Controls.Add(label1);
        Controls.Add(textBoxName);
        Controls.Add(checkBoxIsActive);
        Controls.Add(buttonSave);
        Controls.Add(buttonCancel);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "DialogEngineerEdit";
        ShowInTaskbar = false;
        Text = "Исполнитель";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Label label1;
    private TextBox textBoxName;
    private CheckBox checkBoxIsActive;
    private Button buttonSave;
    private Button buttonCancel;
}
