/*
 * Tests the query editor on its own and inside a database window. It covers how a statement is
 * picked from the text and how the caret is shown in the status bar. It also covers opening,
 * saving, undo, closing, and the search window's find and replace options. File dialogs are
 * answered by typing a path into their file name box, and the search window is driven through its
 * named controls.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using guNa.Front_Layer.Components;
using guNa.Front_Layer.Dialog;
using guNa.Middle_Layer;
using Xunit;

namespace guNa.Tests
{
	public class EditorTests : GuiTest
	{
		private static RichTextBox TextOf(guNaEditor editor)
		{
			// The editor control holds exactly one RichTextBox, which holds the text and the
			// caret.
			return editor.editor.Controls.OfType<RichTextBox>().Single();
		}

		private static IEnumerable<Control> All(Control root)
		{
			// Walks the tree depth first, giving each control before its own children.
			foreach (Control child in root.Controls)
			{
				yield return child;
				foreach (Control grandChild in All(child))
					yield return grandChild;
			}
		}

		/// <summary>
		/// Types the path into an open or save file dialog and confirms it.
		/// </summary>
		private static bool AnswerFileDialog(Form form, string path)
		{
			// The editable drop-down combo box is taken as the file name box; a form without one
			// is not a file dialog, and false passes it over.
			ComboBox fileName = All(form).OfType<ComboBox>().FirstOrDefault(box => box.DropDownStyle == ComboBoxStyle.DropDown);
			if (fileName == null)
				return false;
			fileName.Text = path;
			All(form).OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save").PerformClick();
			return true;
		}

		[Fact]
		public void ParseQueryTakesTheSelectionOrTheBlockAroundTheCaret()
		{
			Ui.Run(() =>
			{
				guNaEditor editor = new guNaEditor();
				// Blocks are split at blank lines. With the caret in "from", the block "select
				// *\nfrom t" comes back with its line break as a space; with the caret on the
				// blank line, the result is null.
				editor.editor.Document.TextContent = "select 1\n\nselect *\nfrom t\n\nselect 3";
				RichTextBox text = TextOf(editor);
				text.Select(text.Text.IndexOf("from"), 0);
				Assert.Equal("select * from t", editor.ParseQuery().Trim());
				text.Select(text.Text.Length, 0);
				Assert.Equal("select 3", editor.ParseQuery().Trim());
				text.Select(0, 6);
				// A selection is returned exactly as selected, without trimming.
				Assert.Equal("select", editor.ParseQuery());
				text.Select(text.Text.IndexOf("\n\n") + 1, 0);
				Assert.Null(editor.ParseQuery());
				editor.Dispose();
			});
		}

		[Fact]
		public void CaretPositionShowsInTheStatusBar()
		{
			Ui.Run(() =>
			{
				guNaEditor editor = DatabaseTests.Editor(DatabaseTests.Open("Unknown"));
				editor.editor.Document.TextContent = "select 1\n\tfrom t";
				RichTextBox text = TextOf(editor);
				text.Select(text.Text.IndexOf("from") + 2, 0);
				// The caret is at offset 12, three characters into the second line "\tfrom t". It
				// reads ln 1 because lines count from 0, col 3 because the tab counts as one
				// character, and ch 6 because the tab counts as four plus two letters.
				Assert.Equal("ln 1 col 3 ch 6", guNaStatusBar.Instance.Items["caretPosStatusLabel"].Text);
			});
		}

		[Fact]
		public void SqlFileIsOpenedEditedAndSaved()
		{
			string opened = Path.Combine(Path.GetTempPath(), "guna-open.sql");
			string saved = Path.Combine(Path.GetTempPath(), "guna-saved.sql");
			File.WriteAllText(opened, "select 1");
			File.Delete(saved);
			Ui.Run(() =>
			{
				guNaEditor editor = new guNaEditor();
				Ui.Handler = form => AnswerFileDialog(form, opened);
				editor.OpenFile();
				Assert.Equal("select 1", editor.editor.Document.TextContent);
				Assert.Equal(opened, editor.TabText);
				// Inserting at offset 8 appends after "select 1" and marks the text as changed for
				// Save.
				editor.editor.Document.Replace(8, 0, " from dual");
				editor.Save();
				Assert.Equal("select 1 from dual", File.ReadAllText(opened));

				guNaEditor untitled = new guNaEditor();
				untitled.editor.Document.TextContent = "select 2";
				Ui.Handler = form => AnswerFileDialog(form, saved);
				// An editor with no path asks for one through the save dialog and then takes the
				// path as its tab text.
				untitled.Save();
				Assert.Equal("select 2", File.ReadAllText(saved));
				Assert.Equal(saved, untitled.TabText);
				editor.Dispose();
				untitled.Dispose();
			});
		}

		[Fact]
		public void UndoAndRedoStepThroughTheEdits()
		{
			Ui.Run(() =>
			{
				guNaEditor editor = new guNaEditor();
				// The snapshots are "", "select" and "select 1", so two Undos reach the empty text
				// and two Redos come back.
				editor.editor.Document.TextContent = "select";
				editor.editor.Document.Replace(6, 0, " 1");
				editor.Undo();
				Assert.Equal("select", editor.editor.Document.TextContent);
				editor.Undo();
				Assert.Equal("", editor.editor.Document.TextContent);
				editor.Redo();
				editor.Redo();
				Assert.Equal("select 1", editor.editor.Document.TextContent);
				editor.Dispose();
			});
		}

		[Fact]
		public void NewEditorsOpenAndClosingOneAsksToSave()
		{
			Ui.Run(() =>
			{
				DatabaseController database = DatabaseTests.Open("Unknown");
				// LoadQueryTool adds a second editor, and the numbering of untitled editors starts
				// at 0.
				database.LoadQueryTool();
				List<guNaEditor> editors = Ui.Field<List<guNaEditor>>(database, "editorList");
				Assert.Equal(new[] { "Untitled 0", "Untitled 1" }, editors.Select(editor => editor.TabText));
				// Cancel to "Save before Exit?" closes the editor without saving and takes it out
				// of the list.
				Ui.MessageBoxAnswer = DialogResult.Cancel;
				editors[1].CloseEditor();
				Assert.Equal(new[] { "Save before Exit?" }, Ui.Messages);
				Assert.Equal(new[] { "Untitled 0" }, editors.Select(editor => editor.TabText));
			});
		}

		private static SearchWindow OpenReplace(guNaEditor editor, string text)
		{
			editor.editor.Document.TextContent = text;
			editor.Replace();
			return Ui.OpenForms().OfType<SearchWindow>().Single();
		}

		private static void Search(SearchWindow search, string what, params string[] options)
		{
			Ui.Find<TextBox>(search, "SearchWhatTB").Text = what;
			// Every option is set, and any option not named is unchecked, so no setting carries
			// over from the search before.
			foreach (string option in new[] { "UseWildCardCB", "UseRegularExpCB", "MatchWholeCB", "MatchCaseCB" })
				Ui.Find<CheckBox>(search, option).Checked = options.Contains(option);
		}

		[Fact]
		public void SearchFindsByWildcardRegularExpressionCaseAndWholeWord()
		{
			Ui.Run(() =>
			{
				guNaEditor editor = new guNaEditor();
				SearchWindow search = OpenReplace(editor, "SELECT name FROM reselected WHERE x = 1");
				Button find = Ui.Find<Button>(search, "FindBt");

				// The wildcard search finds SELECT regardless of case, and a second Find finds
				// nothing, so "reselected" is not a match for sel*.
				Search(search, "sel*", "UseWildCardCB");
				find.PerformClick();
				Assert.Equal("SELECT", Ui.Field<Match>(search, "match").Value);
				find.PerformClick();
				Assert.False(Ui.Field<Match>(search, "match").Success);

				// With Match Case on, the lower-case pattern finds nothing in the upper-case text.
				Search(search, "f.om|wh[aeiou]re", "UseRegularExpCB", "MatchCaseCB");
				find.PerformClick();
				Assert.False(Ui.Field<Match>(search, "match").Success);
				Search(search, "F.OM|WH[AEIOU]RE", "UseRegularExpCB", "MatchCaseCB");
				find.PerformClick();
				Assert.Equal("FROM", Ui.Field<Match>(search, "match").Value);
				find.PerformClick();
				Assert.Equal("WHERE", Ui.Field<Match>(search, "match").Value);
				// A new search text that is not found, after a hit in the same window.
				Search(search, "zebra");
				find.PerformClick();
				Assert.Contains("Cannot find 'zebra'.   ", Ui.Messages);
				// A pattern that is no valid expression is reported, and nothing is found.
				Ui.Messages.Clear();
				// An unclosed group is no valid expression, so the one message names the pattern
				// and the match fails.
				Search(search, "count(", "UseRegularExpCB");
				find.PerformClick();
				Assert.Contains("count(", Assert.Single(Ui.Messages));
				Assert.False(Ui.Field<Match>(search, "match").Success);

				// SELECT is the only whole-word hit; "reselected" holds "select" only inside a
				// longer word, so the second Find fails.
				Search(search, "select", "MatchWholeCB");
				find.PerformClick();
				find.PerformClick();
				Assert.False(Ui.Field<Match>(search, "match").Success);
				search.Dispose();

				search = OpenReplace(editor, "SELECT name FROM reselected");
				Search(search, "elect", "MatchWholeCB");
				Ui.Find<Button>(search, "FindBt").PerformClick();
				Assert.Contains("Cannot find 'elect'.   ", Ui.Messages);
				search.Dispose();
				editor.Dispose();
			});
		}

		[Fact]
		public void ReplaceAndReplaceAllChangeTheMatches()
		{
			Ui.Run(() =>
			{
				guNaEditor editor = new guNaEditor();
				// Without regular expressions the dot is literal, so "axb" is never matched.
				SearchWindow search = OpenReplace(editor, "a.b axb a.b a.b a.b");
				Ui.Find<TextBox>(search, "ReplaceWithTB").Text = "a.b.c";
				Search(search, "a.b");
				// The first Replace with no Find before it replaces the first match.
				Ui.Find<Button>(search, "ReplaceBt").PerformClick();
				Assert.Equal("a.b.c axb a.b a.b a.b", editor.editor.Document.TextContent);
				// Replace changes the match Find Next shows, and Replace All starts from the top.
				Ui.Find<Button>(search, "FindBt").PerformClick();
				Ui.Find<Button>(search, "ReplaceBt").PerformClick();
				Assert.Equal("a.b.c axb a.b.c a.b a.b", editor.editor.Document.TextContent);
				Ui.Find<Button>(search, "FindBt").PerformClick();
				Ui.Find<TextBox>(search, "ReplaceWithTB").Text = "c";
				// Replace All starts from the top: both "a.b.c" become "c.c" and both "a.b" become
				// "c", four matches in all.
				Ui.Find<Button>(search, "ReplaceAllBt").PerformClick();
				Assert.Equal("c.c axb c.c c c", editor.editor.Document.TextContent);
				Assert.Contains("Done: 4 Match Found", Ui.Messages);
				// A pattern that also matches empty text ends.
				Search(search, "x*", "UseRegularExpCB");
				Ui.Find<TextBox>(search, "ReplaceWithTB").Text = "";
				// "x*" also matches empty text at every position, but only the x in "axb" is
				// removed, and the loop ends.
				Ui.Find<Button>(search, "ReplaceAllBt").PerformClick();
				Assert.Equal("c.c ab c.c c c", editor.editor.Document.TextContent);
				search.Dispose();
				editor.Dispose();
			});
		}
	}
}
