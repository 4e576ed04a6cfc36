namespace ServiceDbClient;

partial class FormEngineers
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
        buttonDelete = new Button();
        buttonEdit = new Button();
        buttonAdd = new Button();
        listBox1 = new ListBox();
        groupBox1 = new GroupBox();
        checkBoxIsActive = new CheckBox();
        panel1 = new Panel();
        panel2 = new Panel();
        panel3 = new Panel();
        groupBox1.SuspendLayout();
        panel1.SuspendLayout();
        panel2.SuspendLayout();
        panel3.SuspendLayout();
        SuspendLayout();
        // 
        // buttonDelete
        // 
        buttonDelete.Image = Properties.Resources.icons8_delete_16;
        buttonDelete.ImageAlign = ContentAlignment.TopCenter;
        buttonDelete.Location = new Point(10, 100);
        buttonDelete.Name = "buttonDelete";
        buttonDelete.Size = new Size(75, 38);
        buttonDelete.TabIndex = 4;
        buttonDelete.Tag = "OnlyAdmin";
        buttonDelete.Text = "Удалить";
        buttonDelete.TextAlign = ContentAlignment.BottomCenter;
        buttonDelete.UseVisualStyleBackColor = true;
        buttonDelete.Click += buttonDelete_Click;
        // 
        // buttonEdit
        // 
        buttonEdit.Image = Properties.Resources.icons8_edit_16;
        buttonEdit.ImageAlign = ContentAlignment.TopCenter;
        buttonEdit.Location = new Point(10, 56);
        buttonEdit.Name = "buttonEdit";
        buttonEdit.Size = new Size(75, 38);
        buttonEdit.TabIndex = 3;
        buttonEdit.Tag = "OnlyAdmin";
        buttonEdit.Text = "Изменить";
        buttonEdit.TextAlign = ContentAlignment.BottomCenter;
        buttonEdit.UseVisualStyleBackColor = true;
        buttonEdit.Click += buttonEdit_Click;
        // 
        // buttonAdd
        // 
        buttonAdd.Image = Properties.Resources.icons8_add_16;
        buttonAdd.ImageAlign = ContentAlignment.TopCenter;
        buttonAdd.Location = new Point(10, 12);
        buttonAdd.Name = "buttonAdd";
        buttonAdd.Size = new Size(75, 38);
        buttonAdd.TabIndex = 2;
        buttonAdd.Tag = "OnlyAdmin";
        buttonAdd.Text = "Добавить";
        buttonAdd.TextAlign = ContentAlignment.BottomCenter;
        buttonAdd.UseVisualStyleBackColor = true;
        buttonAdd.Click += buttonAdd_Click;
        // 
        // listBox1
        // 
        listBox1.Dock = DockStyle.Fill;
        listBox1.FormattingEnabled = true;
        listBox1.ItemHeight = 15;
        listBox1.Location = new Point(12, 12);
        listBox1.Name = "listBox1";
        listBox1.Size = new Size(260, 179);
        listBox1.TabIndex = 0;
        listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
        listBox1.MouseDoubleClick += listBox1_MouseDoubleClick;
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(checkBoxIsActive);
        groupBox1.Location = new Point(12, 6);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(260, 62);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        groupBox1.Text = "Свойства";
        // 
        // checkBoxIsActive
        // 
        checkBoxIsActive.AutoCheck = false;
        checkBoxIsActive.AutoSize = true;
        checkBoxIsActive.Location = new Point(6, 22);
        checkBoxIsActive.Name = "checkBoxIsActive";
        checkBoxIsActive.Size = new Size(71, 19);
        checkBoxIsActive.TabIndex = 1;
        checkBoxIsActive.Text = "Активен";
        checkBoxIsActive.UseVisualStyleBackColor = true;
        // 
        // panel1
        // 
        panel1.Controls.Add(groupBox1);
        panel1.Dock = DockStyle.Bottom;
        panel1.Location = new Point(0, 196);
        panel1.Name = "panel1";
        panel1.Size = new Size(374, 79);
        panel1.TabIndex = 5;
        // 
        // panel2
        // 
        panel2.Controls.Add(buttonDelete);
        panel2.Controls.Add(buttonAdd);
        panel2.Controls.Add(buttonEdit);
        panel2.Dock = DockStyle.Right;
        panel2.Location = new Point(277, 0);
        panel2.Name = "panel2";
        panel2.Size = new Size(97, 196);
        panel2.TabIndex = 6;
        // 
        // panel3
        // 
        panel3.Controls.Add(listBox1);
        panel3.Dock = DockStyle.Fill;
        panel3.Location = new Point(0, 0);
        panel3.Name = "panel3";
        panel3.Padding = new Padding(12, 12, 5, 5);
        panel3.Size = new Size(277, 196);
        panel3.TabIndex = 7;
        // 
        // FormEngineers
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(374, 275);
        Controls.Add(panel3);
        Controls.Add(panel2);
        Controls.Add(panel1);
        KeyPreview = true;
        MinimumSize = new Size(390, 314);
        Name = "FormEngineers";
        Text = "Сотрудники";
        Load += FormEngineers_Load;
        KeyDown += FormEngineers_KeyDown;
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        panel1.ResumeLayout(false);
        panel2.ResumeLayout(false);
        panel3.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    private Button buttonDelete;
    private Button buttonEdit;
    private Button buttonAdd;
    private ListBox listBox1;
    private GroupBox groupBox1;
    private CheckBox checkBoxIsActive;
    private Panel panel1;
    private Panel panel2;
    private Panel panel3;
}
