namespace ServiceDbClient;

partial class FormLogin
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
        label1 = new Label();
        textBoxLogin = new TextBox();
        label2 = new Label();
        textBoxPassword = new TextBox();
        buttonOk = new Button();
        buttonCancel = new Button();
        labelError = new Label();
        panel1 = new Panel();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(12, 9);
        label1.Name = "label1";
        label1.Size = new Size(44, 15);
        label1.TabIndex = 0;
        label1.Text = "Логин:";
        // 
        // textBoxLogin
        // 
        textBoxLogin.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        textBoxLogin.AutoCompleteSource = AutoCompleteSource.CustomSource;
        textBoxLogin.Location = new Point(12, 27);
        textBoxLogin.Name = "textBoxLogin";
        textBoxLogin.Size = new Size(187, 23);
        textBoxLogin.TabIndex = 1;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(12, 66);
        label2.Name = "label2";
        label2.Size = new Size(52, 15);
        label2.TabIndex = 2;
        label2.Text = "Пароль:";
        // 
        // textBoxPassword
        // 
        textBoxPassword.Location = new Point(12, 84);
        textBoxPassword.Name = "textBoxPassword";
        textBoxPassword.Size = new Size(187, 23);
        textBoxPassword.TabIndex = 2;
        textBoxPassword.UseSystemPasswordChar = true;
        // 
        // buttonOk
        // 
        buttonOk.Image = Properties.Resources.icons8_ok_16;
        buttonOk.ImageAlign = ContentAlignment.TopCenter;
        buttonOk.Location = new Point(121, 151);
        buttonOk.Name = "buttonOk";
        buttonOk.Size = new Size(78, 38);
        buttonOk.TabIndex = 3;
        buttonOk.Text = "Готово";
        buttonOk.TextAlign = ContentAlignment.BottomCenter;
        buttonOk.UseVisualStyleBackColor = true;
        buttonOk.Click += buttonOk_Click;
        // 
        // buttonCancel
        // 
        buttonCancel.Image = Properties.Resources.icons8_cancel_16;
        buttonCancel.ImageAlign = ContentAlignment.TopCenter;
        buttonCancel.Location = new Point(12, 151);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(78, 38);
        buttonCancel.TabIndex = 4;
        buttonCancel.Text = "Отмена";
        buttonCancel.TextAlign = ContentAlignment.BottomCenter;
        buttonCancel.UseVisualStyleBackColor = true;
        // 
        // labelError
        // 
        labelError.AutoSize = true;
        labelError.ForeColor = Color.Red;
        labelError.Location = new Point(12, 121);
        labelError.Name = "labelError";
        labelError.Size = new Size(160, 15);
        labelError.TabIndex = 5;
        labelError.Text = "Не удалось авторизоваться!";
        labelError.Visible = false;
        // 
        // panel1
        // 
        panel1.Controls.Add(textBoxLogin);
        panel1.Controls.Add(labelError);
        panel1.Controls.Add(label1);
        panel1.Controls.Add(buttonOk);
        panel1.Controls.Add(label2);
        panel1.Controls.Add(buttonCancel);
        panel1.Controls.Add(textBoxPassword);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new Point(0, 0);
        panel1.Margin = new Padding(8);
        panel1.Name = "panel1";
        panel1.Padding = new Padding(8);
        panel1.Size = new Size(213, 202);
        panel1.TabIndex = 6;
        // 
        // FormLogin
        // 
        AcceptButton = buttonOk;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        CancelButton = buttonCancel;
        ClientSize = new Size(213, 202);
        ControlBox = false;
        Controls.Add(panel1);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "FormLogin";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Вход в программу";
        Load += FormLogin_Load;
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ResumeLayout(false);
    }

    #endregion

    private Label label1;
    private TextBox textBoxLogin;
    private Label label2;
    private TextBox textBoxPassword;
    private Button buttonOk;
    private Button buttonCancel;
    private Label labelError;
    private Panel panel1;
}
