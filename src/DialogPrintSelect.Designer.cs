using System.Drawing;
using System.Windows.Forms;
using ServiceDbClient.Properties;
namespace ServiceDbClient;

partial class DialogPrintSelect
{
  private System.ComponentModel.IContainer components = null;
  private Button buttonPrint;
  private Button buttonCancel;
  private ListBox listBoxReports;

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
    this.buttonPrint = new Button();
    this.buttonCancel = new Button();
    this.listBoxReports = new ListBox();
    this.SuspendLayout();
    // buttonPrint
    this.buttonPrint.Image = Resources.icons8_print2_16;
    this.buttonPrint.ImageAlign = ContentAlignment.TopCenter;
    this.buttonPrint.Location = new Point(256, 273);
    this.buttonPrint.Name = "buttonPrint";
    this.buttonPrint.Size = new Size(78, 38);
    this.buttonPrint.TabIndex = 7;
    this.buttonPrint.Text = "Печать";
    this.buttonPrint.TextAlign = ContentAlignment.BottomCenter;
    this.buttonPrint.UseVisualStyleBackColor = true;
    this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
    // buttonCancel
    this.buttonCancel.Image = Resources.icons8_cancel_16;
    this.buttonCancel.ImageAlign = ContentAlignment.TopCenter;
    this.buttonCancel.Location = new Point(12, 273);
    this.buttonCancel.Name = "buttonCancel";
    this.buttonCancel.Size = new Size(78, 38);
    this.buttonCancel.TabIndex = 6;
    this.buttonCancel.Text = "Отмена";
    this.buttonCancel.TextAlign = ContentAlignment.BottomCenter;
    this.buttonCancel.UseVisualStyleBackColor = true;
    // listBoxReports
    this.listBoxReports.FormattingEnabled = true;
    this.listBoxReports.ItemHeight = 15;
    this.listBoxReports.Location = new Point(12, 12);
    this.listBoxReports.Name = "listBoxReports";
    this.listBoxReports.Size = new Size(322, 244);
    this.listBoxReports.TabIndex = 8;
    this.listBoxReports.MouseDoubleClick += new MouseEventHandler(this.listBoxReports_MouseDoubleClick);
    // DialogPrintSelect
    this.AutoScaleDimensions = new SizeF(7F, 15F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.buttonCancel;
    this.ClientSize = new Size(346, 324);
    this.ControlBox = false;
    this.Controls.Add(this.listBoxReports);
    this.Controls.Add(this.buttonPrint);
    this.Controls.Add(this.buttonCancel);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.KeyPreview = true;
    this.Name = "DialogPrintSelect";
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.Text = "Выбор печатной формы";
    this.KeyDown += new KeyEventHandler(this.DialogPrintSelect_KeyDown);
    this.ResumeLayout(false);
  }
}
