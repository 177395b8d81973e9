/*
 * Dockable panel with a URL box and a Go button that loads the typed address into an embedded web
 * browser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

// The Front Layer
namespace guNa.Front_Layer.Components
{
	public class guNaBrowser : DockContent
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.WebBrowser webBrowser;
		private System.Windows.Forms.ToolStrip browserBar;
		private System.Windows.Forms.ToolStripButton goButton;
		private System.Windows.Forms.ToolStripTextBox urlTB;
		private System.Windows.Forms.ToolStripSeparator separator;
		private System.Windows.Forms.ToolStripLabel urlLB;

		public guNaBrowser()
		{
			InitializeComponent();
			// Clearing TopLevel lets the form be hosted inside a docking container rather than
			// shown as its own window.
			this.TopLevel			= false;
			this.Text				= "Web Browser";
			// The icon path is relative, so it resolves against the process's current directory.
			this.Icon = new System.Drawing.Icon("icon/Tab.ico");
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources
			    = new System.ComponentModel.ComponentResourceManager(
			    typeof(guNaBrowser)
			    );
			
			browserBar = new System.Windows.Forms.ToolStrip();
			urlLB = new System.Windows.Forms.ToolStripLabel();
			separator = new System.Windows.Forms.ToolStripSeparator();
			urlTB = new System.Windows.Forms.ToolStripTextBox();
			goButton = new System.Windows.Forms.ToolStripButton();
			webBrowser = new System.Windows.Forms.WebBrowser();
			browserBar.SuspendLayout();
			this.SuspendLayout();

			browserBar.Items.
			    AddRange(
				new System.Windows.Forms.ToolStripItem[] {
				urlLB,
				separator,
				urlTB,
				goButton}
				);
			
			
			
			browserBar.Location = new System.Drawing.Point(0, 0);
			
			browserBar.Name = "browserBar";
			browserBar.Size = new System.Drawing.Size(324, 25);
			browserBar.TabIndex = 0;
			browserBar.Text = "guNa Browser";
			
			urlLB.Name = "urlLB";
			urlLB.Size = new System.Drawing.Size(30, 22);
			urlLB.Text = "URL:";
			
			separator.Name = "separator";
			separator.Size = new System.Drawing.Size(6, 25);
			
			urlTB.Name = "urlTB";
			urlTB.Size = new System.Drawing.Size(200, 25);
			
			goButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			goButton.Image = ((System.Drawing.Image)(resources.GetObject("goButton.Image")));
			goButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			goButton.Name = "goButton";
			goButton.Size = new System.Drawing.Size(23, 22);
			goButton.Text = "Go";
			goButton.Click += new System.EventHandler(this.GoButtonClick);
			
			webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			webBrowser.Location = new System.Drawing.Point(0, 25);
			webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			webBrowser.Name = "webBrowser";
			webBrowser.Size = new System.Drawing.Size(324, 280);
			webBrowser.TabIndex = 1;
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 305);
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.browserBar);
			this.Name = "guNaBrowser";
			browserBar.ResumeLayout(false);
			browserBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void GoButtonClick(object sender, System.EventArgs e)
		{
		// Navigates to the text exactly as typed, with no trimming or scheme added.
		webBrowser.Navigate(urlTB.Text);
		}
    }
}
