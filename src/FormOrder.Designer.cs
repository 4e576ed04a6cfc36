namespace ServiceDbClient;

partial class FormOrder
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
        labelDocnum = new Label();
        labelDate = new Label();
        dateTimePickerDate = new DateTimePicker();
        groupBoxCustomer = new GroupBox();
        labelCustName = new Label();
        textBoxCustName = new TextBox();
        labelCustPhone = new Label();
        textBoxCustPhone = new TextBox();
        labelCustAddress = new Label();
        textBoxCustAddress = new TextBox();
        groupBoxDevice = new GroupBox();
        labelDevType = new Label();
        comboBoxDevType = new ComboBox();
        labelDevBrand = new Label();
        comboBoxDevBrand = new ComboBox();
        labelDevModel = new Label();
        textBoxDevModel = new TextBox();
        labelDevSnum = new Label();
        textBoxDevSnum = new TextBox();
        labelAccessories = new Label();
        checkedListBoxAccessories = new CheckedListBox();
        groupBoxRepair = new GroupBox();
        labelFault = new Label();
        textBoxFault = new TextBox();
        labelStatus = new Label();
        comboBoxStatus = new ComboBox();
        labelEngineer = new Label();
        comboBoxEngineer = new ComboBox();
        labelDiagResult = new Label();
        textBoxDiagResult = new TextBox();
        labelWarranty = new Label();
        comboBoxWarranty = new ComboBox();
        checkBoxRepeated = new CheckBox();
        checkBoxWarranty = new CheckBox();
        labelFinished = new Label();
        dateTimePickerFinished = new DateTimePicker();
        groupBoxProducts = new GroupBox();
        dgvProducts = new DataGridView();
        buttonProductAdd = new Button();
        buttonProductDelete = new Button();
        labelTotal = new Label();
        buttonCancel = new Button();
        buttonPrint = new Button();
        buttonSave = new Button();
        groupBoxCustomer.SuspendLayout();
        groupBoxDevice.SuspendLayout();
        groupBoxRepair.SuspendLayout();
        groupBoxProducts.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dgvProducts).BeginInit();
        SuspendLayout();
        // 
        // labelDocnum
        // 
        labelDocnum.AutoSize = true;
        labelDocnum.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
        labelDocnum.Location = new Point(12, 12);
        labelDocnum.Name = "labelDocnum";
        labelDocnum.TabIndex = 0;
        labelDocnum.Text = "№";
        // 
        // labelDate
        // 
        labelDate.AutoSize = true;
        labelDate.Location = new Point(200, 17);
        labelDate.Name = "labelDate";
        labelDate.TabIndex = 1;
        labelDate.Text = "Дата:";
        // 
        // dateTimePickerDate
        // 
        dateTimePickerDate.Format = DateTimePickerFormat.Short;
        dateTimePickerDate.Location = new Point(245, 12);
        dateTimePickerDate.Name = "dateTimePickerDate";
        dateTimePickerDate.Size = new Size(110, 23);
        dateTimePickerDate.TabIndex = 2;
        // 
        // groupBoxCustomer
        // 
        groupBoxCustomer.Controls.Add(labelCustName);
        groupBoxCustomer.Controls.Add(textBoxCustName);
        groupBoxCustomer.Controls.Add(labelCustPhone);
        groupBoxCustomer.Controls.Add(textBoxCustPhone);
        groupBoxCustomer.Controls.Add(labelCustAddress);
        groupBoxCustomer.Controls.Add(textBoxCustAddress);
        groupBoxCustomer.Location = new Point(12, 45);
        groupBoxCustomer.Name = "groupBoxCustomer";
        groupBoxCustomer.Size = new Size(360, 110);
        groupBoxCustomer.TabIndex = 3;
        groupBoxCustomer.TabStop = false;
        groupBoxCustomer.Text = "Заказчик";
        // 
        // labelCustName
        // 
        labelCustName.AutoSize = true;
        labelCustName.Location = new Point(10, 25);
        labelCustName.Name = "labelCustName";
        labelCustName.TabIndex = 0;
        labelCustName.Text = "Имя";
        // 
        // textBoxCustName
        // 
        textBoxCustName.Location = new Point(110, 22);
        textBoxCustName.Name = "textBoxCustName";
        textBoxCustName.Size = new Size(240, 23);
        textBoxCustName.TabIndex = 1;
        // 
        // labelCustPhone
        // 
        labelCustPhone.AutoSize = true;
        labelCustPhone.Location = new Point(10, 54);
        labelCustPhone.Name = "labelCustPhone";
        labelCustPhone.TabIndex = 2;
        labelCustPhone.Text = "Телефон";
        // 
        // textBoxCustPhone
        // 
        textBoxCustPhone.Location = new Point(110, 51);
        textBoxCustPhone.Name = "textBoxCustPhone";
        textBoxCustPhone.Size = new Size(240, 23);
        textBoxCustPhone.TabIndex = 3;
        // 
        // labelCustAddress
        // 
        labelCustAddress.AutoSize = true;
        labelCustAddress.Location = new Point(10, 83);
        labelCustAddress.Name = "labelCustAddress";
        labelCustAddress.TabIndex = 4;
        labelCustAddress.Text = "Адрес";
        // 
        // textBoxCustAddress
        // 
        textBoxCustAddress.Location = new Point(110, 80);
        textBoxCustAddress.Name = "textBoxCustAddress";
        textBoxCustAddress.Size = new Size(240, 23);
        textBoxCustAddress.TabIndex = 5;
        // 
        // groupBoxDevice
        // 
        groupBoxDevice.Controls.Add(labelDevType);
        groupBoxDevice.Controls.Add(comboBoxDevType);
        groupBoxDevice.Controls.Add(labelDevBrand);
        groupBoxDevice.Controls.Add(comboBoxDevBrand);
        groupBoxDevice.Controls.Add(labelDevModel);
        groupBoxDevice.Controls.Add(textBoxDevModel);
        groupBoxDevice.Controls.Add(labelDevSnum);
        groupBoxDevice.Controls.Add(textBoxDevSnum);
        groupBoxDevice.Controls.Add(labelAccessories);
        groupBoxDevice.Controls.Add(checkedListBoxAccessories);
        groupBoxDevice.Location = new Point(12, 160);
        groupBoxDevice.Name = "groupBoxDevice";
        groupBoxDevice.Size = new Size(360, 200);
        groupBoxDevice.TabIndex = 4;
        groupBoxDevice.TabStop = false;
        groupBoxDevice.Text = "Устройство";
        // 
        // labelDevType
        // 
        labelDevType.AutoSize = true;
        labelDevType.Location = new Point(10, 25);
        labelDevType.Name = "labelDevType";
        labelDevType.TabIndex = 0;
        labelDevType.Text = "Тип";
        // 
        // comboBoxDevType
        // 
        comboBoxDevType.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBoxDevType.FormattingEnabled = true;
        comboBoxDevType.Location = new Point(110, 22);
        comboBoxDevType.Name = "comboBoxDevType";
        comboBoxDevType.Size = new Size(240, 23);
        comboBoxDevType.TabIndex = 1;
        comboBoxDevType.SelectionChangeCommitted += comboBoxDevType_SelectionChangeCommitted;
        // 
        // labelDevBrand
        // 
        labelDevBrand.AutoSize = true;
        labelDevBrand.Location = new Point(10, 54);
        labelDevBrand.Name = "labelDevBrand";
        labelDevBrand.TabIndex = 2;
        labelDevBrand.Text = "Производитель";
        // 
        // comboBoxDevBrand
        // 
        comboBoxDevBrand.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBoxDevBrand.FormattingEnabled = true;
        comboBoxDevBrand.Location = new Point(110, 51);
        comboBoxDevBrand.Name = "comboBoxDevBrand";
        comboBoxDevBrand.Size = new Size(240, 23);
        comboBoxDevBrand.TabIndex = 3;
        comboBoxDevBrand.SelectionChangeCommitted += comboBoxDevBrand_SelectionChangeCommitted;
        // 
        // labelDevModel
        // 
        labelDevModel.AutoSize = true;
        labelDevModel.Location = new Point(10, 83);
        labelDevModel.Name = "labelDevModel";
        labelDevModel.TabIndex = 4;
        labelDevModel.Text = "Модель";
        // 
        // textBoxDevModel
        // 
        textBoxDevModel.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        textBoxDevModel.AutoCompleteSource = AutoCompleteSource.CustomSource;
        textBoxDevModel.Location = new Point(110, 80);
        textBoxDevModel.Name = "textBoxDevModel";
        textBoxDevModel.Size = new Size(240, 23);
        textBoxDevModel.TabIndex = 5;
        // 
        // labelDevSnum
        // 
        labelDevSnum.AutoSize = true;
        labelDevSnum.Location = new Point(10, 112);
        labelDevSnum.Name = "labelDevSnum";
        labelDevSnum.TabIndex = 6;
        labelDevSnum.Text = "S/N";
        // 
        // textBoxDevSnum
        // 
        textBoxDevSnum.Location = new Point(110, 109);
        textBoxDevSnum.Name = "textBoxDevSnum";
        textBoxDevSnum.Size = new Size(240, 23);
        textBoxDevSnum.TabIndex = 7;
        // 
        // labelAccessories
        // 
        labelAccessories.AutoSize = true;
        labelAccessories.Location = new Point(10, 141);
        labelAccessories.Name = "labelAccessories";
        labelAccessories.TabIndex = 8;
        labelAccessories.Text = "Комплектация";
        // 
        // checkedListBoxAccessories
        // 
        checkedListBoxAccessories.CheckOnClick = true;
        checkedListBoxAccessories.DisplayMember = "Name";
        checkedListBoxAccessories.FormattingEnabled = true;
        checkedListBoxAccessories.Location = new Point(110, 138);
        checkedListBoxAccessories.Name = "checkedListBoxAccessories";
        checkedListBoxAccessories.Size = new Size(240, 58);
        checkedListBoxAccessories.TabIndex = 9;
        // 
        // groupBoxRepair
        // 
        groupBoxRepair.Controls.Add(labelFault);
        groupBoxRepair.Controls.Add(textBoxFault);
        groupBoxRepair.Controls.Add(labelStatus);
        groupBoxRepair.Controls.Add(comboBoxStatus);
        groupBoxRepair.Controls.Add(labelEngineer);
        groupBoxRepair.Controls.Add(comboBoxEngineer);
        groupBoxRepair.Controls.Add(labelDiagResult);
        groupBoxRepair.Controls.Add(textBoxDiagResult);
        groupBoxRepair.Controls.Add(labelWarranty);
        groupBoxRepair.Controls.Add(comboBoxWarranty);
        groupBoxRepair.Controls.Add(checkBoxRepeated);
        groupBoxRepair.Controls.Add(checkBoxWarranty);
        groupBoxRepair.Controls.Add(labelFinished);
        groupBoxRepair.Controls.Add(dateTimePickerFinished);
        groupBoxRepair.Location = new Point(385, 45);
        groupBoxRepair.Name = "groupBoxRepair";
        groupBoxRepair.Size = new Size(360, 315);
        groupBoxRepair.TabIndex = 5;
        groupBoxRepair.TabStop = false;
        groupBoxRepair.Text = "Ремонт";
        // 
        // labelFault
        // 
        labelFault.AutoSize = true;
        labelFault.Location = new Point(10, 25);
        labelFault.Name = "labelFault";
        labelFault.TabIndex = 0;
        labelFault.Text = "Неисправность";
        // 
        // textBoxFault
        // 
        textBoxFault.Location = new Point(110, 22);
        textBoxFault.Multiline = true;
        textBoxFault.Name = "textBoxFault";
        textBoxFault.Size = new Size(240, 50);
        textBoxFault.TabIndex = 1;
        // 
        // labelStatus
        // 
        labelStatus.AutoSize = true;
        labelStatus.Location = new Point(10, 81);
        labelStatus.Name = "labelStatus";
        labelStatus.TabIndex = 2;
        labelStatus.Text = "Статус";
        // 
        // comboBoxStatus
        // 
        comboBoxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBoxStatus.FormattingEnabled = true;
        comboBoxStatus.Location = new Point(110, 78);
        comboBoxStatus.Name = "comboBoxStatus";
        comboBoxStatus.Size = new Size(240, 23);
        comboBoxStatus.TabIndex = 3;
        // 
        // labelEngineer
        // 
        labelEngineer.AutoSize = true;
        labelEngineer.Location = new Point(10, 110);
        labelEngineer.Name = "labelEngineer";
        labelEngineer.TabIndex = 4;
        labelEngineer.Text = "Исполнитель";
        // 
        // comboBoxEngineer
        // 
        comboBoxEngineer.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBoxEngineer.FormattingEnabled = true;
        comboBoxEngineer.Location = new Point(110, 107);
        comboBoxEngineer.Name = "comboBoxEngineer";
        comboBoxEngineer.Size = new Size(240, 23);
        comboBoxEngineer.TabIndex = 5;
        // 
        // labelDiagResult
        // 
        labelDiagResult.AutoSize = true;
        labelDiagResult.Location = new Point(10, 139);
        labelDiagResult.Name = "labelDiagResult";
        labelDiagResult.TabIndex = 6;
        labelDiagResult.Text = "Диагностика";
        // 
        // textBoxDiagResult
        // 
        textBoxDiagResult.Location = new Point(110, 136);
        textBoxDiagResult.Multiline = true;
        textBoxDiagResult.Name = "textBoxDiagResult";
        textBoxDiagResult.Size = new Size(240, 50);
        textBoxDiagResult.TabIndex = 7;
        // 
        // labelWarranty
        // 
        labelWarranty.AutoSize = true;
        labelWarranty.Location = new Point(10, 195);
        labelWarranty.Name = "labelWarranty";
        labelWarranty.TabIndex = 8;
        labelWarranty.Text = "Гарантия";
        // 
        // comboBoxWarranty
        // 
        comboBoxWarranty.DropDownStyle = ComboBoxStyle.DropDown;
        comboBoxWarranty.FormattingEnabled = true;
        comboBoxWarranty.Location = new Point(110, 192);
        comboBoxWarranty.Name = "comboBoxWarranty";
        comboBoxWarranty.Size = new Size(240, 23);
        comboBoxWarranty.TabIndex = 9;
        // 
        // checkBoxRepeated
        // 
        checkBoxRepeated.AutoSize = true;
        checkBoxRepeated.Location = new Point(110, 223);
        checkBoxRepeated.Name = "checkBoxRepeated";
        checkBoxRepeated.TabIndex = 10;
        checkBoxRepeated.Text = "Повторный ремонт";
        checkBoxRepeated.UseVisualStyleBackColor = true;
        // 
        // checkBoxWarranty
        // 
        checkBoxWarranty.AutoSize = true;
        checkBoxWarranty.Location = new Point(110, 248);
        checkBoxWarranty.Name = "checkBoxWarranty";
        checkBoxWarranty.TabIndex = 11;
        checkBoxWarranty.Text = "Гарантийный ремонт";
        checkBoxWarranty.UseVisualStyleBackColor = true;
        // 
        // labelFinished
        // 
        labelFinished.AutoSize = true;
        labelFinished.Location = new Point(10, 280);
        labelFinished.Name = "labelFinished";
        labelFinished.TabIndex = 12;
        labelFinished.Text = "Выдан";
        // 
        // dateTimePickerFinished
        // 
        dateTimePickerFinished.Checked = false;
        dateTimePickerFinished.Format = DateTimePickerFormat.Short;
        dateTimePickerFinished.Location = new Point(110, 277);
        dateTimePickerFinished.Name = "dateTimePickerFinished";
        dateTimePickerFinished.ShowCheckBox = true;
        dateTimePickerFinished.Size = new Size(130, 23);
        dateTimePickerFinished.TabIndex = 13;
        // 
        // groupBoxProducts
        // 
        groupBoxProducts.Controls.Add(dgvProducts);
        groupBoxProducts.Controls.Add(buttonProductAdd);
        groupBoxProducts.Controls.Add(buttonProductDelete);
        groupBoxProducts.Controls.Add(labelTotal);
        groupBoxProducts.Location = new Point(12, 365);
        groupBoxProducts.Name = "groupBoxProducts";
        groupBoxProducts.Size = new Size(733, 175);
        groupBoxProducts.TabIndex = 6;
        groupBoxProducts.TabStop = false;
        groupBoxProducts.Text = "Услуги и товары";
        // 
        // dgvProducts
        // 
        dgvProducts.AllowUserToAddRows = false;
        dgvProducts.AllowUserToDeleteRows = false;
        dgvProducts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        dgvProducts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgvProducts.Location = new Point(10, 22);
        dgvProducts.MultiSelect = false;
        dgvProducts.Name = "dgvProducts";
        dgvProducts.RowHeadersVisible = false;
        dgvProducts.RowTemplate.Height = 25;
        dgvProducts.Size = new Size(620, 145);
        dgvProducts.TabIndex = 0;
        dgvProducts.CellEndEdit += dgvProducts_CellEndEdit;
        dgvProducts.DataBindingComplete += dgvProducts_DataBindingComplete;
        // 
        // buttonProductAdd
        // 
        buttonProductAdd.Image = Properties.Resources.icons8_add_16;
        buttonProductAdd.ImageAlign = ContentAlignment.TopCenter;
        buttonProductAdd.Location = new Point(642, 22);
        buttonProductAdd.Name = "buttonProductAdd";
        buttonProductAdd.Size = new Size(78, 38);
        buttonProductAdd.TabIndex = 1;
        buttonProductAdd.Text = "Добавить";
        buttonProductAdd.TextAlign = ContentAlignment.BottomCenter;
        buttonProductAdd.UseVisualStyleBackColor = true;
        buttonProductAdd.Click += buttonProductAdd_Click;
        // 
        // buttonProductDelete
        // 
        buttonProductDelete.Image = Properties.Resources.icons8_delete_16;
        buttonProductDelete.ImageAlign = ContentAlignment.TopCenter;
        buttonProductDelete.Location = new Point(642, 66);
        buttonProductDelete.Name = "buttonProductDelete";
        buttonProductDelete.Size = new Size(78, 38);
        buttonProductDelete.TabIndex = 2;
        buttonProductDelete.Text = "Удалить";
        buttonProductDelete.TextAlign = ContentAlignment.BottomCenter;
        buttonProductDelete.UseVisualStyleBackColor = true;
        buttonProductDelete.Click += buttonProductDelete_Click;
        // 
        // labelTotal
        // 
        labelTotal.AutoSize = true;
        labelTotal.Location = new Point(642, 150);
        labelTotal.Name = "labelTotal";
        labelTotal.TabIndex = 3;
        labelTotal.Text = "Итого: 0.00";
        // 
        // buttonCancel
        // 
        buttonCancel.DialogResult = DialogResult.Cancel;
        buttonCancel.Image = Properties.Resources.icons8_cancel_16;
        buttonCancel.ImageAlign = ContentAlignment.TopCenter;
        buttonCancel.Location = new Point(12, 550);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(78, 38);
        buttonCancel.TabIndex = 7;
        buttonCancel.Text = "Отмена";
        buttonCancel.TextAlign = ContentAlignment.BottomCenter;
        buttonCancel.UseVisualStyleBackColor = true;
        // 
        // buttonPrint
        // 
        buttonPrint.Image = Properties.Resources.icons8_print1_16;
        buttonPrint.ImageAlign = ContentAlignment.TopCenter;
        buttonPrint.Location = new Point(589, 550);
        buttonPrint.Name = "buttonPrint";
        buttonPrint.Size = new Size(78, 38);
        buttonPrint.TabIndex = 8;
        buttonPrint.Text = "Печать";
        buttonPrint.TextAlign = ContentAlignment.BottomCenter;
        buttonPrint.UseVisualStyleBackColor = true;
        buttonPrint.Click += buttonPrint_Click;
        // 
        // buttonSave
        // 
        buttonSave.Image = Properties.Resources.icons8_ok_16;
        buttonSave.ImageAlign = ContentAlignment.TopCenter;
        buttonSave.Location = new Point(667, 550);
        buttonSave.Name = "buttonSave";
        buttonSave.Size = new Size(78, 38);
        buttonSave.TabIndex = 9;
        buttonSave.Text = "Сохранить";
        buttonSave.TextAlign = ContentAlignment.BottomCenter;
        buttonSave.UseVisualStyleBackColor = true;
        buttonSave.Click += buttonSave_Click;
        // 
        // FormOrder
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = buttonCancel;
        ClientSize = new Size(757, 600);
        Controls.Add(labelDocnum);
        Controls.Add(labelDate);
        Controls.Add(dateTimePickerDate);
        Controls.Add(groupBoxCustomer);
        Controls.Add(groupBoxDevice);
        Controls.Add(groupBoxRepair);
        Controls.Add(groupBoxProducts);
        Controls.Add(buttonCancel);
        Controls.Add(buttonPrint);
        Controls.Add(buttonSave);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        KeyPreview = true;
        MaximizeBox = false;
        Name = "FormOrder";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Заказ";
        FormClosing += FormOrder_FormClosing;
        Load += FormOrder_Load;
        KeyDown += FormOrder_KeyDown;
        groupBoxCustomer.ResumeLayout(false);
        groupBoxCustomer.PerformLayout();
        groupBoxDevice.ResumeLayout(false);
        groupBoxDevice.PerformLayout();
        groupBoxRepair.ResumeLayout(false);
        groupBoxRepair.PerformLayout();
        groupBoxProducts.ResumeLayout(false);
        groupBoxProducts.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dgvProducts).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Label labelDocnum;
    private Label labelDate;
    private DateTimePicker dateTimePickerDate;
    private GroupBox groupBoxCustomer;
    private Label labelCustName;
    private TextBox textBoxCustName;
    private Label labelCustPhone;
    private TextBox textBoxCustPhone;
    private Label labelCustAddress;
    private TextBox textBoxCustAddress;
    private GroupBox groupBoxDevice;
    private Label labelDevType;
    private ComboBox comboBoxDevType;
    private Label labelDevBrand;
    private ComboBox comboBoxDevBrand;
    private Label labelDevModel;
    private TextBox textBoxDevModel;
    private Label labelDevSnum;
    private TextBox textBoxDevSnum;
    private Label labelAccessories;
    private CheckedListBox checkedListBoxAccessories;
    private GroupBox groupBoxRepair;
    private Label labelFault;
    private TextBox textBoxFault;
    private Label labelStatus;
    private ComboBox comboBoxStatus;
    private Label labelEngineer;
    private ComboBox comboBoxEngineer;
    private Label labelDiagResult;
    private TextBox textBoxDiagResult;
    private Label labelWarranty;
    private ComboBox comboBoxWarranty;
    private CheckBox checkBoxRepeated;
    private CheckBox checkBoxWarranty;
    private Label labelFinished;
    private DateTimePicker dateTimePickerFinished;
    private GroupBox groupBoxProducts;
    private DataGridView dgvProducts;
    private Button buttonProductAdd;
    private Button buttonProductDelete;
    private Label labelTotal;
    private Button buttonCancel;
    private Button buttonPrint;
    private Button buttonSave;
}
