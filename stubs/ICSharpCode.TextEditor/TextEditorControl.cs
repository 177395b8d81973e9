// Stand-in for ICSharpCode.TextEditor, which no package registry serves here. It holds only the
// members guNaEditor and SearchWindow use and does their work on a RichTextBox: typing, selection,
// clipboard, undo/redo, files, caret position, keyword colouring and marked ranges. Line numbers,
// EOL/tab/space markers and the vertical ruler are a renderer's work: those flags are only kept.
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
	public class TextEditorControl : UserControl
	{
		internal RichTextBox textBox;
		private DefaultDocument document;
		private TextAreaControl activeTextAreaControl;
		private bool painting;

		public TextEditorControl()
		{
			textBox = new RichTextBox();
			textBox.Dock = DockStyle.Fill;
			textBox.AcceptsTab = true;
			textBox.WordWrap = false;
			textBox.HideSelection = false;
			textBox.DetectUrls = false;
			Controls.Add(textBox);
			document = new DefaultDocument(this);
			activeTextAreaControl = new TextAreaControl(this);
			textBox.TextChanged += new EventHandler(TextBoxTextChanged);
			textBox.SelectionChanged += new EventHandler(TextBoxSelectionChanged);
			textBox.KeyUp += delegate { TextBoxSelectionChanged(textBox, EventArgs.Empty); };
			textBox.MouseUp += delegate { TextBoxSelectionChanged(textBox, EventArgs.Empty); };
			textBox.KeyPress += new KeyPressEventHandler(TextBoxKeyPress);
		}

		public IDocument Document
		{
			get { return document; }
		}

		public TextAreaControl ActiveTextAreaControl
		{
			get { return activeTextAreaControl; }
		}

		public string FileName { get; set; }
		public bool ConvertTabsToSpaces { get; set; }
		public bool AllowCaretBeyondEOL { get; set; }
		public bool ShowEOLMarkers { get; set; }
		public bool ShowTabs { get; set; }
		public bool ShowSpaces { get; set; }
		public bool ShowLineNumbers { get; set; }
		public bool ShowVRuler { get; set; }

		public void LoadFile(string fileName)
		{
			textBox.Text = File.ReadAllText(fileName).Replace("\r\n", "\n");
		}

		public void SaveFile(string fileName)
		{
			File.WriteAllText(fileName, textBox.Text);
		}

		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			base.OnContextMenuStripChanged(e);
			textBox.ContextMenuStrip = ContextMenuStrip;
		}

		/// <summary>
		/// The shortcut keys of the control's context menu act while the text has the focus, and a
		/// tab becomes spaces when ConvertTabsToSpaces is set.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Tab && ConvertTabsToSpaces)
			{
				textBox.SelectedText = "    ";
				return true;
			}
			if (ContextMenuStrip != null && ContextMenuStrip.Enabled)
			{
				foreach (ToolStripItem item in ContextMenuStrip.Items)
				{
					ToolStripMenuItem menuItem = item as ToolStripMenuItem;
					if (menuItem != null && menuItem.Enabled && menuItem.ShortcutKeys == keyData)
					{
						menuItem.PerformClick();
						return true;
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			textBox.Font = Font;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			textBox.BackColor = BackColor;
			Repaint();
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			textBox.ForeColor = ForeColor;
			Repaint();
		}

		/// <summary>
		/// Colours the whole text again: plain colours, then the keywords of the highlighting
		/// strategy. The selection is kept, or moved onto a marker when there is one.
		/// </summary>
		internal void Repaint()
		{
			if (painting)
				return;
			painting = true;
			int start = textBox.SelectionStart, length = textBox.SelectionLength;
			string text = textBox.Text;
			textBox.SelectAll();
			textBox.SelectionColor = ForeColor;
			textBox.SelectionBackColor = BackColor;
			if (document.HighlightingStrategy != null)
			{
				foreach (DefaultHighlightingStrategy.KeywordGroup group in document.HighlightingStrategy.Groups)
				{
					foreach (Match match in group.Pattern.Matches(text))
					{
						textBox.Select(match.Index, match.Length);
						textBox.SelectionColor = group.Color;
					}
				}
			}
			foreach (TextMarker marker in document.MarkerStrategy.Markers)
			{
				if (marker.Offset + marker.Length > text.Length)
					continue;
				// Mono's RichTextBox draws no background colour, so a marked range is shown as the
				// selection, a solid block in the selection's colours.
				start = marker.Offset;
				length = marker.Length;
			}
			textBox.Select(start, length);
			painting = false;
		}

		private void TextBoxTextChanged(object sender, EventArgs e)
		{
			if (painting)
				return;
			document.TextChanged();
			Repaint();
			activeTextAreaControl.Caret.Update();
		}

		private void TextBoxSelectionChanged(object sender, EventArgs e)
		{
			if (!painting)
				activeTextAreaControl.Caret.Update();
		}

		private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '{' && document.TextEditorProperties.AutoInsertCurlyBracket)
			{
				textBox.SelectedText = "{}";
				textBox.SelectionStart = textBox.SelectionStart - 1;
				e.Handled = true;
			}
		}
	}

	public class TextAreaControl
	{
		private TextArea textArea;
		private SelectionManager selectionManager;
		private HScrollBar hScrollBar = new HScrollBar();

		internal TextAreaControl(TextEditorControl owner)
		{
			textArea = new TextArea(owner);
			selectionManager = new SelectionManager(owner);
		}

		public TextArea TextArea
		{
			get { return textArea; }
		}

		public Caret Caret
		{
			get { return textArea.Caret; }
		}

		public SelectionManager SelectionManager
		{
			get { return selectionManager; }
		}

		public HScrollBar HScrollBar
		{
			get { return hScrollBar; }
		}
	}

	public class SelectionManager
	{
		private TextEditorControl owner;

		internal SelectionManager(TextEditorControl owner)
		{
			this.owner = owner;
		}

		public string SelectedText
		{
			get { return owner.textBox.SelectedText; }
		}
	}

	public class TextArea
	{
		private TextEditorControl owner;
		private Caret caret;
		private ClipboardHandler clipboardHandler;
		private TextView textView;

		internal TextArea(TextEditorControl owner)
		{
			this.owner = owner;
			caret = new Caret(owner);
			clipboardHandler = new ClipboardHandler(owner);
			textView = new TextView(owner);
		}

		public Caret Caret
		{
			get { return caret; }
		}

		public ClipboardHandler ClipboardHandler
		{
			get { return clipboardHandler; }
		}

		public TextView TextView
		{
			get { return textView; }
		}

		public string Text
		{
			get { return owner.textBox.Text; }
		}

		public void Refresh()
		{
			owner.Refresh();
		}

		/// <summary>
		/// Brings the line into view and leaves the selection where it was.
		/// </summary>
		public void ScrollTo(int line)
		{
			RichTextBox textBox = owner.textBox;
			int start = textBox.SelectionStart, length = textBox.SelectionLength;
			textBox.Select(Math.Max(0, textBox.GetFirstCharIndexFromLine(line)), 0);
			textBox.ScrollToCaret();
			textBox.Select(start, length);
		}
	}

	/// <summary>
	/// Line and column are zero-based; PositionChanged is raised whenever either changes.
	/// </summary>
	public class Caret
	{
		private TextEditorControl owner;
		private int line;
		private int column;

		internal Caret(TextEditorControl owner)
		{
			this.owner = owner;
		}

		public event EventHandler PositionChanged;

		public int Line
		{
			get { return owner.Document.GetLineNumberForOffset(Offset); }
		}

		public int Column
		{
			get
			{
				int offset = Offset;
				return offset - (offset == 0 ? 0 : owner.textBox.Text.LastIndexOf('\n', offset - 1) + 1);
			}
		}

		private int Offset
		{
			get { return Math.Min(owner.textBox.SelectionStart, owner.textBox.Text.Length); }
		}

		internal void Update()
		{
			int newLine = Line, newColumn = Column;
			if (newLine == line && newColumn == column)
				return;
			line = newLine;
			column = newColumn;
			if (PositionChanged != null)
				PositionChanged(this, EventArgs.Empty);
		}
	}

	public class ClipboardHandler
	{
		private TextEditorControl owner;

		internal ClipboardHandler(TextEditorControl owner)
		{
			this.owner = owner;
		}

		public void Copy(object sender, EventArgs e)
		{
			owner.textBox.Copy();
		}

		public void Cut(object sender, EventArgs e)
		{
			owner.textBox.Cut();
		}

		public void Paste(object sender, EventArgs e)
		{
			owner.textBox.Paste();
		}

		public void SelectAll(object sender, EventArgs e)
		{
			owner.textBox.SelectAll();
		}
	}

	public class TextView
	{
		private TextEditorControl owner;

		internal TextView(TextEditorControl owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// The column as shown, with each tab reaching to the next multiple of four.
		/// </summary>
		public int GetVisualColumn(int line, int column)
		{
			string text = TextUtilities.GetLineAsString(owner.Document, line);
			int visual = 0;
			for (int i = 0; i < column && i < text.Length; i++)
			{
				visual = text[i] == '\t' ? (visual / 4 + 1) * 4 : visual + 1;
			}
			return visual;
		}
	}
}
