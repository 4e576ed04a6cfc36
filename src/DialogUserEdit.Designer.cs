using System.ComponentModel;

namespace ServiceDbClient
{
    partial class DialogUserEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            textBoxName = new TextBox();
            checkBoxIsActive = new CheckBox();
            buttonSave = new Button();
            buttonCancel = new Button();
            checkBoxIsAdmin = new CheckBox();
            label1 = new Label();
            textBoxPassword = new TextBox();
            labelError = new Label();
            checkBoxSetPassword = new CheckBox();
            SuspendLayout();
            // 
            // textBoxName
            // 
            textBoxName.Location = new Point(12, 27);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(322, 23);
            textBoxName.TabIndex = 0;
            // 
            // checkBoxIsActive
            // 
            checkBoxIsActive.AutoSize = true;
            checkBoxIsActive.Location = new Point(12, 110);
            checkBoxIsActive.Name = "checkBoxIsActive";
            checkBoxIsActive.Size = new Size(71, 19);
            checkBoxIsActive.TabIndex = 1;
            checkBoxIsActive.Text = "Активен";
            checkBoxIsActive.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            buttonSave.Image = Properties.Resources.icons8_ok_16;
            buttonSave.ImageAlign = ContentAlignment.TopCenter;
            buttonSave.Location = new Point(256, 135);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(78, 38);
            buttonSave.TabIndex = 7;
            buttonSave.Text = "Готово";
            buttonSave.TextAlign = ContentAlignment.BottomCenter;
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += buttonSave_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Image = Properties.Resources.icons8_cancel_16;
            buttonCancel.ImageAlign = ContentAlignment.TopCenter;
            buttonCancel.Location = new Point(12, 135);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(78, 38);
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = "Отмена";
            buttonCancel.TextAlign = ContentAlignment.BottomCenter;
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsAdmin
            // 
            checkBoxIsAdmin.AutoSize = true;
            checkBoxIsAdmin.Location = new Point(89, 110);
            checkBoxIsAdmin.Name = "checkBoxIsAdmin";
            checkBoxIsAdmin.Size = new Size(113, 19);
            checkBoxIsAdmin.TabIndex = 8;
            checkBoxIsAdmin.Text = "Администратор";
            checkBoxIsAdmin.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(153, 15);
            label1.TabIndex = 9;
            label1.Text = "Имя пользователя (логин)";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Enabled = false;
            textBoxPassword.Location = new Point(12, 81);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new Size(322, 23);
            textBoxPassword.TabIndex = 11;
            // 
            // labelError
            // 
            labelError.AutoSize = true;
            labelError.ForeColor = Color.Red;
            labelError.Location = new Point(210, 9);
            labelError.Name = "labelError";
            labelError.Size = new Size(124, 15);
            labelError.TabIndex = 12;
            labelError.Text = "Имя уже существует!";
            labelError.Visible = false;
            // 
            // checkBoxSetPassword
            // 
            checkBoxSetPassword.AutoSize = true;
            checkBoxSetPassword.Location = new Point(12, 56);
            checkBoxSetPassword.Name = "checkBoxSetPassword";
            checkBoxSetPassword.Size = new Size(165, 19);
            checkBoxSetPassword.TabIndex = 13;
            checkBoxSetPassword.Text = "Задать/изменить пароль:";
            checkBoxSetPassword.UseVisualStyleBackColor = true;
            checkBoxSetPassword.CheckedChanged += checkBoxSetPassword_CheckedChanged;
            // 
            // DialogUserEdit
            // 
            AcceptButton = buttonSave;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(346, 186);
            ControlBox = false;
            Controls.Add(checkBoxSetPassword);
            Controls.Add(labelError);
            Controls.Add(textBoxPassword);
            Controls.Add(label1);
            Controls.Add(checkBoxIsAdmin);
            Controls.Add(buttonSave);
            Controls.Add(buttonCancel);
            Controls.Add(checkBoxIsActive);
            Controls.Add(textBoxName);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "DialogUserEdit";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Редактирование пользователя";
            Load += DialogUserEdit_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TextBox textBoxName;
        private CheckBox checkBoxIsActive;
        private Button buttonSave;
        private Button buttonCancel;
        private CheckBox checkBoxIsAdmin;
        private Label label1;
        private TextBox textBoxPassword;
        private Label labelError;
        private CheckBox checkBoxSetPassword;
    }
}
