namespace ServiceDbClient;

partial class FormUsers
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
        listBoxUsers = new ListBox();
        buttonAdd = new Button();
        buttonEdit = new Button();
        panel1 = new Panel();
        panel2 = new Panel();
        panel1.SuspendLayout();
        panel2.SuspendLayout();
        SuspendLayout();
        // 
        // listBoxUsers
        // 
        listBoxUsers.Dock = DockStyle.Fill;
        listBoxUsers.FormattingEnabled = true;
        listBoxUsers.ItemHeight = 15;
        listBoxUsers.Location = new Point(12, 12);
        listBoxUsers.Name = "listBoxUsers";
        listBoxUsers.Size = new Size(266, 251);
        listBoxUsers.TabIndex = 1;
        listBoxUsers.MouseDoubleClick += listBoxUsers_MouseDoubleClick;
        // 
        // buttonAdd
        // 
        buttonAdd.Image = Properties.Resources.icons8_add_16;
        buttonAdd.ImageAlign = ContentAlignment.TopCenter;
        buttonAdd.Location = new Point(10, 12);
        buttonAdd.Name = "buttonAdd";
        buttonAdd.Size = new Size(75, 38);
        buttonAdd.TabIndex = 2;
        buttonAdd.Text = "Добавить";
        buttonAdd.TextAlign = ContentAlignment.BottomCenter;
        buttonAdd.UseVisualStyleBackColor = true;
        buttonAdd.Click += buttonAdd_Click;
        // 
        // buttonEdit
        // 
        buttonEdit.Image = Properties.Resources.icons8_edit_16;
        buttonEdit.ImageAlign = ContentAlignment.TopCenter;
        buttonEdit.Location = new Point(10, 56);
        buttonEdit.Name = "buttonEdit";
        buttonEdit.Size = new Size(75, 38);
        buttonEdit.TabIndex = 3;
        buttonEdit.Text = "Изменить";
        buttonEdit.TextAlign = ContentAlignment.BottomCenter;
        buttonEdit.UseVisualStyleBackColor = true;
        buttonEdit.Click += buttonEdit_Click;
        // 
        // panel1
        // 
        panel1.Controls.Add(buttonAdd);
        panel1.Controls.Add(buttonEdit);
        panel1.Dock = DockStyle.Right;
        panel1.Location = new Point(278, 0);
        panel1.Name = "panel1";
        panel1.Size = new Size(96, 275);
        panel1.TabIndex = 5;
        // 
        // panel2
        // 
        panel2.Controls.Add(listBoxUsers);
        panel2.Dock = DockStyle.Fill;
        panel2.Location = new Point(0, 0);
        panel2.Name = "panel2";
        panel2.Padding = new Padding(12, 12, 0, 12);
        panel2.Size = new Size(278, 275);
        panel2.TabIndex = 6;
        // 
        // FormUsers
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(374, 275);
        Controls.Add(panel2);
        Controls.Add(panel1);
        KeyPreview = true;
        MinimumSize = new Size(390, 314);
        Name = "FormUsers";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Пользователи";
        Load += FormUsers_Load;
        KeyDown += FormUsers_KeyDown;
        panel1.ResumeLayout(false);
        panel2.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private ListBox listBoxUsers;
    private Button buttonAdd;
    private Button buttonEdit;
    private Panel panel1;
    private Panel panel2;
}
