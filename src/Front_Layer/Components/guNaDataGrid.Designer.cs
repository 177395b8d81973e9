using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
namespace guNa.Front_Layer.Components
{
	partial class guNaDataGrid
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
			if (disposing)
			{
				if (components != null)
				{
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(guNaDataGrid));
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.filterDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordCountMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sizeColumnToHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sizeColumnToStandardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.selectColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showRowNumberMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.refreshToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.countToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.firstRecordToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.previousToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.lastRecordToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.filterToolStripBt = new System.Windows.Forms.ToolStripButton();
            this.gridContextMenu.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsMenuItem,
            this.toolStripSeparator4,
            this.filterDataMenuItem,
            this.recordCountMenuItem,
            this.toolStripSeparator5,
            this.sizeColumnToHeaderMenuItem,
            this.sizeColumnToStandardMenuItem,
            this.toolStripSeparator6,
            this.selectColumnsMenuItem,
            this.toolStripSeparator7,
            this.refreshMenuItem,
            this.showRowNumberMenuItem});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(203, 226);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Size = new System.Drawing.Size(202, 22);
            this.saveAsMenuItem.Text = "Save As...";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(199, 6);
            // 
            // filterDataMenuItem
            // 
            this.filterDataMenuItem.Enabled = false;
            this.filterDataMenuItem.Name = "filterDataMenuItem";
            this.filterDataMenuItem.Size = new System.Drawing.Size(202, 22);
            this.filterDataMenuItem.Text = "Filter Data...";
            // 
            // recordCountMenuItem
            // 
            this.recordCountMenuItem.Name = "recordCountMenuItem";
            this.recordCountMenuItem.Size = new System.Drawing.Size(202, 22);
            this.recordCountMenuItem.Text = "Record Count";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(199, 6);
            // 
            // sizeColumnToHeaderMenuItem
            // 
            this.sizeColumnToHeaderMenuItem.Name = "sizeColumnToHeaderMenuItem";
            this.sizeColumnToHeaderMenuItem.Size = new System.Drawing.Size(202, 22);
            this.sizeColumnToHeaderMenuItem.Text = "Size column to Header";
            // 
            // sizeColumnToStandardMenuItem
            // 
            this.sizeColumnToStandardMenuItem.Name = "sizeColumnToStandardMenuItem";
            this.sizeColumnToStandardMenuItem.Size = new System.Drawing.Size(202, 22);
            this.sizeColumnToStandardMenuItem.Text = "Size column to Standard";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(199, 6);
            // 
            // selectColumnsMenuItem
            // 
            this.selectColumnsMenuItem.Name = "selectColumnsMenuItem";
            this.selectColumnsMenuItem.Size = new System.Drawing.Size(202, 22);
            this.selectColumnsMenuItem.Text = "Select columns ...";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(199, 6);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Enabled = false;
            this.refreshMenuItem.Name = "refreshMenuItem";
            this.refreshMenuItem.Size = new System.Drawing.Size(202, 22);
            this.refreshMenuItem.Text = "Refresh";
            // 
            // showRowNumberMenuItem
            // 
            this.showRowNumberMenuItem.Enabled = false;
            this.showRowNumberMenuItem.Name = "showRowNumberMenuItem";
            this.showRowNumberMenuItem.Size = new System.Drawing.Size(202, 22);
            this.showRowNumberMenuItem.Text = "Show Row Number";
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripBt,
            this.toolStripSeparator1,
            this.countToolStripBt,
            this.saveToolStripBt,
            this.toolStripSeparator2,
            this.firstRecordToolStripBt,
            this.previousToolStripBt,
            this.nextToolStripBt,
            this.lastRecordToolStripBt,
            this.toolStripSeparator3,
            this.filterToolStripBt});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(384, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // refreshToolStripBt
            // 
            this.refreshToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshToolStripBt.Enabled = false;
            this.refreshToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripBt.Image")));
            this.refreshToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolStripBt.Name = "refreshToolStripBt";
            this.refreshToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.refreshToolStripBt.ToolTipText = "Refresh";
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
            this.countToolStripBt.ToolTipText = "Record Cound";
            // 
            // saveToolStripBt
            // 
            this.saveToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripBt.Image")));
            this.saveToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripBt.Name = "saveToolStripBt";
            this.saveToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripBt.ToolTipText = "Save Records";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // firstRecordToolStripBt
            // 
            this.firstRecordToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstRecordToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("firstRecordToolStripBt.Image")));
            this.firstRecordToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.firstRecordToolStripBt.Name = "firstRecordToolStripBt";
            this.firstRecordToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.firstRecordToolStripBt.ToolTipText = "First Record";
            // 
            // previousToolStripBt
            // 
            this.previousToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("previousToolStripBt.Image")));
            this.previousToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousToolStripBt.Name = "previousToolStripBt";
            this.previousToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.previousToolStripBt.ToolTipText = "Previous Record";
            // 
            // nextToolStripBt
            // 
            this.nextToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("nextToolStripBt.Image")));
            this.nextToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripBt.Name = "nextToolStripBt";
            this.nextToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.nextToolStripBt.ToolTipText = "Next Record";
            // 
            // lastRecordToolStripBt
            // 
            this.lastRecordToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastRecordToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("lastRecordToolStripBt.Image")));
            this.lastRecordToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lastRecordToolStripBt.Name = "lastRecordToolStripBt";
            this.lastRecordToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.lastRecordToolStripBt.ToolTipText = "Last Record";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // filterToolStripBt
            // 
            this.filterToolStripBt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterToolStripBt.Image = ((System.Drawing.Image)(resources.GetObject("filterToolStripBt.Image")));
            this.filterToolStripBt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterToolStripBt.Name = "filterToolStripBt";
            this.filterToolStripBt.Size = new System.Drawing.Size(23, 22);
            this.filterToolStripBt.ToolTipText = "Filter Data";
            // 
            // guNaDataGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 459);
            this.Controls.Add(this.toolStrip);
            this.Name = "guNaDataGrid";
            this.gridContextMenu.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		
		private System.Windows.Forms.ToolStripButton filterToolStripBt;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton lastRecordToolStripBt;
		private System.Windows.Forms.ToolStripButton firstRecordToolStripBt;
		private System.Windows.Forms.ToolStripButton nextToolStripBt;
		private System.Windows.Forms.ToolStripButton previousToolStripBt;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton saveToolStripBt;
		private System.Windows.Forms.ToolStripButton countToolStripBt;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton refreshToolStripBt;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ContextMenuStrip gridContextMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem sizeColumnToStandardMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sizeColumnToHeaderMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recordCountMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filterDataMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectColumnsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showRowNumberMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
	}
}
