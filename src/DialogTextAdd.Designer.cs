using System.Drawing;
using System.Windows.Forms;
using ServiceDbClient.Properties;
namespace ServiceDbClient;

partial class DialogTextAdd
{
  private System.ComponentModel.IContainer components = null;
  private TextBox textBoxContent;
  private Button buttonCancel;
  private Button buttonSave;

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
    this.textBoxContent = new TextBox();
    this.buttonCancel = new Button();
    this.buttonSave = new Button();
    this.SuspendLayout();
    // textBoxContent
    this.textBoxContent.Location = new Point(12, 12);
    this.textBoxContent.Multiline = true;
    this.textBoxContent.Name = "textBoxContent";
    this.textBoxContent.ScrollBars = ScrollBars.Vertical;
    this.textBoxContent.Size = new Size(220, 122);
    this.textBoxContent.TabIndex = 0;
    // buttonCancel
    this.buttonCancel.Image = Resources.icons8_cancel_16;
    this.buttonCancel.ImageAlign = ContentAlignment.TopCenter;
    this.buttonCancel.Location = new Point(12, 151);
    this.buttonCancel.Name = "buttonCancel";
    this.buttonCancel.Size = new Size(78, 38);
    this.buttonCancel.TabIndex = 6;
    this.buttonCancel.Text = "Отмена";
    this.buttonCancel.TextAlign = ContentAlignment.BottomCenter;
    this.buttonCancel.UseVisualStyleBackColor = true;
    this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
    // buttonSave
    this.buttonSave.Image = Resources.icons8_ok_16;
    this.buttonSave.ImageAlign = ContentAlignment.TopCenter;
    this.buttonSave.Location = new Point(154, 151);
    this.buttonSave.Name = "buttonSave";
    this.buttonSave.Size = new Size(78, 38);
    this.buttonSave.TabIndex = 7;
    this.buttonSave.Text = "Готово";
    this.buttonSave.TextAlign = ContentAlignment.BottomCenter;
    this.buttonSave.UseVisualStyleBackColor = true;
    this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
    // DialogTextAdd
    this.AutoScaleDimensions = new SizeF(7F, 15F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.buttonCancel;
    this.ClientSize = new Size(244, 201);
    this.ControlBox = false;
    this.Controls.Add(this.buttonSave);
    this.Controls.Add(this.buttonCancel);
    this.Controls.Add(this.textBoxContent);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.KeyPreview = true;
    this.Name = "DialogTextAdd";
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.KeyDown += new KeyEventHandler(this.DialogTextAdd_KeyDown);
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
