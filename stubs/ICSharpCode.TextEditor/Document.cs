// Stand-in for ICSharpCode.TextEditor.Document (see TextEditorControl.cs): the document, its undo
// stack and markers, and the syntax modes read from a folder. A syntax mode folder holds
// SyntaxModes.xml, <SyntaxModes><Mode name="SQL" file="SQL-Mode.xml"/></SyntaxModes>, and each mode
// file lists its words, <Mode name="SQL"><Keywords color="Blue">SELECT FROM ...</Keywords></Mode>.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// Keeps the document's text only in the owning control's text box, so every read and edit goes
	/// through it. Each text change stores a snapshot of the whole text and caret for undo. Markers
	/// are kept in a list, and each add or remove repaints the control. Syntax modes are parsed
	/// from the folder's XML again on every lookup, with nothing cached.
	/// </summary>
	public interface IDocument
	{
		DefaultHighlightingStrategy HighlightingStrategy { get; set; }
		TextEditorProperties TextEditorProperties { get; }
		UndoStack UndoStack { get; }
		MarkerStrategy MarkerStrategy { get; }
		int TotalNumberOfLines { get; }
		string TextContent { get; set; }
		void Replace(int offset, int length, string text);
		void CommitUpdate();
		int GetLineNumberForOffset(int offset);
	}

	internal class DefaultDocument : IDocument
	{
		private TextEditorControl owner;
		private DefaultHighlightingStrategy highlightingStrategy;
		private TextEditorProperties properties = new TextEditorProperties();
		private UndoStack undoStack;
		private MarkerStrategy markerStrategy;

		internal DefaultDocument(TextEditorControl owner)
		{
			this.owner = owner;
			undoStack = new UndoStack(owner);
			markerStrategy = new MarkerStrategy(owner);
		}

		public DefaultHighlightingStrategy HighlightingStrategy
		{
			get { return highlightingStrategy; }
			set
			{
				highlightingStrategy = value;
				owner.Repaint();
			}
		}

		public TextEditorProperties TextEditorProperties
		{
			get { return properties; }
		}

		public UndoStack UndoStack
		{
			get { return undoStack; }
		}

		public MarkerStrategy MarkerStrategy
		{
			get { return markerStrategy; }
		}

		public int TotalNumberOfLines
		{
			get { return GetLineNumberForOffset(TextContent.Length) + 1; }
		}

		public string TextContent
		{
			get { return owner.textBox.Text; }
			set { owner.textBox.Text = value; }
		}

		public void Replace(int offset, int length, string text)
		{
			TextContent = TextContent.Remove(offset, length).Insert(offset, text);
			owner.textBox.Select(offset + text.Length, 0);
		}

		public void CommitUpdate()
		{
			owner.Repaint();
		}

		public int GetLineNumberForOffset(int offset)
		{
			string text = TextContent;
			int line = 0;
			for (int i = 0; i < offset && i < text.Length; i++)
			{
				if (text[i] == '\n')
					line++;
			}
			return line;
		}

		internal void TextChanged()
		{
			undoStack.Push();
		}
	}

	public class TextEditorProperties
	{
		public bool AutoInsertCurlyBracket { get; set; }
	}

	/// <summary>
	/// Keeps each earlier state of the text with its caret, so Undo and Redo step through them.
	/// </summary>
	public class UndoStack
	{
		private TextEditorControl owner;
		private Stack<KeyValuePair<string, int>> undo = new Stack<KeyValuePair<string, int>>();
		private Stack<KeyValuePair<string, int>> redo = new Stack<KeyValuePair<string, int>>();
		private KeyValuePair<string, int> current = new KeyValuePair<string, int>("", 0);
		private bool restoring;

		internal UndoStack(TextEditorControl owner)
		{
			this.owner = owner;
		}

		internal void Push()
		{
			if (restoring)
				return;
			// Undo here keeps a snapshot of the whole text after each change, whereas the
			// library's UndoStack records each edit as its own operation.
			undo.Push(current);
			redo.Clear();
			current = new KeyValuePair<string, int>(owner.textBox.Text, owner.textBox.SelectionStart);
		}

		public void Undo()
		{
			if (undo.Count > 0)
				Restore(redo, undo.Pop());
		}

		public void Redo()
		{
			if (redo.Count > 0)
				Restore(undo, redo.Pop());
		}

		private void Restore(Stack<KeyValuePair<string, int>> other, KeyValuePair<string, int> state)
		{
			other.Push(current);
			current = state;
			restoring = true;
			owner.textBox.Text = state.Key;
			owner.textBox.Select(Math.Min(state.Value, state.Key.Length), 0);
			restoring = false;
		}
	}

	public enum TextMarkerType
	{
		SolidBlock
	}

	public class TextMarker
	{
		public TextMarker(int offset, int length, TextMarkerType textMarkerType, Color color, Color foreColor)
		{
			Offset = offset;
			Length = length;
			TextMarkerType = textMarkerType;
			Color = color;
			ForeColor = foreColor;
		}

		public int Offset { get; private set; }
		public int Length { get; private set; }
		public TextMarkerType TextMarkerType { get; private set; }
		public Color Color { get; private set; }
		public Color ForeColor { get; private set; }
	}

	public class MarkerStrategy
	{
		private TextEditorControl owner;
		private List<TextMarker> markers = new List<TextMarker>();

		internal MarkerStrategy(TextEditorControl owner)
		{
			this.owner = owner;
		}

		internal List<TextMarker> Markers
		{
			get { return markers; }
		}

		public void AddMarker(TextMarker marker)
		{
			markers.Add(marker);
			owner.Repaint();
		}

		public void RemoveMarker(TextMarker marker)
		{
			markers.Remove(marker);
			owner.Repaint();
		}
	}

	public static class TextUtilities
	{
		/// <summary>
		/// A line past the last one counts as empty.
		/// </summary>
		public static bool IsEmptyLine(IDocument document, int lineNumber)
		{
			return lineNumber >= document.TotalNumberOfLines || GetLineAsString(document, lineNumber).Trim().Length == 0;
		}

		public static string GetLineAsString(IDocument document, int lineNumber)
		{
			string[] lines = document.TextContent.Split('\n');
			return lineNumber < lines.Length ? lines[lineNumber].TrimEnd('\r') : "";
		}
	}

	/// <summary>
	/// A syntax mode: groups of words, each drawn in its colour wherever it stands as a whole word.
	/// </summary>
	public class DefaultHighlightingStrategy
	{
		public class KeywordGroup
		{
			public Regex Pattern;
			public Color Color;
		}

		private List<KeywordGroup> groups = new List<KeywordGroup>();

		public DefaultHighlightingStrategy(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public List<KeywordGroup> Groups
		{
			get { return groups; }
		}
	}

	public class FileSyntaxModeProvider
	{
		private string directory;

		public FileSyntaxModeProvider(string syntaxModeDirectory)
		{
			directory = syntaxModeDirectory;
		}

		/// <summary>
		/// Reads the mode of that name from the folder; null when the folder or the mode is missing.
		/// </summary>
		internal DefaultHighlightingStrategy ReadMode(string name)
		{
			string index = Path.Combine(directory, "SyntaxModes.xml");
			if (!File.Exists(index))
				return null;
			XmlDocument modes = new XmlDocument();
			modes.Load(index);
			foreach (XmlElement mode in modes.GetElementsByTagName("Mode"))
			{
				if (!mode.GetAttribute("name").Equals(name, StringComparison.OrdinalIgnoreCase))
					continue;
				XmlDocument definition = new XmlDocument();
				definition.Load(Path.Combine(directory, mode.GetAttribute("file")));
				DefaultHighlightingStrategy strategy = new DefaultHighlightingStrategy(name);
				foreach (XmlElement keywords in definition.GetElementsByTagName("Keywords"))
				{
					AddKeywordGroup(strategy, keywords);
				}
				return strategy;
			}
			return null;
		}

		private static void AddKeywordGroup(DefaultHighlightingStrategy strategy, XmlElement keywords)
		{
			string[] words = keywords.InnerText.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			DefaultHighlightingStrategy.KeywordGroup group = new DefaultHighlightingStrategy.KeywordGroup();
			group.Pattern = new Regex("\\b(" + string.Join("|", Array.ConvertAll(words, Regex.Escape)) + ")\\b", RegexOptions.IgnoreCase);
			group.Color = Color.FromName(keywords.GetAttribute("color"));
			strategy.Groups.Add(group);
		}
	}

	public class HighlightingManager
	{
		private static HighlightingManager manager = new HighlightingManager();
		private List<FileSyntaxModeProvider> providers = new List<FileSyntaxModeProvider>();

		public static HighlightingManager Manager
		{
			get { return manager; }
		}

		public void AddSyntaxModeFileProvider(FileSyntaxModeProvider provider)
		{
			providers.Add(provider);
		}

		public DefaultHighlightingStrategy FindHighlighter(string name)
		{
			foreach (FileSyntaxModeProvider provider in providers)
			{
				DefaultHighlightingStrategy strategy = provider.ReadMode(name);
				if (strategy != null)
					return strategy;
			}
			return null;
		}
	}
}
