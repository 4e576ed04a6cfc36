using System.Drawing;
using System.Windows.Forms;
using ServiceDbClient.Properties;

namespace ServiceDbClient;

partial class DialogReportEdit
{
  private System.ComponentModel.IContainer components = null;
  private Button buttonSave;
  private Button buttonCancel;
  private TextBox textBoxName;
  private Label label1;
  private Label label2;
  private TextBox textBoxFileName;
  private Button buttonBrowse;
  private OpenFileDialog openFileDialog1;

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.buttonSave = new Button();
    this.buttonCancel = new Button();
    this.textBoxName = new TextBox();
    this.label1 = new Label();
    this.label2 = new Label();
    this.textBoxFileName = new TextBox();
    this.buttonBrowse = new Button();
    this.openFileDialog1 = new OpenFileDialog();
    this.SuspendLayout();
    // buttonSave
    this.buttonSave.Image = Resources.icons8_ok_16;
    this.buttonSave.ImageAlign = ContentAlignment.TopCenter;
    this.buttonSave.Location = new Point(256, 122);
    this.buttonSave.Name = "buttonSave";
    this.buttonSave.Size = new Size(78, 38);
    this.buttonSave.TabIndex = 5;
    this.buttonSave.Text = "Готово";
    this.buttonSave.TextAlign = ContentAlignment.BottomCenter;
    this.buttonSave.UseVisualStyleBackColor = true;
    this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
    // buttonCancel
    this.buttonCancel.Image = Resources.icons8_cancel_16;
    this.buttonCancel.ImageAlign = ContentAlignment.TopCenter;
    this.buttonCancel.Location = new Point(12, 122);
    this.buttonCancel.Name = "buttonCancel";
    this.buttonCancel.Size = new Size(78, 38);
    this.buttonCancel.TabIndex = 4;
    this.buttonCancel.Text = "Отмена";
    this.buttonCancel.TextAlign = ContentAlignment.BottomCenter;
    this.buttonCancel.UseVisualStyleBackColor = true;
    this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
    // textBoxName
    this.textBoxName.Location = new Point(12, 27);
    this.textBoxName.Name = "textBoxName";
    this.textBoxName.Size = new Size(322, 23);
    this.textBoxName.TabIndex = 1;
    // label1
    this.label1.AutoSize = true;
    this.label1.Location = new Point(12, 9);
    this.label1.Name = "label1";
    this.label1.Size = new Size(59, 15);
    this.label1.TabIndex = 9;
    this.label1.Text = "Название";
    // label2
    this.label2.AutoSize = true;
    this.label2.Location = new Point(12, 53);
    this.label2.Name = "label2";
    this.label2.Size = new Size(69, 15);
    this.label2.TabIndex = 10;
    this.label2.Text = "Имя файла";
    // textBoxFileName
    this.textBoxFileName.Location = new Point(12, 71);
    this.textBoxFileName.Name = "textBoxFileName";
    this.textBoxFileName.ReadOnly = true;
    this.textBoxFileName.Size = new Size(241, 23);
    this.textBoxFileName.TabIndex = 2;
    // buttonBrowse
    this.buttonBrowse.Location = new Point(259, 71);
    this.buttonBrowse.Name = "buttonBrowse";
    this.buttonBrowse.Size = new Size(75, 23);
    this.buttonBrowse.TabIndex = 3;
    this.buttonBrowse.Text = "Выбрать";
    this.buttonBrowse.UseVisualStyleBackColor = true;
    this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
    // openFileDialog1
    this.openFileDialog1.DefaultExt = "frx";
    this.openFileDialog1.Filter = "Отчёты FastReport|*.frx";
    this.openFileDialog1.InitialDirectory = "\\Reports";
    // DialogReportEdit
    this.AutoScaleDimensions = new SizeF(7F, 15F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.buttonCancel;
    this.ClientSize = new Size(346, 174);
    this.ControlBox = false;
    this.Controls.Add(this.buttonBrowse);
    this.Controls.Add(this.textBoxFileName);
    this.Controls.Add(this.label2);
    this.Controls.Add(this.label1);
    this.Controls.Add(this.textBoxName);
    this.Controls.Add(this.buttonSave);
    this.Controls.Add(this.buttonCancel);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.KeyPreview = true;
    this.Name = "DialogReportEdit";
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.Text = "DialogReportEdit";
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
