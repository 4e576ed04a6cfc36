namespace ServiceDbClient
{
	partial class FormPrice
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
			splitContainer1 = new SplitContainer();
			treeView1 = new TreeView();
			panelBtn1 = new Panel();
			buttonLevelDelete = new Button();
			buttonLevelAdd = new Button();
			dataGridView1 = new DataGridView();
			panelBtn2 = new Panel();
			buttonProdDelete = new Button();
			((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			panelBtn1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
			panelBtn2.SuspendLayout();
			SuspendLayout();
			// 
			// splitContainer1
			// 
			splitContainer1.BorderStyle = BorderStyle.Fixed3D;
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.Location = new Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			splitContainer1.Panel1.Controls.Add(treeView1);
			splitContainer1.Panel1.Controls.Add(panelBtn1);
			// 
			// splitContainer1.Panel2
			// 
			splitContainer1.Panel2.Controls.Add(dataGridView1);
			splitContainer1.Panel2.Controls.Add(panelBtn2);
			splitContainer1.Size = new Size(904, 450);
			splitContainer1.SplitterDistance = 384;
			splitContainer1.TabIndex = 0;
			// 
			// treeView1
			// 
			treeView1.AllowDrop = true;
			treeView1.Dock = DockStyle.Fill;
			treeView1.HideSelection = false;
			treeView1.Location = new Point(0, 0);
			treeView1.Name = "treeView1";
			treeView1.Size = new Size(380, 402);
			treeView1.TabIndex = 0;
			treeView1.AfterLabelEdit += treeView1_AfterLabelEdit;
			treeView1.AfterSelect += treeView1_AfterSelect;
			treeView1.KeyDown += treeView1_KeyDown;
			treeView1.MouseDown += treeView1_MouseDown;
			// 
			// panelBtn1
			// 
			panelBtn1.Controls.Add(buttonLevelDelete);
			panelBtn1.Controls.Add(buttonLevelAdd);
			panelBtn1.Dock = DockStyle.Bottom;
			panelBtn1.Location = new Point(0, 402);
			panelBtn1.Name = "panelBtn1";
			panelBtn1.Size = new Size(380, 44);
			panelBtn1.TabIndex = 6;
			// 
			// buttonLevelDelete
			// 
			buttonLevelDelete.Image = Properties.Resources.icons8_delete_16;
			buttonLevelDelete.ImageAlign = ContentAlignment.TopCenter;
			buttonLevelDelete.Location = new Point(84, 3);
			buttonLevelDelete.Name = "buttonLevelDelete";
			buttonLevelDelete.Size = new Size(75, 38);
			buttonLevelDelete.TabIndex = 5;
			buttonLevelDelete.Text = "Удалить";
			buttonLevelDelete.TextAlign = ContentAlignment.BottomCenter;
			buttonLevelDelete.UseVisualStyleBackColor = true;
			buttonLevelDelete.Click += buttonLevelDelete_Click;
			// 
			// buttonLevelAdd
			// 
			buttonLevelAdd.Image = Properties.Resources.icons8_add_16;
			buttonLevelAdd.ImageAlign = ContentAlignment.TopCenter;
			buttonLevelAdd.Location = new Point(3, 3);
			buttonLevelAdd.Name = "buttonLevelAdd";
			buttonLevelAdd.Size = new Size(75, 38);
			buttonLevelAdd.TabIndex = 3;
			buttonLevelAdd.Text = "Добавить";
			buttonLevelAdd.TextAlign = ContentAlignment.BottomCenter;
			buttonLevelAdd.UseVisualStyleBackColor = true;
			buttonLevelAdd.Click += buttonLevelAdd_Click;
			// 
			// dataGridView1
			// 
			dataGridView1.AllowDrop = true;
			dataGridView1.AllowUserToDeleteRows = false;
			dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView1.Dock = DockStyle.Fill;
			dataGridView1.Location = new Point(0, 0);
			dataGridView1.MultiSelect = false;
			dataGridView1.Name = "dataGridView1";
			dataGridView1.RowTemplate.Height = 25;
			dataGridView1.Size = new Size(512, 402);
			dataGridView1.TabIndex = 0;
			dataGridView1.CellEndEdit += dataGridView1_CellEndEdit;
			dataGridView1.CellValidating += dataGridView1_CellValidating;
			// 
			// panelBtn2
			// 
			panelBtn2.Controls.Add(buttonProdDelete);
			panelBtn2.Dock = DockStyle.Bottom;
			panelBtn2.Location = new Point(0, 402);
			panelBtn2.Name = "panelBtn2";
			panelBtn2.Size = new Size(512, 44);
			panelBtn2.TabIndex = 7;
			// 
			// buttonProdDelete
			// 
			buttonProdDelete.Image = Properties.Resources.icons8_delete_16;
			buttonProdDelete.ImageAlign = ContentAlignment.TopCenter;
			buttonProdDelete.Location = new Point(3, 3);
			buttonProdDelete.Name = "buttonProdDelete";
			buttonProdDelete.Size = new Size(75, 38);
			buttonProdDelete.TabIndex = 6;
			buttonProdDelete.Text = "Удалить";
			buttonProdDelete.TextAlign = ContentAlignment.BottomCenter;
			buttonProdDelete.UseVisualStyleBackColor = true;
			buttonProdDelete.Click += buttonProdDelete_Click;
			// 
			// FormPrice
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(904, 450);
			Controls.Add(splitContainer1);
			KeyPreview = true;
			Name = "FormPrice";
			Text = "Услуги и цены";
			Load += FormPrice_Load;
			KeyDown += FormPrice_KeyDown;
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			panelBtn1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
			panelBtn2.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private SplitContainer splitContainer1;
		private TreeView treeView1;
		private Button buttonLevelAdd;
		private Button buttonProdDelete;
		private Button buttonLevelDelete;
		private DataGridView dataGridView1;
		private Panel panelBtn1;
		private Panel panelBtn2;
	}
}
