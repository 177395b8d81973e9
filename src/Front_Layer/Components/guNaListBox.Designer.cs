using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
namespace guNa.Front_Layer.Components
{
	partial class guNaListBox
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(guNaListBox));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.refreshToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.countToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.listBox = new System.Windows.Forms.ListBox();
            this.copyToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripBt,
            this.toolStripSeparator1,
            this.countToolStripBt,
            this.copyToolStripBt});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(238, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // refreshToolStripBt
            // 
            this.refreshToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripBt.Image")));
            this.refreshToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolStripBt.Name = "refreshToolStripBt";
            this.refreshToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.refreshToolStripBt.ToolTipText = "Refresh";
            this.refreshToolStripBt.Click += new System.EventHandler(this.RefreshToolStripBtClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // countToolStripBt
            // 
            this.countToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.countToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("countToolStripBt.Image")));
            this.countToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.countToolStripBt.Name = "countToolStripBt";
            this.countToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.countToolStripBt.ToolTipText = "Record Count";
            this.countToolStripBt.Click += new System.EventHandler(this.CountToolStripBtClick);
            // 
            // listBox
            // 
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new System.Drawing.Point(0, 25);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(238, 433);
            this.listBox.Sorted = true;
            this.listBox.TabIndex = 1;
            // 
            // copyToolStripBt
            // 
            this.copyToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripBt.Image")));
            this.copyToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripBt.Name = "copyToolStripBt";
            this.copyToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.copyToolStripBt.Text = "&Copy";
            this.copyToolStripBt.Click += new System.EventHandler(this.CopyToolStripBtClick);
            // 
            // guNaListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(238, 465);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.toolStrip1);
            this.Name = "guNaListBox";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		private System.Windows.Forms.ToolStripButton copyToolStripBt;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton countToolStripBt;
		private System.Windows.Forms.ToolStripButton refreshToolStripBt;
		private System.Windows.Forms.ToolStrip toolStrip1;
	}
}
