namespace ServiceDbClient;

partial class DialogGoto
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
        textBoxNumber = new TextBox();
        buttonOk = new Button();
        buttonCancel = new Button();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(12, 9);
        label1.Name = "label1";
        label1.Size = new Size(85, 15);
        label1.TabIndex = 0;
        label1.Text = "Номер заказа:";
        // 
        // textBoxNumber
        // 
        textBoxNumber.Location = new Point(12, 27);
        textBoxNumber.Name = "textBoxNumber";
        textBoxNumber.Size = new Size(187, 23);
        textBoxNumber.TabIndex = 1;
        // 
        // buttonOk
        // 
        buttonOk.DialogResult = DialogResult.OK;
        buttonOk.Image = Properties.Resources.icons8_ok_16;
        buttonOk.ImageAlign = ContentAlignment.TopCenter;
        buttonOk.Location = new Point(121, 62);
        buttonOk.Name = "buttonOk";
        buttonOk.Size = new Size(78, 38);
        buttonOk.TabIndex = 2;
        buttonOk.Text = "Перейти";
        buttonOk.TextAlign = ContentAlignment.BottomCenter;
        buttonOk.UseVisualStyleBackColor = true;
        // 
        // buttonCancel
        // 
        buttonCancel.DialogResult = DialogResult.Cancel;
        buttonCancel.Image = Properties.Resources.icons8_cancel_16;
        buttonCancel.ImageAlign = ContentAlignment.TopCenter;
        buttonCancel.Location = new Point(12, 62);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(78, 38);
        buttonCancel.TabIndex = 3;
        buttonCancel.Text = "Отмена";
        buttonCancel.TextAlign = ContentAlignment.BottomCenter;
        buttonCancel.UseVisualStyleBackColor = true;
        // 
        // DialogGoto
        // 
        AcceptButton = buttonOk;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = buttonCancel;
        ClientSize = new Size(213, 112);
        Controls.Add(label1);
        Controls.Add(textBoxNumber);
        Controls.Add(buttonOk);
        Controls.Add(buttonCancel);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "DialogGoto";
        ShowInTaskbar = false;
        Text = "Переход к заказу";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Label label1;
    private TextBox textBoxNumber;
    private Button buttonOk;
    private Button buttonCancel;
}
