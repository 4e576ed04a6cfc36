namespace ServiceDbClient;

partial class SplashLoad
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
        labelMessage = new Label();
        SuspendLayout();
        // 
        // labelMessage
        // 
        labelMessage.Dock = DockStyle.Fill;
        labelMessage.Font = new Font("Segoe UI", 12F);
        labelMessage.Location = new Point(0, 0);
        labelMessage.Name = "labelMessage";
        labelMessage.Size = new Size(320, 90);
        labelMessage.TabIndex = 0;
        labelMessage.Text = "Подключение к серверу...";
        labelMessage.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // SplashLoad
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(320, 90);
        Controls.Add(labelMessage);
        FormBorderStyle = FormBorderStyle.None;
        Name = "SplashLoad";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Загрузка";
        ResumeLayout(false);
    }

    #endregion

    private Label labelMessage;
}
