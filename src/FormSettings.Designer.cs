namespace ServiceDbClient
{
    partial class FormSettings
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
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            groupBox5 = new GroupBox();
            buttonCheckServer = new Button();
            label4 = new Label();
            textBoxAddress = new TextBox();
            groupBox2 = new GroupBox();
            label1 = new Label();
            numericUpDownNr = new NumericUpDown();
            checkBoxOrdCloseAfterPrint = new CheckBox();
            checkBoxOrdCloseAfterSave = new CheckBox();
            checkBoxEditOnDblClk = new CheckBox();
            groupBox1 = new GroupBox();
            checkBoxFilterSave = new CheckBox();
            tabPage2 = new TabPage();
            groupBox4 = new GroupBox();
            label3 = new Label();
            numericUpDownTimeout = new NumericUpDown();
            label2 = new Label();
            pictureBoxTimeout = new PictureBox();
            pictureBoxWarranty = new PictureBox();
            pictureBoxRepeated = new PictureBox();
            checkBoxHighlightWarranty = new CheckBox();
            checkBoxHighlightOutdated = new CheckBox();
            checkBoxHighlightRepeated = new CheckBox();
            groupBox3 = new GroupBox();
            dgvStatuses = new DataGridView();
            tabPage3 = new TabPage();
            buttonDn = new Button();
            buttonUp = new Button();
            buttonAdd = new Button();
            buttonEdit = new Button();
            buttonDelete = new Button();
            listBoxReports = new ListBox();
            panelButtons = new Panel();
            buttonSave = new Button();
            buttonCancel = new Button();
            colorDialog1 = new ColorDialog();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownNr).BeginInit();
            groupBox1.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxWarranty).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxRepeated).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvStatuses).BeginInit();
            tabPage3.SuspendLayout();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(544, 430);
            tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(groupBox5);
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Controls.Add(groupBox1);
            tabPage1.Location = new Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(536, 402);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Общее";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(buttonCheckServer);
            groupBox5.Controls.Add(label4);
            groupBox5.Controls.Add(textBoxAddress);
            groupBox5.Location = new Point(8, 6);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(520, 68);
            groupBox5.TabIndex = 2;
            groupBox5.TabStop = false;
            groupBox5.Text = "Подключение";
            // 
            // buttonCheckServer
            // 
            buttonCheckServer.Location = new Point(281, 37);
            buttonCheckServer.Name = "buttonCheckServer";
            buttonCheckServer.Size = new Size(75, 23);
            buttonCheckServer.TabIndex = 2;
            buttonCheckServer.Text = "Проверить";
            buttonCheckServer.UseVisualStyleBackColor = true;
            buttonCheckServer.Click += buttonCheckServer_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(6, 19);
            label4.Name = "label4";
            label4.Size = new Size(90, 15);
            label4.TabIndex = 1;
            label4.Text = "Адрес сервера:";
            // 
            // textBoxAddress
            // 
            textBoxAddress.Location = new Point(6, 37);
            textBoxAddress.Name = "textBoxAddress";
            textBoxAddress.Size = new Size(266, 23);
            textBoxAddress.TabIndex = 0;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(numericUpDownNr);
            groupBox2.Controls.Add(checkBoxOrdCloseAfterPrint);
            groupBox2.Controls.Add(checkBoxOrdCloseAfterSave);
            groupBox2.Controls.Add(checkBoxEditOnDblClk);
            groupBox2.Location = new Point(8, 140);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(520, 137);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Заказы";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 99);
            label1.Name = "label1";
            label1.Size = new Size(181, 15);
            label1.TabIndex = 4;
            label1.Text = "Начинать нумерацию заказов с";
            // 
            // numericUpDownNr
            // 
            numericUpDownNr.Location = new Point(205, 97);
            numericUpDownNr.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numericUpDownNr.Name = "numericUpDownNr";
            numericUpDownNr.Size = new Size(67, 23);
            numericUpDownNr.TabIndex = 3;
            numericUpDownNr.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBoxOrdCloseAfterPrint
            // 
            checkBoxOrdCloseAfterPrint.AutoSize = true;
            checkBoxOrdCloseAfterPrint.Location = new Point(6, 72);
            checkBoxOrdCloseAfterPrint.Name = "checkBoxOrdCloseAfterPrint";
            checkBoxOrdCloseAfterPrint.Size = new Size(239, 19);
            checkBoxOrdCloseAfterPrint.TabIndex = 2;
            checkBoxOrdCloseAfterPrint.Text = "Закрывать заказ клиента после печати";
            checkBoxOrdCloseAfterPrint.UseVisualStyleBackColor = true;
            // 
            // checkBoxOrdCloseAfterSave
            // 
            checkBoxOrdCloseAfterSave.AutoSize = true;
            checkBoxOrdCloseAfterSave.Location = new Point(6, 47);
            checkBoxOrdCloseAfterSave.Name = "checkBoxOrdCloseAfterSave";
            checkBoxOrdCloseAfterSave.Size = new Size(266, 19);
            checkBoxOrdCloseAfterSave.TabIndex = 1;
            checkBoxOrdCloseAfterSave.Text = "Закрывать заказ клиента после сохранения";
            checkBoxOrdCloseAfterSave.UseVisualStyleBackColor = true;
            // 
            // checkBoxEditOnDblClk
            // 
            checkBoxEditOnDblClk.AutoSize = true;
            checkBoxEditOnDblClk.Location = new Point(6, 22);
            checkBoxEditOnDblClk.Name = "checkBoxEditOnDblClk";
            checkBoxEditOnDblClk.Size = new Size(247, 19);
            checkBoxEditOnDblClk.TabIndex = 0;
            checkBoxEditOnDblClk.Text = "Редактировать заказ по двойному клику";
            checkBoxEditOnDblClk.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(checkBoxFilterSave);
            groupBox1.Location = new Point(8, 80);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(520, 54);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Фильтры";
            // 
            // checkBoxFilterSave
            // 
            checkBoxFilterSave.AutoSize = true;
            checkBoxFilterSave.Location = new Point(6, 22);
            checkBoxFilterSave.Name = "checkBoxFilterSave";
            checkBoxFilterSave.Size = new Size(350, 19);
            checkBoxFilterSave.TabIndex = 0;
            checkBoxFilterSave.Text = "Сохранять состояние фильтров даты и статуса при выходе";
            checkBoxFilterSave.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(groupBox4);
            tabPage2.Controls.Add(groupBox3);
            tabPage2.Location = new Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(536, 402);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Цвета";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(label3);
            groupBox4.Controls.Add(numericUpDownTimeout);
            groupBox4.Controls.Add(label2);
            groupBox4.Controls.Add(pictureBoxTimeout);
            groupBox4.Controls.Add(pictureBoxWarranty);
            groupBox4.Controls.Add(pictureBoxRepeated);
            groupBox4.Controls.Add(checkBoxHighlightWarranty);
            groupBox4.Controls.Add(checkBoxHighlightOutdated);
            groupBox4.Controls.Add(checkBoxHighlightRepeated);
            groupBox4.Location = new Point(8, 6);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(520, 104);
            groupBox4.TabIndex = 1;
            groupBox4.TabStop = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(412, 67);
            label3.Name = "label3";
            label3.Size = new Size(33, 15);
            label3.TabIndex = 8;
            label3.Text = "дней";
            // 
            // numericUpDownTimeout
            // 
            numericUpDownTimeout.Location = new Point(360, 65);
            numericUpDownTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownTimeout.Name = "numericUpDownTimeout";
            numericUpDownTimeout.Size = new Size(46, 23);
            numericUpDownTimeout.TabIndex = 7;
            numericUpDownTimeout.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(311, 67);
            label2.Name = "label2";
            label2.Size = new Size(43, 15);
            label2.TabIndex = 6;
            label2.Text = "спустя";
            // 
            // pictureBoxTimeout
            // 
            pictureBoxTimeout.BorderStyle = BorderStyle.Fixed3D;
            pictureBoxTimeout.Location = new Point(205, 66);
            pictureBoxTimeout.Name = "pictureBoxTimeout";
            pictureBoxTimeout.Size = new Size(100, 16);
            pictureBoxTimeout.TabIndex = 5;
            pictureBoxTimeout.TabStop = false;
            pictureBoxTimeout.Click += pictureBoxTimeout_Click;
            // 
            // pictureBoxWarranty
            // 
            pictureBoxWarranty.BorderStyle = BorderStyle.Fixed3D;
            pictureBoxWarranty.Location = new Point(205, 46);
            pictureBoxWarranty.Name = "pictureBoxWarranty";
            pictureBoxWarranty.Size = new Size(100, 16);
            pictureBoxWarranty.TabIndex = 4;
            pictureBoxWarranty.TabStop = false;
            pictureBoxWarranty.Click += pictureBoxWarranty_Click;
            // 
            // pictureBoxRepeated
            // 
            pictureBoxRepeated.BorderStyle = BorderStyle.Fixed3D;
            pictureBoxRepeated.Location = new Point(205, 24);
            pictureBoxRepeated.Name = "pictureBoxRepeated";
            pictureBoxRepeated.Size = new Size(100, 16);
            pictureBoxRepeated.TabIndex = 3;
            pictureBoxRepeated.TabStop = false;
            pictureBoxRepeated.Click += pictureBoxRepeated_Click;
            // 
            // checkBoxHighlightWarranty
            // 
            checkBoxHighlightWarranty.AutoSize = true;
            checkBoxHighlightWarranty.Location = new Point(6, 43);
            checkBoxHighlightWarranty.Name = "checkBoxHighlightWarranty";
            checkBoxHighlightWarranty.Size = new Size(193, 19);
            checkBoxHighlightWarranty.TabIndex = 2;
            checkBoxHighlightWarranty.Text = "Выделять гарантийные заказы";
            checkBoxHighlightWarranty.UseVisualStyleBackColor = true;
            // 
            // checkBoxHighlightOutdated
            // 
            checkBoxHighlightOutdated.AutoSize = true;
            checkBoxHighlightOutdated.Location = new Point(6, 66);
            checkBoxHighlightOutdated.Margin = new Padding(2, 1, 2, 1);
            checkBoxHighlightOutdated.Name = "checkBoxHighlightOutdated";
            checkBoxHighlightOutdated.Size = new Size(179, 19);
            checkBoxHighlightOutdated.TabIndex = 1;
            checkBoxHighlightOutdated.Text = "Выделять заказ по таймауту";
            checkBoxHighlightOutdated.UseVisualStyleBackColor = true;
            // 
            // checkBoxHighlightRepeated
            // 
            checkBoxHighlightRepeated.AutoSize = true;
            checkBoxHighlightRepeated.Location = new Point(6, 20);
            checkBoxHighlightRepeated.Margin = new Padding(2, 1, 2, 1);
            checkBoxHighlightRepeated.Name = "checkBoxHighlightRepeated";
            checkBoxHighlightRepeated.Size = new Size(182, 19);
            checkBoxHighlightRepeated.TabIndex = 0;
            checkBoxHighlightRepeated.Text = "Выделять повторные заказы";
            checkBoxHighlightRepeated.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(dgvStatuses);
            groupBox3.Location = new Point(8, 116);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(520, 280);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            groupBox3.Text = "Подсветка статусов";
            // 
            // dgvStatuses
            // 
            dgvStatuses.AllowUserToAddRows = false;
            dgvStatuses.AllowUserToDeleteRows = false;
            dgvStatuses.AllowUserToOrderColumns = true;
            dgvStatuses.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvStatuses.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvStatuses.Dock = DockStyle.Fill;
            dgvStatuses.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvStatuses.Location = new Point(3, 19);
            dgvStatuses.Name = "dgvStatuses";
            dgvStatuses.RowHeadersVisible = false;
            dgvStatuses.RowHeadersWidth = 82;
            dgvStatuses.RowTemplate.Height = 25;
            dgvStatuses.Size = new Size(514, 258);
            dgvStatuses.TabIndex = 0;
            dgvStatuses.CellClick += dgvStatuses_CellClick;
            dgvStatuses.RowPrePaint += dgvStatuses_RowPrePaint;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(buttonDn);
            tabPage3.Controls.Add(buttonUp);
            tabPage3.Controls.Add(buttonAdd);
            tabPage3.Controls.Add(buttonEdit);
            tabPage3.Controls.Add(buttonDelete);
            tabPage3.Controls.Add(listBoxReports);
            tabPage3.Location = new Point(4, 24);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(536, 402);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Печатные формы";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonDn
            // 
            buttonDn.Image = Properties.Resources.icons8_move_down_16;
            buttonDn.Location = new Point(60, 46);
            buttonDn.Name = "buttonDn";
            buttonDn.Size = new Size(26, 23);
            buttonDn.TabIndex = 9;
            buttonDn.UseVisualStyleBackColor = true;
            buttonDn.Click += buttonDn_Click;
            // 
            // buttonUp
            // 
            buttonUp.Image = Properties.Resources.icons8_move_up_16;
            buttonUp.Location = new Point(60, 17);
            buttonUp.Name = "buttonUp";
            buttonUp.Size = new Size(26, 23);
            buttonUp.TabIndex = 8;
            buttonUp.UseVisualStyleBackColor = true;
            buttonUp.Click += buttonUp_Click;
            // 
            // buttonAdd
            // 
            buttonAdd.Image = Properties.Resources.icons8_add_16;
            buttonAdd.ImageAlign = ContentAlignment.TopCenter;
            buttonAdd.Location = new Point(391, 17);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(75, 38);
            buttonAdd.TabIndex = 5;
            buttonAdd.Tag = "OnlyAdmin";
            buttonAdd.Text = "Добавить";
            buttonAdd.TextAlign = ContentAlignment.BottomCenter;
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += buttonAdd_Click;
            // 
            // buttonEdit
            // 
            buttonEdit.Image = Properties.Resources.icons8_edit_16;
            buttonEdit.ImageAlign = ContentAlignment.TopCenter;
            buttonEdit.Location = new Point(391, 61);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new Size(75, 38);
            buttonEdit.TabIndex = 6;
            buttonEdit.Tag = "OnlyAdmin";
            buttonEdit.Text = "Изменить";
            buttonEdit.TextAlign = ContentAlignment.BottomCenter;
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += buttonEdit_Click;
            // 
            // buttonDelete
            // 
            buttonDelete.Image = Properties.Resources.icons8_delete_16;
            buttonDelete.ImageAlign = ContentAlignment.TopCenter;
            buttonDelete.Location = new Point(391, 105);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(75, 38);
            buttonDelete.TabIndex = 7;
            buttonDelete.Tag = "OnlyAdmin";
            buttonDelete.Text = "Удалить";
            buttonDelete.TextAlign = ContentAlignment.BottomCenter;
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += buttonDelete_Click;
            // 
            // listBoxReports
            // 
            listBoxReports.FormattingEnabled = true;
            listBoxReports.ItemHeight = 15;
            listBoxReports.Location = new Point(96, 17);
            listBoxReports.Name = "listBoxReports";
            listBoxReports.Size = new Size(268, 364);
            listBoxReports.TabIndex = 0;
            listBoxReports.MouseDoubleClick += listBoxReports_MouseDoubleClick;
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(buttonSave);
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Location = new Point(0, 430);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(544, 51);
            panelButtons.TabIndex = 1;
            // 
            // buttonSave
            // 
            buttonSave.Image = Properties.Resources.icons8_ok_16;
            buttonSave.ImageAlign = ContentAlignment.TopCenter;
            buttonSave.Location = new Point(454, 6);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(78, 38);
            buttonSave.TabIndex = 6;
            buttonSave.Tag = "OnlyAdmin";
            buttonSave.Text = "Применить";
            buttonSave.TextAlign = ContentAlignment.BottomCenter;
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += buttonSave_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Image = Properties.Resources.icons8_cancel_16;
            buttonCancel.ImageAlign = ContentAlignment.TopCenter;
            buttonCancel.Location = new Point(12, 6);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(78, 38);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "Отменить";
            buttonCancel.TextAlign = ContentAlignment.BottomCenter;
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // colorDialog1
            // 
            colorDialog1.Color = SystemColors.Window;
            // 
            // FormSettings
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(544, 481);
            Controls.Add(tabControl1);
            Controls.Add(panelButtons);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "FormSettings";
            Text = "Настройки";
            Load += FormSettings_Load;
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownNr).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPage2.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownTimeout).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTimeout).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxWarranty).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxRepeated).EndInit();
            groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvStatuses).EndInit();
            tabPage3.ResumeLayout(false);
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDownNr;
        private System.Windows.Forms.CheckBox checkBoxOrdCloseAfterPrint;
        private System.Windows.Forms.CheckBox checkBoxOrdCloseAfterSave;
        private System.Windows.Forms.CheckBox checkBoxEditOnDblClk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxFilterSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvStatuses;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.CheckBox checkBoxHighlightOutdated;
        private System.Windows.Forms.CheckBox checkBoxHighlightRepeated;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownTimeout;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBoxTimeout;
        private System.Windows.Forms.PictureBox pictureBoxWarranty;
        private System.Windows.Forms.PictureBox pictureBoxRepeated;
        private System.Windows.Forms.CheckBox checkBoxHighlightWarranty;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Button buttonCheckServer;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListBox listBoxReports;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonDn;
        private System.Windows.Forms.Button buttonUp;
    }
}
