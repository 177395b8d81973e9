/*
 * Provides a dockable SQL query window built on an ICSharpCode TextEditorControl. The constructor
 * loads syntax modes from an xml folder beside the executable, selects the SQL highlighter and
 * applies the display settings held in the Properties singleton. A context menu with shortcut keys
 * drives every action. Execute and Explain pass the text chosen by ParseQuery to dbcontroller,
 * while the clipboard, undo, search, open, save and close actions work on the editor itself.
 * isUntitled records whether the text is tied to a file yet, and Save, OpenFile and CloseEditor
 * all read or change it. Caret moves are forwarded to the status bar singleton.
 */
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data;
using guNa.Back_Layer;
using guNa.Front_Layer.Dialog;
using System.Drawing;
using System.IO;
using ICSharpCode.TextEditor.Document;

namespace guNa.Front_Layer.Components
{
	/// <summary>
	/// Description of guNaEditor.
	/// </summary>
	public class guNaEditor : DockContent
	{
		
		/// <summary>
		/// Stays true until OpenFile or a first Save succeeds. Save uses it to choose between
		/// asking for a path and overwriting editor.FileName, and CloseEditor uses it to decide
		/// whether to offer saving.
		/// </summary>
		private bool isUntitled;
		/// <summary>
		/// Not assigned in this class; the owner must set it before Execute Query or Explain Plan
		/// run, because both handlers call it directly.
		/// </summary>
		public guNa.Middle_Layer.DatabaseController dbcontroller;
		#region InitializeComponent
		private IContainer components;
		private ToolStripMenuItem executeQueryMenuItem;
		private ToolStripMenuItem explainPlanMenuItem;
		private ToolStripMenuItem cutMenuItem;
		private ToolStripMenuItem copyMenuItem;
		private ToolStripMenuItem pasteMenuItem;
		private ToolStripMenuItem findMenuItem;
		private ToolStripMenuItem findNReplaceMenuItem;
		private ToolStripMenuItem openEditorMenuItem;
		private ToolStripMenuItem saveMenuItem;
		private ToolStripMenuItem closeEditorMenuItem;
		private ToolStripMenuItem undoMenuItem;
		private ToolStripMenuItem redoMenuItem;
		private ToolStripSeparator toolStripMenuItem5;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripSeparator toolStripMenuItem3;
		/// <summary>
		/// Find and Replace hand this same instance to the search dialog, so the dialog's edits
		/// land here.
		/// </summary>
		public ICSharpCode.TextEditor.TextEditorControl editor;
		private ContextMenuStrip editorContextMenu;
		#endregion
		
		/// <summary>
		/// InitializeComponent must run first, since every later step uses the editor it creates.
		/// The icon path is relative, so it resolves against the working directory, and it sits
		/// outside the try, so a load error reaches the caller.
		/// </summary>
		public guNaEditor()
		{
			InitializeComponent();
			isUntitled = true;
			String path = Path.GetDirectoryName(Application.ExecutablePath);
			path += "/xml";
			this.Icon = new System.Drawing.Icon("icon/file.ico");
			// A failure anywhere in this block shows its message and skips the steps after it, so
			// the caret handler can stay unhooked.
			try
			{
				// Registers the folder's mode files with the shared highlighting manager; the SQL
				// lookup on the next line relies on a mode of that name being found there.
				HighlightingManager.Manager.AddSyntaxModeFileProvider(new ICSharpCode.TextEditor.Document.FileSyntaxModeProvider(path));
				editor.Document.HighlightingStrategy = HighlightingManager.Manager.FindHighlighter("SQL");
				UpdateProperty();
				//It does not have a parent and cannot be docked.
				TopLevel = false;
				
				//Link caret changed event with method to update line, column values
				editor.ActiveTextAreaControl.TextArea.Caret.PositionChanged += new EventHandler(CaretChanged);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		
		#region Update Properties
		/// <summary>
		/// Only the exact text "True" turns a flag on; any other value, null included, turns it off
		/// and overrides the designer defaults.
		/// </summary>
		private void UpdateProperty()
		{
			if (Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorBehaviourMoveBehindEOL) == "True")
				editor.AllowCaretBeyondEOL = true;
			else
				editor.AllowCaretBeyondEOL = false;
			if (Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowEOL) == "True")
				editor.ShowEOLMarkers = true;
			else
				editor.ShowEOLMarkers = false;
			if (Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowTabs) == "True")
				editor.ShowTabs = true;
			else
				editor.ShowTabs = false;
			if (Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowSpaces) == "True")
				editor.ShowSpaces = true;
			else
				editor.ShowSpaces = false;
			if (Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowLineNumber) == "True")
				editor.ShowLineNumbers = true;
			else
				editor.ShowLineNumbers = false;
			if (Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorBehaviourConvertTabToSpaces) == "True")
				editor.ConvertTabsToSpaces = true;
			else
				editor.ConvertTabsToSpaces = false;
			if (Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorBehaviourAutoInsertBraces) == "True")
				editor.Document.TextEditorProperties.AutoInsertCurlyBracket = true;
			else
				editor.Document.TextEditorProperties.AutoInsertCurlyBracket = false;
			
			// These two are forced off whatever the settings say.
			editor.ShowVRuler = false;
			editor.ActiveTextAreaControl.HScrollBar.Enabled = false;
			
			
			String fontname = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorDisplayFont);
			String fontsize = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorDisplayFontSize);
			String bold = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorDisplayBold);
			String italic = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorDisplayItalic);
			String underline = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorDisplayUnderlined);
			String backColour = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorDisplayBackGroundColour);
			String foreColour = Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.EditorDisplayForeGroundColour);
			// The font is replaced only when the name, the size and both colours are present; a
			// missing bold, italic or underline value just counts as off.
			if (fontname != null && fontsize != null && backColour != null && foreColour != null)
			{
				FontFamily ff = new FontFamily(fontname);
				FontStyle fs = FontStyle.Regular;
				// Bold assigns while italic and underline OR in, so with all three set to "True"
				// fs becomes Bold|Italic|Underline.
				if (bold == "True") fs = FontStyle.Bold;
				if (italic == "True") fs|=FontStyle.Italic;
				if (underline == "True") fs|=FontStyle.Underline;
				// A style the family cannot render falls back to Regular, which every listed font has.
				if (!ff.IsStyleAvailable(fs)) fs = FontStyle.Regular;
				
				// Falls back to 10 when the text does not parse and is clamped to at least 6, so
				// "4" gives 6 and "12" stays 12.
				float emsize = 10;
				try {
					emsize = Math.Max(6,float.Parse(fontsize));
				} catch(Exception) {}
				editor.Font = new Font(ff, emsize, fs);
			}
			if (backColour != null)
			{
				try {
					// Colours are stored by name, for example "White", and resolved with
					// Color.FromName.
					editor.BackColor = Color.FromName(backColour);
				} catch(Exception) {}
			}
			if (foreColour != null)
			{
				try {
					editor.ForeColor = Color.FromName(foreColour);
				} catch(Exception) {}
			}
		}
		#endregion
		
		#region Parse Query
		/// <summary>
		/// Returns the selection if there is one. Otherwise it returns the run of non-empty lines
		/// around the caret joined with spaces, or null when the caret line is empty.
		/// </summary>
		public string ParseQuery()
		{
			// guess what the user wants to Execute or Analyse
                if(editor.ActiveTextAreaControl.SelectionManager.SelectedText.Length > 0 ) {
					return editor.ActiveTextAreaControl.SelectionManager.SelectedText;                
                }
                else {
                    // check if the current line is empty or broken
                    String query = null;
                    int caretLine = editor.ActiveTextAreaControl.TextArea.Caret.Line;
                    int totalLines = editor.Document.TotalNumberOfLines;
                    if(!TextUtilities.IsEmptyLine(editor.Document, caretLine)) {
                        // Walks forward to the first empty line or past the last line; end is that
                        // index and is not included.
                        while(caretLine < totalLines && !TextUtilities.IsEmptyLine(editor.Document, caretLine))
                        	caretLine++;
                        int end = caretLine;
                        caretLine--;
                        while(!TextUtilities.IsEmptyLine(editor.Document, caretLine) && caretLine > 0)
                            caretLine--;
                        if(caretLine == end)
                            query = TextUtilities.GetLineAsString(editor.Document, caretLine);
                        else {
                            while(caretLine < end) {
                                query += " " + TextUtilities.GetLineAsString(editor.Document, caretLine);
                                query = query.Replace(System.Environment.NewLine, " ");
                                caretLine++;
                            }
                        }
                    }
                    return query;
            }
		}
		#endregion
		
		#region Execute and Explain Query
		/// <summary>
		/// Hands the chosen text to the controller to run.
		/// </summary>
		void ExecuteQueryToolStripMenuItemClick(object sender, EventArgs e)
		{
		    dbcontroller.ProcessQuery(ParseQuery());
		}
		
		/// <summary>
		/// Hands the same chosen text to the controller for its plan.
		/// </summary>
		void ExplainPlanToolStripMenuItemClick(object sender, EventArgs e)
		{
			dbcontroller.ExplainQuery(ParseQuery());
		}
		#endregion
		
		#region OnCLick Events of ContextMenu
		void CopyToolStripMenuItemClick(object sender, EventArgs e)
		{
			editor.ActiveTextAreaControl.TextArea.ClipboardHandler.Copy(sender,e);
		}
		/// <summary>
		/// Copy, Cut and Paste reuse the menu handlers with null sender and arguments, so callers
		/// outside this class and the menu share one path.
		/// </summary>
		public void Copy()
		{
			CopyToolStripMenuItemClick(null,null);
		}
		void CutToolStripMenuItemClick(object sender, EventArgs e)
		{
			editor.ActiveTextAreaControl.TextArea.ClipboardHandler.Cut(sender,e);
		}
		public void Cut()
		{
			CutToolStripMenuItemClick(null,null);
		}
		void PasteToolStripMenuItemClick(object sender, EventArgs e)
		{
			editor.ActiveTextAreaControl.TextArea.ClipboardHandler.Paste(sender,e);
		}
		public void Paste()
		{
			PasteToolStripMenuItemClick(null,null);
		}
		public void SelectAll()
		{
			editor.ActiveTextAreaControl.TextArea.ClipboardHandler.SelectAll(null,null);
		}
		void UndoToolStripMenuItemClick(object sender, EventArgs e)
		{
			Undo();
		}
		/// <summary>
		/// Undo and Redo act on the document's undo stack rather than on the text area.
		/// </summary>
		public void Undo()
		{
			editor.Document.UndoStack.Undo();
		}
		void RedoToolStripMenuItemClick(object sender, EventArgs e)
		{
			Redo();
		}
		public void Redo()
		{
			editor.Document.UndoStack.Redo();
		}
		void FindToolStripMenuItemClick(object sender, EventArgs e)
		{
			Find();
		}
		/// <summary>
		/// Opened with ShowDialog, so it blocks until closed. Replace below uses Show, which leaves
		/// the editor usable while the dialog is open.
		/// </summary>
		public void Find()
		{
			guNa.Front_Layer.Dialog.SearchWindow find = new guNa.Front_Layer.Dialog.SearchWindow();
			find.isReplaceActive = false;
			find.editor = editor;
			find.ShowDialog();
		}
		void FindNReplaceToolStripMenuItemClick(object sender, EventArgs e)
		{
			Replace();
		}
		public void Replace()
		{
			guNa.Front_Layer.Dialog.SearchWindow find = new guNa.Front_Layer.Dialog.SearchWindow();
			find.isReplaceActive = true;
			find.editor = editor;
			find.Show();
		}
		void OpenEditorToolStripMenuItemClick(object sender, EventArgs e)
		{
			OpenFile();
		}
		void SaveToolStripMenuItemClick(object sender, EventArgs e)
		{
			Save();
		}
		void CloseEditorToolStripMenuItemClick(object sender, EventArgs e)
		{
			CloseEditor();
		}
		#endregion
		
		/// <summary>
		/// GetVisualColumn counts a tab at its displayed width, so after one leading tab Column is
		/// 1 while the visual column equals the tab width.
		/// </summary>
		void CaretChanged(object sender, EventArgs e)
		{
			int Line = editor.ActiveTextAreaControl.Caret.Line;
			int Column = editor.ActiveTextAreaControl.Caret.Column;
			int visColumn = editor.ActiveTextAreaControl.TextArea.TextView.GetVisualColumn(Line, Column);
			guNaStatusBar.Instance.UpdateStatusBarCaret(Line.ToString(),Column.ToString(),visColumn.ToString());
		}
		
		#region Open and Save File
		/// <summary>
		/// An untitled document asks for a .sql path, and cancelling that dialog changes nothing.
		/// Errors in that branch are shown in a message box, and the dialog is disposed either way.
		/// </summary>
		public void Save()
		{
			//if file wasn't saved before
			if (isUntitled)
			{
				SaveFileDialog fd = new SaveFileDialog();
				fd.Filter = "SQL files (*.sql)|*.sql";
				fd.RestoreDirectory = true;
				try
				{
					if (fd.ShowDialog() == DialogResult.OK)
					{
						string fileName = fd.FileName;
						// isUntitled is cleared only after SaveFile returns. If writing throws, the
						// next Save asks for a name again.
						editor.SaveFile(fileName);
						editor.FileName = fileName;
						isUntitled = false;
						this.Text = fileName;
						this.TabText = fileName;
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				fd.Dispose();
			}
			else
			{
				// This branch has no try, so a write error reaches the caller.
				editor.SaveFile(editor.FileName);
			}
		}
		
		/// <summary>
		/// Replaces the editor's text with the chosen file and marks it as named; cancelling leaves
		/// the text and title unchanged.
		/// </summary>
		public void OpenFile()
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "SQL files (*.sql)|*.sql";
			fd.RestoreDirectory = true;
			try
			{
				if (fd.ShowDialog() == DialogResult.OK)
				{
					string fileName = fd.FileName;
					editor.LoadFile(fileName);
					editor.FileName = fileName;
					isUntitled = false;
					this.Text = fileName;
					this.TabText = fileName;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			fd.Dispose();
		}
		#endregion
		
		#region Close Editor
		public void CloseEditor()
		{
			// Asks only when the text is untitled or not empty, so a named file with no text
			// closes without asking. OK saves, which may still ask for a path.
			if (isUntitled || editor.ActiveTextAreaControl.TextArea.Text.Length > 0)
				if (MessageBox.Show("Save before Exit?","Editor Exit",MessageBoxButtons.OKCancel) == DialogResult.OK)
					Save();
			// Runs whatever the answer, so Cancel skips saving but still closes the window.
			this.Close();
		}
		#endregion
		
		public void DisableMenuControls()
		{
			// Disables the whole context menu rather than single items.
			editorContextMenu.Enabled = false;
		}
		
		#region InitilaizeComponent
		/// <summary>
		/// Releases the designer container, which owns the context menu, before the base class
		/// cleans up.
		/// </summary>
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
		/// Designer setup. The ruler and whitespace markers set here are overridden by
		/// UpdateProperty in the constructor, and F5 and F6 are bound to Execute and Explain.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.editor = new ICSharpCode.TextEditor.TextEditorControl();
			this.editorContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			this.executeQueryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.explainPlanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findNReplaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.openEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editorContextMenu.SuspendLayout();
			this.SuspendLayout();
			//
			// editor
			//
			this.editor.AutoScroll = true;
			this.editor.ContextMenuStrip = this.editorContextMenu;
			this.editor.Cursor = System.Windows.Forms.Cursors.Default;
			this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editor.Location = new System.Drawing.Point(0, 0);
			this.editor.Name = "editor";
			this.editor.ShowEOLMarkers = true;
			this.editor.ShowSpaces = true;
			this.editor.ShowTabs = true;
			this.editor.ShowVRuler = true;
			this.editor.Size = new System.Drawing.Size(513, 414);
			this.editor.TabIndex = 0;
			//
			// editorContextMenu
			//
			this.editorContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.executeQueryMenuItem,
									this.explainPlanMenuItem,
									this.toolStripMenuItem3,
									this.copyMenuItem,
									this.cutMenuItem,
									this.pasteMenuItem,
									this.toolStripMenuItem4,
									this.undoMenuItem,
									this.redoMenuItem,
									this.toolStripMenuItem5,
									this.findMenuItem,
									this.findNReplaceMenuItem,
									this.toolStripMenuItem2,
									this.openEditorMenuItem,
									this.saveMenuItem,
									this.closeEditorMenuItem});
			this.editorContextMenu.Name = "editorContextMenu";
			this.editorContextMenu.Size = new System.Drawing.Size(180, 292);
			//
			// executeQueryMenuItem
			//
			this.executeQueryMenuItem.Name = "executeQueryMenuItem";
			this.executeQueryMenuItem.ShortcutKeyDisplayString = "F5";
			this.executeQueryMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.executeQueryMenuItem.Size = new System.Drawing.Size(179, 22);
			this.executeQueryMenuItem.Text = "Execute Query ";
			this.executeQueryMenuItem.Click += new System.EventHandler(this.ExecuteQueryToolStripMenuItemClick);
			//
			// explainPlanMenuItem
			//
			this.explainPlanMenuItem.Name = "explainPlanMenuItem";
			this.explainPlanMenuItem.ShortcutKeyDisplayString = "F6";
			this.explainPlanMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.explainPlanMenuItem.Size = new System.Drawing.Size(179, 22);
			this.explainPlanMenuItem.Text = "Explain Plan ";
			this.explainPlanMenuItem.Click += new System.EventHandler(this.ExplainPlanToolStripMenuItemClick);
			//
			// toolStripMenuItem3
			//
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(176, 6);
			//
			// copyMenuItem
			//
			this.copyMenuItem.Name = "copyMenuItem";
			this.copyMenuItem.ShortcutKeyDisplayString = "Ctrl + C";
			this.copyMenuItem.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
			this.copyMenuItem.Size = new System.Drawing.Size(179, 22);
			this.copyMenuItem.Text = "Copy";
			this.copyMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItemClick);
			//
			// cutMenuItem
			//
			this.cutMenuItem.Name = "cutMenuItem";
			this.cutMenuItem.ShortcutKeyDisplayString = "Ctrl + X";
			this.cutMenuItem.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
			this.cutMenuItem.Size = new System.Drawing.Size(179, 22);
			this.cutMenuItem.Text = "Cut";
			this.cutMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItemClick);
			//
			// pasteMenuItem
			//
			this.pasteMenuItem.Name = "pasteMenuItem";
			this.pasteMenuItem.ShortcutKeyDisplayString = "Ctrl + V";
			this.pasteMenuItem.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
			this.pasteMenuItem.Size = new System.Drawing.Size(179, 22);
			this.pasteMenuItem.Text = "Paste";
			this.pasteMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItemClick);
			//
			// toolStripMenuItem4
			//
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(176, 6);
			//
			// undoMenuItem
			//
			this.undoMenuItem.Name = "undoMenuItem";
			this.undoMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control;
			this.undoMenuItem.Size = new System.Drawing.Size(179, 22);
			this.undoMenuItem.Text = "Undo";
			this.undoMenuItem.Click += new System.EventHandler(this.UndoToolStripMenuItemClick);
			//
			// redoMenuItem
			//
			this.redoMenuItem.Name = "redoMenuItem";
			this.redoMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control;
			this.redoMenuItem.Size = new System.Drawing.Size(179, 22);
			this.redoMenuItem.Text = "Redo";
			this.redoMenuItem.Click += new System.EventHandler(this.RedoToolStripMenuItemClick);
			//
			// toolStripMenuItem5
			//
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(176, 6);
			//
			// findMenuItem
			//
			this.findMenuItem.Name = "findMenuItem";
			this.findMenuItem.ShortcutKeyDisplayString = "";
			this.findMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control;
			this.findMenuItem.Size = new System.Drawing.Size(179, 22);
			this.findMenuItem.Text = "Find...";
			this.findMenuItem.Click += new System.EventHandler(this.FindToolStripMenuItemClick);
			//
			// findNReplaceMenuItem
			//
			this.findNReplaceMenuItem.Name = "findNReplaceMenuItem";
			this.findNReplaceMenuItem.ShortcutKeys = System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control;
			this.findNReplaceMenuItem.Size = new System.Drawing.Size(179, 22);
			this.findNReplaceMenuItem.Text = "Replace...";
			this.findNReplaceMenuItem.Click += new System.EventHandler(this.FindNReplaceToolStripMenuItemClick);
			//
			// toolStripMenuItem2
			//
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(176, 6);
			//
			// openEditorMenuItem
			//
			this.openEditorMenuItem.Name = "openEditorMenuItem";
			this.openEditorMenuItem.Size = new System.Drawing.Size(179, 22);
			this.openEditorMenuItem.Text = "Open  File...";
			this.openEditorMenuItem.Click += new System.EventHandler(this.OpenEditorToolStripMenuItemClick);
			//
			// saveMenuItem
			//
			this.saveMenuItem.Name = "saveMenuItem";
			this.saveMenuItem.ShortcutKeyDisplayString = "Ctrl + S";
			this.saveMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
			this.saveMenuItem.Size = new System.Drawing.Size(179, 22);
			this.saveMenuItem.Text = "Save";
			this.saveMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItemClick);
			//
			// closeEditorMenuItem
			//
			this.closeEditorMenuItem.Name = "closeEditorMenuItem";
			this.closeEditorMenuItem.Size = new System.Drawing.Size(179, 22);
			this.closeEditorMenuItem.Text = "Close Editor";
			this.closeEditorMenuItem.Click += new System.EventHandler(this.CloseEditorToolStripMenuItemClick);
			//
			// guNaEditor
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(513, 414);
			this.Controls.Add(this.editor);
			this.Name = "guNaEditor";
			this.TabText = "textEditor";
			this.Text = "Query Editor";
			this.editorContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
