using ServiceDbClient.Properties;

namespace ServiceDbClient
{
    partial class FormStatuses
    {
        /// <summary>
        ///  Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        ///  Требуемый метод для поддержки конструктора — не изменяйте
        ///  содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            buttonDelete = new Button();
            buttonEdit = new Button();
            buttonAdd = new Button();
            listBox1 = new ListBox();
            buttonDn = new Button();
            buttonUp = new Button();
            panel1 = new Panel();
            panel2 = new Panel();
            panel3 = new Panel();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // buttonDelete
            // 
            buttonDelete.Image = Resources.icons8_delete_16;
            buttonDelete.ImageAlign = ContentAlignment.MiddleLeft;
            buttonDelete.Location = new Point(8, 100);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(75, 38);
            buttonDelete.TabIndex = 8;
            buttonDelete.Tag = "OnlyAdmin";
            buttonDelete.Text = "Удалить";
            buttonDelete.TextAlign = ContentAlignment.MiddleRight;
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += buttonDelete_Click;
            // 
            // buttonEdit
            // 
            buttonEdit.Image = Resources.icons8_edit_16;
            buttonEdit.ImageAlign = ContentAlignment.MiddleLeft;
            buttonEdit.Location = new Point(8, 56);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new Size(75, 38);
            buttonEdit.TabIndex = 7;
            buttonEdit.Tag = "OnlyAdmin";
            buttonEdit.Text = "Изменить";
            buttonEdit.TextAlign = ContentAlignment.MiddleRight;
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += buttonEdit_Click;
            // 
            // buttonAdd
            // 
            buttonAdd.Image = Resources.icons8_add_16;
            buttonAdd.ImageAlign = ContentAlignment.MiddleLeft;
            buttonAdd.Location = new Point(8, 12);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(75, 38);
            buttonAdd.TabIndex = 6;
            buttonAdd.Tag = "OnlyAdmin";
            buttonAdd.Text = "Добавить";
            buttonAdd.TextAlign = ContentAlignment.MiddleRight;
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += buttonAdd_Click;
            // 
            // listBox1
            // 
            listBox1.Dock = DockStyle.Fill;
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 15;
            listBox1.Location = new Point(5, 12);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(222, 251);
            listBox1.TabIndex = 5;
            listBox1.MouseDoubleClick += listBox1_MouseDoubleClick;
            // 
            // buttonDn
            // 
            buttonDn.Image = Resources.icons8_move_down_16;
            buttonDn.Location = new Point(12, 41);
            buttonDn.Name = "buttonDn";
            buttonDn.Size = new Size(26, 23);
            buttonDn.TabIndex = 11;
            buttonDn.Tag = "OnlyAdmin";
            buttonDn.UseVisualStyleBackColor = true;
            buttonDn.Click += buttonDn_Click;
            // 
            // buttonUp
            // 
            buttonUp.Image = Resources.icons8_move_up_16;
            buttonUp.Location = new Point(12, 12);
            buttonUp.Name = "buttonUp";
            buttonUp.Size = new Size(26, 23);
            buttonUp.TabIndex = 10;
            buttonUp.Tag = "OnlyAdmin";
            buttonUp.UseVisualStyleBackColor = true;
            buttonUp.Click += buttonUp_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(buttonEdit);
            panel1.Controls.Add(buttonAdd);
            panel1.Controls.Add(buttonDelete);
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(279, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(95, 275);
            panel1.TabIndex = 12;
            // 
            // panel2
            // 
            panel2.Controls.Add(buttonDn);
            panel2.Controls.Add(buttonUp);
            panel2.Dock = DockStyle.Left;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(47, 275);
            panel2.TabIndex = 13;
            // 
            // panel3
            // 
            panel3.Controls.Add(listBox1);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(47, 0);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(5, 12, 5, 12);
            panel3.Size = new Size(232, 275);
            panel3.TabIndex = 14;
            // 
            // FormStatuses
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(374, 275);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            KeyPreview = true;
            MinimumSize = new Size(390, 314);
            Name = "FormStatuses";
            Text = "Статусы заказов";
            Load += FormStatuses_Load;
            KeyDown += FormStatuses_KeyDown;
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
        private Button buttonDn;
        private Button buttonUp;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
    }
}
