namespace ServiceDbClient;

partial class AboutBox1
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
        labelProductName = new Label();
        labelVersion = new Label();
        labelDescription = new Label();
        okButton = new Button();
        SuspendLayout();
        // 
        // labelProductName
        // 
        labelProductName.AutoSize = true;
        labelProductName.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
        labelProductName.Location = new Point(12, 12);
        labelProductName.Name = "labelProductName";
        labelProductName.Size = new Size(120, 21);
        labelProductName.TabIndex = 0;
        labelProductName.Text = "Название";
        // 
        // labelVersion
        // 
        labelVersion.AutoSize = true;
        labelVersion.Location = new Point(12, 44);
        labelVersion.Name = "labelVersion";
        labelVersion.Size = new Size(46, 15);
        labelVersion.TabIndex = 1;
        labelVersion.Text = "Версия";
        // 
        // labelDescription
        // 
        labelDescription.AutoSize = true;
        labelDescription.Location = new Point(12, 68);
        labelDescription.Name = "labelDescription";
        labelDescription.Size = new Size(220, 15);
        labelDescription.TabIndex = 2;
        labelDescription.Text = "Учёт заказов сервисного центра";
        // 
        // okButton
        // 
        okButton.DialogResult = DialogResult.OK;
        okButton.Image = Properties.Resources.icons8_ok_16;
        okButton.ImageAlign = ContentAlignment.TopCenter;
        okButton.Location = new Point(206, 100);
        okButton.Name = "okButton";
        okButton.Size = new Size(78, 38);
        okButton.TabIndex = 3;
        okButton.Text = "OK";
        okButton.TextAlign = ContentAlignment.BottomCenter;
        okButton.UseVisualStyleBackColor = true;
        // 
        // AboutBox1
        // 
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = okButton;
        ClientSize = new Size(296, 150);
        Controls.Add(labelProductName);
        Controls.Add(labelVersion);
        Controls.Add(labelDescription);
        Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "AboutBox1";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "О программе";
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Label labelProductName;
    private Label labelVersion;
    private Label labelDescription;
    private Button okButton;
}
