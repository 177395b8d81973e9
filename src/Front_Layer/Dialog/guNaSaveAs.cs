/*
 * Collects an export format, a one-character delimiter and a target file path. The caller reads
 * the public formatCB, delimiter and filePathTB after the form closes, and the save field tells it
 * whether OK passed validation. The save field starts false, and Cancel sets it false again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using guNa.Back_Layer.Components;

namespace guNa.Front_Layer.Dialog
{
	public class guNaSaveAs : Form
	{
		public bool save;
		
		public guNaSaveAs()
		{
			InitializeComponent();
			// Index 0 selects "Delimited Text" as the starting format.
			this.formatCB.SelectedIndex = 0;
		}
		
		#region SaveAs
		void FolderBtClick(object sender, EventArgs e)
		{
			// If the folder browser is dismissed, the box keeps what it held.
			if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				this.filePathTB.Text = this.folderBrowserDialog.SelectedPath;
		}
		
		void OkBtClick(object sender, EventArgs e)
		{
			// The OK button rejects a path that names an existing folder, is shorter than two
			// characters or is only spaces. A folder picked with the browse button must therefore
			// have a file name added before OK succeeds.
			if(System.IO.Directory.Exists(this.filePathTB.Text) ==true ||
			   this.filePathTB.Text.Length < 2 || this.filePathTB.Text.Trim()== "")
			{
				MessageBox.Show("Please Enter FileName");
				return;
			}
			
			if(this.delimiter.Text.Trim() == "")
			{
				// An empty delimiter falls back to a comma.
				delimiter.Text = ",";
			}
			this.save = true;
			this.Close();
		}
		
		void CancelBtClick(object sender, EventArgs e)
		{
			this.save=false;
			this.Close();
		}
		#endregion
		#region UI_Specs
		private System.Windows.Forms.GroupBox formatGB;
		public System.Windows.Forms.TextBox delimiter;
		private System.Windows.Forms.Label delimiterLB;
		public System.Windows.Forms.ComboBox formatCB;
		private System.Windows.Forms.GroupBox folderGB;
		private System.Windows.Forms.Button folderBt;
		public System.Windows.Forms.TextBox filePathTB;
		private System.Windows.Forms.Label fileLB;
		private System.Windows.Forms.Button okBt;
		private System.Windows.Forms.Button cancelBt;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.ComponentModel.IContainer components;
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.formatGB = new System.Windows.Forms.GroupBox();
			this.delimiter = new System.Windows.Forms.TextBox();
			this.delimiterLB = new System.Windows.Forms.Label();
			this.formatCB = new System.Windows.Forms.ComboBox();
			this.folderGB = new System.Windows.Forms.GroupBox();
			this.folderBt = new System.Windows.Forms.Button();
			this.filePathTB = new System.Windows.Forms.TextBox();
			this.fileLB = new System.Windows.Forms.Label();
			this.okBt = new System.Windows.Forms.Button();
			this.cancelBt = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.formatGB.SuspendLayout();
			this.folderGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// formatGB
			// 
			this.formatGB.Controls.Add(this.delimiter);
			this.formatGB.Controls.Add(this.delimiterLB);
			this.formatGB.Controls.Add(this.formatCB);
			this.formatGB.Dock = System.Windows.Forms.DockStyle.Top;
			this.formatGB.Location = new System.Drawing.Point(0, 0);
			this.formatGB.Name = "formatGB";
			this.formatGB.Size = new System.Drawing.Size(338, 71);
			this.formatGB.TabIndex = 0;
			this.formatGB.TabStop = false;
			this.formatGB.Text = "Format";
			// 
			// delimiter
			// 
			this.delimiter.Location = new System.Drawing.Point(245, 30);
			this.delimiter.MaxLength = 1;
			this.delimiter.Name = "delimiter";
			this.delimiter.Size = new System.Drawing.Size(32, 20);
			this.delimiter.TabIndex = 2;
			this.delimiter.Text = ",";
			this.delimiter.WordWrap = false;
			// 
			// delimiterLB
			// 
			this.delimiterLB.Location = new System.Drawing.Point(233, 9);
			this.delimiterLB.Name = "delimiterLB";
			this.delimiterLB.Size = new System.Drawing.Size(70, 18);
			this.delimiterLB.TabIndex = 1;
			this.delimiterLB.Text = "Delimiter";
			// 
			// formatCB
			// 
			this.formatCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.formatCB.FormattingEnabled = true;
			this.formatCB.Items.AddRange(new object[] {
									"Delimited Text",
									"XLS File",
									"XML File"});
			this.formatCB.Location = new System.Drawing.Point(45, 30);
			this.formatCB.Name = "formatCB";
			this.formatCB.Size = new System.Drawing.Size(185, 21);
			this.formatCB.TabIndex = 0;
			// 
			// folderGB
			// 
			this.folderGB.Controls.Add(this.folderBt);
			this.folderGB.Controls.Add(this.filePathTB);
			this.folderGB.Controls.Add(this.fileLB);
			this.folderGB.Dock = System.Windows.Forms.DockStyle.Top;
			this.folderGB.Location = new System.Drawing.Point(0, 71);
			this.folderGB.Name = "folderGB";
			this.folderGB.Size = new System.Drawing.Size(338, 64);
			this.folderGB.TabIndex = 1;
			this.folderGB.TabStop = false;
			this.folderGB.Text = "Save To";
			// 
			// folderBt
			// 
			this.folderBt.Location = new System.Drawing.Point(283, 20);
			this.folderBt.Name = "folderBt";
			this.folderBt.Size = new System.Drawing.Size(29, 23);
			this.folderBt.TabIndex = 2;
			this.folderBt.Text = "...";
			this.folderBt.UseVisualStyleBackColor = true;
			this.folderBt.Click += new System.EventHandler(this.FolderBtClick);
			// 
			// filePathTB
			// 
			this.filePathTB.Location = new System.Drawing.Point(45, 22);
			this.filePathTB.Name = "filePathTB";
			this.filePathTB.Size = new System.Drawing.Size(232, 20);
			this.filePathTB.TabIndex = 1;
			// 
			// fileLB
			// 
			this.fileLB.Location = new System.Drawing.Point(12, 25);
			this.fileLB.Name = "fileLB";
			this.fileLB.Size = new System.Drawing.Size(37, 23);
			this.fileLB.TabIndex = 0;
			this.fileLB.Text = "File :";
			// 
			// okBt
			// 
			this.okBt.Location = new System.Drawing.Point(155, 144);
			this.okBt.Name = "okBt";
			this.okBt.Size = new System.Drawing.Size(75, 23);
			this.okBt.TabIndex = 2;
			this.okBt.Text = "&Ok";
			this.okBt.UseVisualStyleBackColor = true;
			this.okBt.Click += new System.EventHandler(this.OkBtClick);
			// 
			// cancelBt
			// 
			this.cancelBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBt.Location = new System.Drawing.Point(237, 144);
			this.cancelBt.Name = "cancelBt";
			this.cancelBt.Size = new System.Drawing.Size(75, 23);
			this.cancelBt.TabIndex = 3;
			this.cancelBt.Text = "&Cancel";
			this.cancelBt.UseVisualStyleBackColor = true;
			this.cancelBt.Click += new System.EventHandler(this.CancelBtClick);
			// 
			// guNaSaveAs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBt;
			this.ClientSize = new System.Drawing.Size(338, 179);
			this.Controls.Add(this.cancelBt);
			this.Controls.Add(this.okBt);
			this.Controls.Add(this.folderGB);
			this.Controls.Add(this.formatGB);
			this.Name = "guNaSaveAs";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "guNaSaveAs";
			this.formatGB.ResumeLayout(false);
			this.formatGB.PerformLayout();
			this.folderGB.ResumeLayout(false);
			this.folderGB.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
