/*
 * Builds five settings pages per dialog and hangs them in the tree: two under Editor, two under
 * Data Grid, and Debug at the root. Picking a page node swaps its control into the panel, while
 * picking a group node changes nothing. OK and Apply call Apply on all five pages and then commit
 * the shared properties once; Cancel calls Restore on each page and closes.
 */
using System;
using System.Windows.Forms;
using guNa.Front_Layer.Components;
using guNa.Front_Layer.Dialog.Configuration;

namespace guNa.Front_Layer.Configuration
{
	/// <summary>
	/// The options dialog: a tree of settings pages, made anew each time it opens so they show the
	/// current settings. OK and Apply write every page and save the file; Cancel restores them.
	/// </summary>
	public class guNaOptions : Form
	{
		/// <summary>
		/// Shared by the tree, the apply loop and the cancel loop; the index order decides where
		/// each page sits in the tree.
		/// </summary>
		private ConfigurationNode[] pages;

		public guNaOptions()
		{
			InitializeComponent();
			// Two pages share the label General and two share Behaviour; only their parent node
			// tells them apart.
			pages = new ConfigurationNode[] {
				new ConfigurationNode("General", new EditorGeneral("Editor General")),
				new ConfigurationNode("Behaviour", new EditorBehaviour("Editor Behaviour")),
				new ConfigurationNode("General", new DataGridGeneral("Data Grid General")),
				new ConfigurationNode("Behaviour", new DataGridBehaviour("Data Grid Behaviour")),
				new ConfigurationNode("Debug", new DebugSettings("Debug"))};
			optionsTV.Nodes.Add(new TreeNode("Editor", new TreeNode[] { pages[0], pages[1] }));
			optionsTV.Nodes.Add(new TreeNode("Data Grid", new TreeNode[] { pages[2], pages[3] }));
			optionsTV.Nodes.Add(pages[4]);
			optionsTV.ExpandAll();
			optionsTV.SelectedNode = pages[0];
		}

		private void OptionsTVAfterSelect(object sender, TreeViewEventArgs e)
		{
			ConfigurationNode node = e.Node as ConfigurationNode;
			// The Editor and Data Grid group nodes are plain TreeNodes, so the cast gives null and
			// the page already shown stays.
			if (node == null)
			{
				return;
			}
			// Clearing first keeps exactly one page control in the panel.
			pagePanel.Controls.Clear();
			pagePanel.Controls.Add(node.GetConfigurationControl());
			pageGB.Text = node.GetConfigurationName();
		}

		private void ApplyPages()
		{
			// Every page is applied, including pages never opened, before the single commit writes
			// them out.
			foreach (ConfigurationNode page in pages)
			{
				page.GetConfigurationControl().Apply();
			}
			guNa.Back_Layer.Properties.Properties.Instance.CommitChanges();
		}

		private void OkBtClick(object sender, EventArgs e)
		{
			ApplyPages();
			this.Close();
		}

		private void ApplyBtClick(object sender, EventArgs e)
		{
			ApplyPages();
		}

		private void CancelBtClick(object sender, EventArgs e)
		{
			foreach (ConfigurationNode page in pages)
			{
				page.GetConfigurationControl().Restore();
			}
			this.Close();
		}

		#region UI_Specs
		private System.Windows.Forms.TreeView optionsTV;
		private System.Windows.Forms.GroupBox pageGB;
		private System.Windows.Forms.Panel pagePanel;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button okBt;
		private System.Windows.Forms.Button applyBt;
		private System.Windows.Forms.Button cancelBt;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.optionsTV = new System.Windows.Forms.TreeView();
			this.pageGB = new System.Windows.Forms.GroupBox();
			this.pagePanel = new System.Windows.Forms.Panel();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.okBt = new System.Windows.Forms.Button();
			this.applyBt = new System.Windows.Forms.Button();
			this.cancelBt = new System.Windows.Forms.Button();
			this.pageGB.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// optionsTV
			// 
			this.optionsTV.Dock = System.Windows.Forms.DockStyle.Left;
			this.optionsTV.HideSelection = false;
			this.optionsTV.Location = new System.Drawing.Point(0, 0);
			this.optionsTV.Name = "optionsTV";
			this.optionsTV.Size = new System.Drawing.Size(150, 320);
			this.optionsTV.TabIndex = 0;
			this.optionsTV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OptionsTVAfterSelect);
			// 
			// pageGB
			// 
			this.pageGB.Controls.Add(this.pagePanel);
			this.pageGB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pageGB.Location = new System.Drawing.Point(150, 0);
			this.pageGB.Name = "pageGB";
			this.pageGB.Size = new System.Drawing.Size(420, 320);
			this.pageGB.TabIndex = 1;
			this.pageGB.TabStop = false;
			// 
			// pagePanel
			// 
			this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pagePanel.Location = new System.Drawing.Point(3, 16);
			this.pagePanel.Name = "pagePanel";
			this.pagePanel.Size = new System.Drawing.Size(414, 301);
			this.pagePanel.TabIndex = 0;
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.okBt);
			this.buttonPanel.Controls.Add(this.applyBt);
			this.buttonPanel.Controls.Add(this.cancelBt);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 320);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(570, 40);
			this.buttonPanel.TabIndex = 2;
			// 
			// okBt
			// 
			this.okBt.Location = new System.Drawing.Point(321, 8);
			this.okBt.Name = "okBt";
			this.okBt.Size = new System.Drawing.Size(75, 23);
			this.okBt.TabIndex = 0;
			this.okBt.Text = "&Ok";
			this.okBt.UseVisualStyleBackColor = true;
			this.okBt.Click += new System.EventHandler(this.OkBtClick);
			// 
			// applyBt
			// 
			this.applyBt.Location = new System.Drawing.Point(402, 8);
			this.applyBt.Name = "applyBt";
			this.applyBt.Size = new System.Drawing.Size(75, 23);
			this.applyBt.TabIndex = 1;
			this.applyBt.Text = "&Apply";
			this.applyBt.UseVisualStyleBackColor = true;
			this.applyBt.Click += new System.EventHandler(this.ApplyBtClick);
			// 
			// cancelBt
			// 
			this.cancelBt.Location = new System.Drawing.Point(483, 8);
			this.cancelBt.Name = "cancelBt";
			this.cancelBt.Size = new System.Drawing.Size(75, 23);
			this.cancelBt.TabIndex = 2;
			this.cancelBt.Text = "&Cancel";
			this.cancelBt.UseVisualStyleBackColor = true;
			this.cancelBt.Click += new System.EventHandler(this.CancelBtClick);
			// 
			// guNaOptions
			// 
			this.AcceptButton = this.okBt;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelBt;
			this.ClientSize = new System.Drawing.Size(570, 360);
			this.Controls.Add(this.pageGB);
			this.Controls.Add(this.optionsTV);
			this.Controls.Add(this.buttonPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "guNaOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.pageGB.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
