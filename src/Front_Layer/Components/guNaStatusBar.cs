/*
 * Builds one shared status strip docked at the bottom of the window, holding four labels in this
 * order: database, auto-commit (hidden), message, caret position. Callers reach it through the
 * static Instance and change label text through the Update methods. Only the message setter
 * switches to the bar's own thread with Invoke, so the other setters must be called on that
 * thread. InitializeStatusBar resets the caret, message and database text. It does not touch the
 * auto-commit label.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace guNa.Front_Layer.Components
{
	/// <summary>
	/// Summary description for guNaStatusBar.
	/// </summary>
	public sealed class guNaStatusBar : StatusStrip
	{ 
		private ToolStripStatusLabel caretPosStatusLabel;
		private ToolStripStatusLabel messageStatusLabel;
		private ToolStripStatusLabel autoComStatusLabel;
		private ToolStripStatusLabel databaseStatusLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created when the type is first used. The constructor is public, so other code can still
		/// build separate bars, but Instance never returns those.
		/// </summary>
		static guNaStatusBar instance = new guNaStatusBar ();

		public static guNaStatusBar Instance
		{
			get {	return instance;	}
		}
 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		public guNaStatusBar()
		{
			this.databaseStatusLabel = new ToolStripStatusLabel();
			this.autoComStatusLabel = new ToolStripStatusLabel();
			this.caretPosStatusLabel = new ToolStripStatusLabel();
			this.messageStatusLabel = new ToolStripStatusLabel();
			// Layout stays suspended until every item and property is set, then runs once through
			// ResumeLayout(false) and PerformLayout.
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.Items.AddRange(new ToolStripItem[] { this.databaseStatusLabel,this.autoComStatusLabel, this.messageStatusLabel, this.caretPosStatusLabel});
			this.Location = new System.Drawing.Point(0, 442);
			this.Name = "statusStrip";
			this.Size = new System.Drawing.Size(638, 22);
			this.TabIndex = 1;
			this.Text = "statusStrip";
			this.Enabled = true;
			// 
			// databaseStatusLabel
			// 
			this.databaseStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.databaseStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.databaseStatusLabel.Name = "databaseStatusLabel";
			this.databaseStatusLabel.Size = new System.Drawing.Size(57, 17);
			this.databaseStatusLabel.Text = "Database";
			this.databaseStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// autoComStatusLabel
			// 
			this.autoComStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.autoComStatusLabel.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			this.autoComStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.autoComStatusLabel.Name = "autoComStatusLabel";
			this.autoComStatusLabel.Size = new System.Drawing.Size(105, 17);
			this.autoComStatusLabel.Text = "Auto Commit is OFF";
			this.autoComStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Hidden at start, so the text set by UpdateStatusBarCommit is not seen unless Visible
			// is switched on somewhere.
			this.autoComStatusLabel.Visible = false;
			// 
			// caretPosStatusLabel
			// 
			this.caretPosStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.caretPosStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.caretPosStatusLabel.Name = "caretPosStatusLabel";
			this.caretPosStatusLabel.Size = new System.Drawing.Size(74, 17);
			this.caretPosStatusLabel.Text = "Line: 0 Col: 0";
			this.caretPosStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// messageStatusLabel
			// 
			this.messageStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
			this.messageStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.messageStatusLabel.Name = "messageStatusLabel";
			this.messageStatusLabel.Size = new System.Drawing.Size(356, 17);
			// Spring gives this label all the width left over by the three fixed-size labels, so
			// 356 is only its starting size.
			this.messageStatusLabel.Spring = true;
			this.messageStatusLabel.Text = "Message:";
			this.messageStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ResumeLayout(false);
			this.PerformLayout();
			// Docking at the bottom makes the parent position the strip, so the Location given
			// above no longer decides where it sits.
			this.Dock = DockStyle.Bottom;
		}
		#endregion

		#region public functions

		public void UpdateStatusBarDB (string Info)
		{
			databaseStatusLabel.Text = Info;
		}
		public void UpdateStatusBarCaret (string line, string col, string pos)
		{
			// Example: line "3", col "7", pos "42" gives "ln 3 col 7 ch 42". This format replaces
			// the constructor's "Line: 0 Col: 0" once InitializeStatusBar runs.
			caretPosStatusLabel.Text = "ln " + line + " col " + col + " ch " + pos;
		}
		public void UpdateStatusBarMessage (string Info)
		{
			// The grids' background workers report here too; the label changes on the bar's thread.
			if (InvokeRequired)
			{
				// Invoke blocks the calling thread until the bar's thread has run the call. The
				// repeated call then finds InvokeRequired false and sets the text directly.
				Invoke (new MethodInvoker (delegate { UpdateStatusBarMessage (Info); }));
				return;
			}
			messageStatusLabel.Text = Info;
		}
		public void UpdateStatusBarCommit (bool status)
		{
			// true gives "Auto Commit is On" and false gives "Auto Commit is Off". Both differ in
			// case from the constructor's "OFF".
			if (status == true)                         
				autoComStatusLabel.Text = "Auto Commit is On";
			else
				autoComStatusLabel.Text = "Auto Commit is Off";
		}
		public void InitializeStatusBar ()
		{
			// Shows "ln 0 col 0 ch 0".
			UpdateStatusBarCaret ("0","0","0");
			UpdateStatusBarMessage ("Message:");
			UpdateStatusBarDB ("Database:");
		}
		#endregion
	} 
}
