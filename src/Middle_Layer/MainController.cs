/*
 * Hosts every open database window as a tabbed document in a dock panel and sends the File, Edit,
 * Query and Tools menus to whichever window is in front. Settings load first, then the controls
 * are built and the shared status bar is added. The Load event asks for the first connection, and
 * each connection the user confirms becomes a new DatabaseController shown in the panel. Apart
 * from Exit, New Connection and Options, the menu handlers look up ActiveDatabase on every click
 * and do nothing when no window is open. A confirmation prompt, switched on by a setting, can stop
 * the window from closing.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using guNa.Back_Layer.Connection;
using guNa.Front_Layer.Components;
using guNa.Front_Layer.Configuration;

namespace guNa.Middle_Layer
{
	/// <summary>
	/// The main window: one DatabaseController document per connection in its dock panel, the
	/// menus that act on the active one, and the shared status bar.
	/// </summary>
	public class MainController : Form
	{
		private DockPanel dockPanel;
		private MenuStrip menuStrip;
		private ToolStripMenuItem fileMenu;
		private ToolStripMenuItem newConnectionMenuItem;
		private ToolStripMenuItem openFileMenuItem;
		private ToolStripMenuItem saveMenuItem;
		private ToolStripSeparator fileSeparator;
		private ToolStripMenuItem exitMenuItem;
		private ToolStripMenuItem editMenu;
		private ToolStripMenuItem undoMenuItem;
		private ToolStripMenuItem redoMenuItem;
		private ToolStripSeparator editSeparator1;
		private ToolStripMenuItem cutMenuItem;
		private ToolStripMenuItem copyMenuItem;
		private ToolStripMenuItem pasteMenuItem;
		private ToolStripMenuItem selectAllMenuItem;
		private ToolStripSeparator editSeparator2;
		private ToolStripMenuItem findMenuItem;
		private ToolStripMenuItem replaceMenuItem;
		private ToolStripMenuItem queryMenu;
		private ToolStripMenuItem executeMenuItem;
		private ToolStripMenuItem explainPlanMenuItem;
		private ToolStripSeparator querySeparator;
		private ToolStripMenuItem newEditorMenuItem;
		private ToolStripMenuItem showEditorMenuItem;
		private ToolStripMenuItem toolsMenu;
		private ToolStripMenuItem webBrowserMenuItem;
		private ToolStripMenuItem optionsMenuItem;

		public MainController()
		{
			// The settings are read once, before any editor or grid asks for them.
			guNa.Back_Layer.Properties.Properties.Instance.LoadDetails();
			InitializeComponent();
			// The status bar comes from a shared Instance rather than being built in
			// InitializeComponent, so it is added here in code.
			this.Controls.Add(guNaStatusBar.Instance);
			// The first connection waits for Load, so the form and its dock panel already exist
			// when a document is shown in them.
			this.Load += new EventHandler(MainControllerLoad);
			this.FormClosing += new FormClosingEventHandler(MainControllerClosing);
		}

		/// <summary>
		/// menuStrip is added to Controls after dockPanel, so WinForms docks it first, at the top
		/// (MenuStrip's default dock), and the Fill panel takes the space that remains.
		/// </summary>
		private void InitializeComponent()
		{
			this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.newConnectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.replaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.queryMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.executeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.explainPlanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.querySeparator = new System.Windows.Forms.ToolStripSeparator();
			this.newEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.webBrowserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// dockPanel
			//
			this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
			this.dockPanel.Location = new System.Drawing.Point(0, 24);
			this.dockPanel.Name = "dockPanel";
			this.dockPanel.Size = new System.Drawing.Size(800, 554);
			this.dockPanel.TabIndex = 0;
			this.dockPanel.Theme = new WeifenLuo.WinFormsUI.Docking.VS2005Theme();
			//
			// menuStrip
			//
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.fileMenu,
									this.editMenu,
									this.queryMenu,
									this.toolsMenu});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(800, 24);
			this.menuStrip.TabIndex = 1;
			//
			// fileMenu
			//
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.newConnectionMenuItem,
									this.openFileMenuItem,
									this.saveMenuItem,
									this.fileSeparator,
									this.exitMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Text = "&File";
			//
			// newConnectionMenuItem
			//
			this.newConnectionMenuItem.Name = "newConnectionMenuItem";
			this.newConnectionMenuItem.Text = "&New Connection...";
			this.newConnectionMenuItem.Click += new System.EventHandler(this.NewConnectionMenuItemClick);
			//
			// openFileMenuItem
			//
			this.openFileMenuItem.Name = "openFileMenuItem";
			this.openFileMenuItem.Text = "&Open File...";
			this.openFileMenuItem.Click += new System.EventHandler(this.OpenFileMenuItemClick);
			//
			// saveMenuItem
			//
			this.saveMenuItem.Name = "saveMenuItem";
			this.saveMenuItem.Text = "&Save";
			this.saveMenuItem.Click += new System.EventHandler(this.SaveMenuItemClick);
			//
			// fileSeparator
			//
			this.fileSeparator.Name = "fileSeparator";
			//
			// exitMenuItem
			//
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.Text = "E&xit";
			this.exitMenuItem.Click += new System.EventHandler(this.ExitMenuItemClick);
			//
			// editMenu
			//
			this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.undoMenuItem,
									this.redoMenuItem,
									this.editSeparator1,
									this.cutMenuItem,
									this.copyMenuItem,
									this.pasteMenuItem,
									this.selectAllMenuItem,
									this.editSeparator2,
									this.findMenuItem,
									this.replaceMenuItem});
			this.editMenu.Name = "editMenu";
			this.editMenu.Text = "&Edit";
			//
			// undoMenuItem
			//
			this.undoMenuItem.Name = "undoMenuItem";
			this.undoMenuItem.Text = "&Undo";
			this.undoMenuItem.Click += new System.EventHandler(this.UndoMenuItemClick);
			//
			// redoMenuItem
			//
			this.redoMenuItem.Name = "redoMenuItem";
			this.redoMenuItem.Text = "&Redo";
			this.redoMenuItem.Click += new System.EventHandler(this.RedoMenuItemClick);
			//
			// editSeparator1
			//
			this.editSeparator1.Name = "editSeparator1";
			//
			// cutMenuItem
			//
			this.cutMenuItem.Name = "cutMenuItem";
			this.cutMenuItem.Text = "Cu&t";
			this.cutMenuItem.Click += new System.EventHandler(this.CutMenuItemClick);
			//
			// copyMenuItem
			//
			this.copyMenuItem.Name = "copyMenuItem";
			this.copyMenuItem.Text = "&Copy";
			this.copyMenuItem.Click += new System.EventHandler(this.CopyMenuItemClick);
			//
			// pasteMenuItem
			//
			this.pasteMenuItem.Name = "pasteMenuItem";
			this.pasteMenuItem.Text = "&Paste";
			this.pasteMenuItem.Click += new System.EventHandler(this.PasteMenuItemClick);
			//
			// selectAllMenuItem
			//
			this.selectAllMenuItem.Name = "selectAllMenuItem";
			this.selectAllMenuItem.Text = "Select &All";
			this.selectAllMenuItem.Click += new System.EventHandler(this.SelectAllMenuItemClick);
			//
			// editSeparator2
			//
			this.editSeparator2.Name = "editSeparator2";
			//
			// findMenuItem
			//
			this.findMenuItem.Name = "findMenuItem";
			this.findMenuItem.Text = "&Find...";
			this.findMenuItem.Click += new System.EventHandler(this.FindMenuItemClick);
			//
			// replaceMenuItem
			//
			this.replaceMenuItem.Name = "replaceMenuItem";
			this.replaceMenuItem.Text = "R&eplace...";
			this.replaceMenuItem.Click += new System.EventHandler(this.ReplaceMenuItemClick);
			//
			// queryMenu
			//
			this.queryMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.executeMenuItem,
									this.explainPlanMenuItem,
									this.querySeparator,
									this.newEditorMenuItem,
									this.showEditorMenuItem});
			this.queryMenu.Name = "queryMenu";
			this.queryMenu.Text = "&Query";
			//
			// executeMenuItem
			//
			this.executeMenuItem.Name = "executeMenuItem";
			this.executeMenuItem.Text = "&Execute";
			this.executeMenuItem.Click += new System.EventHandler(this.ExecuteMenuItemClick);
			//
			// explainPlanMenuItem
			//
			this.explainPlanMenuItem.Name = "explainPlanMenuItem";
			this.explainPlanMenuItem.Text = "E&xplain Plan";
			this.explainPlanMenuItem.Click += new System.EventHandler(this.ExplainPlanMenuItemClick);
			//
			// querySeparator
			//
			this.querySeparator.Name = "querySeparator";
			//
			// newEditorMenuItem
			//
			this.newEditorMenuItem.Name = "newEditorMenuItem";
			this.newEditorMenuItem.Text = "&New Editor";
			this.newEditorMenuItem.Click += new System.EventHandler(this.NewEditorMenuItemClick);
			//
			// showEditorMenuItem
			//
			this.showEditorMenuItem.Name = "showEditorMenuItem";
			this.showEditorMenuItem.Text = "&Show Editor";
			this.showEditorMenuItem.Click += new System.EventHandler(this.ShowEditorMenuItemClick);
			//
			// toolsMenu
			//
			this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.webBrowserMenuItem,
									this.optionsMenuItem});
			this.toolsMenu.Name = "toolsMenu";
			this.toolsMenu.Text = "&Tools";
			//
			// webBrowserMenuItem
			//
			this.webBrowserMenuItem.Name = "webBrowserMenuItem";
			this.webBrowserMenuItem.Text = "&Web Browser";
			this.webBrowserMenuItem.Click += new System.EventHandler(this.WebBrowserMenuItemClick);
			//
			// optionsMenuItem
			//
			this.optionsMenuItem.Name = "optionsMenuItem";
			this.optionsMenuItem.Text = "&Options...";
			this.optionsMenuItem.Click += new System.EventHandler(this.OptionsMenuItemClick);
			//
			// MainController
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainController";
			this.Text = "guNa";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void MainControllerLoad(object sender, EventArgs e)
		{
			OpenConnection(true);
		}

		/// <summary>
		/// Asks for a connection (the first one may connect on its own) and shows a database window
		/// for it.
		/// </summary>
		public void OpenConnection(bool isFirst)
		{
			// When Run returns false, no window is created and the main form stays as it was,
			// possibly with no document open.
			Connection connection = new Connection(isFirst);
			if (connection.Run())
			{
				DatabaseController databaseController = new DatabaseController(this);
				// The connection details are handed over before Show, so they are in place when
				// the window first appears.
				databaseController.connectionStructure = connection.connectionStructure;
				databaseController.Show(this.dockPanel);
			}
		}

		/// <summary>
		/// The database window whose tab is in front, which the menus act on; null when none is open.
		/// </summary>
		public DatabaseController ActiveDatabase
		{
			// The "as" cast also gives null when the front content is some other kind of dock
			// content.
			get { return this.dockPanel.ActiveDocumentPane == null ? null : this.dockPanel.ActiveDocumentPane.ActiveContent as DatabaseController; }
		}

		private void MainControllerClosing(object sender, FormClosingEventArgs e)
		{
			// The setting must be exactly the string "True" for the prompt to appear; any other
			// value, including "true", skips it.
			if (guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.GeneralConfirmClose) == "True")
			{
				if (MessageBox.Show("Do you want to exit guNa?", "guNa", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					// Setting Cancel keeps the application open. Exit calls Close, so it also
					// passes through this check.
					e.Cancel = true;
				}
			}
		}

		private void NewConnectionMenuItemClick(object sender, EventArgs e)
		{
			// Only the Load handler passes true, so the automatic connection is attempted only at
			// startup.
			OpenConnection(false);
		}

		private void OpenFileMenuItemClick(object sender, EventArgs e)
		{
			// Like the handlers below, this does nothing when no database window is in front.
			if (ActiveDatabase != null) ActiveDatabase.OpenFile();
		}

		private void SaveMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.Save();
		}

		private void ExitMenuItemClick(object sender, EventArgs e)
		{
			// Close raises FormClosing, so the optional exit confirmation still applies.
			this.Close();
		}

		private void UndoMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.Undo();
		}

		private void RedoMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.Redo();
		}

		private void CutMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.Cut();
		}

		private void CopyMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.Copy();
		}

		private void PasteMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.Paste();
		}

		private void SelectAllMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.SelectAll();
		}

		private void FindMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.Find();
		}

		private void ReplaceMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.Replace();
		}

		private void ExecuteMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.RunQuery();
		}

		private void ExplainPlanMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.RunExplainQuery();
		}

		private void NewEditorMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.LoadQueryTool();
		}

		private void ShowEditorMenuItemClick(object sender, EventArgs e)
		{
			if (ActiveDatabase != null) ActiveDatabase.ViewQueryEditor();
		}

		private void WebBrowserMenuItemClick(object sender, EventArgs e)
		{
			// The browser is opened through the active database window, so with none open this
			// item does nothing.
			if (ActiveDatabase != null) ActiveDatabase.WebBrowser();
		}

		private void OptionsMenuItemClick(object sender, EventArgs e)
		{
			// Options opens modally with the main window as owner and works without any database
			// window open.
			new guNaOptions().ShowDialog(this);
		}
	}
}
