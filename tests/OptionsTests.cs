/*
 * Drives the Tools > Options dialog from a started main window. OpenOptions installs a handler
 * that passes the dialog to a callback, then clicks the menu item. ChangeOptions uses that
 * callback to edit two pages and press buttons. Stored reads values back from
 * xml/guNaConfiguration.xml. Tests compare the file, the Properties singleton and the messages
 * after OK, Apply and Cancel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using guNa.Back_Layer.Properties;
using guNa.Front_Layer.Components;
using guNa.Front_Layer.Configuration;
using guNa.Middle_Layer;
using Xunit;

namespace guNa.Tests
{
	public class OptionsTests : GuiTest
	{
		/// <summary>
		/// Tools > Options in a started main window, where the open dialog is handed to answer.
		/// </summary>
		private static void OpenOptions(Action<guNaOptions> answer)
		{
			// The handler is set before the window starts, so it is in place when the click opens
			// the dialog; it returns true only for a guNaOptions form, after answer has run on it.
			Ui.Handler = form =>
			{
				guNaOptions options = form as guNaOptions;
				if (options == null)
					return false;
				answer(options);
				return true;
			};
			Ui.Run(() =>
			{
				MainController main = Ui.Start("Unknown");
				// Items[3] is Tools, matching the menu order MainWindowTests asserts.
				ToolStripMenuItem tools = (ToolStripMenuItem)main.MainMenuStrip.Items[3];
				tools.DropDownItems["optionsMenuItem"].PerformClick();
				Ui.Dispose(main);
			});
		}

		/// <summary>
		/// The options dialog types font size 30 on the Editor General page and sets Show EOL
		/// Markers on the Editor Behaviour page, then the named buttons are pressed in turn.
		/// </summary>
		private static void ChangeOptions(bool showEol, params string[] buttons)
		{
			OpenOptions(options =>
			{
				TreeView tree = Ui.Find<TreeView>(options, "optionsTV");
				Assert.Equal(new[] { "Editor", "Data Grid", "Debug" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
				// Selecting a node shows that page; Nodes[0].Nodes[0] is Editor General and
				// Nodes[0].Nodes[1] is Editor Behaviour.
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				Ui.Find<ComboBox>(options, "fontSizeCB").Text = "30";
				tree.SelectedNode = tree.Nodes[0].Nodes[1];
				CheckBox eol = Ui.Find<CheckBox>(options, "showEOLMarkerCB");
				// The checkbox must start from the current ShowEOL setting before it is changed.
				Assert.Equal(Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowEOL) == "True", eol.Checked);
				eol.Checked = showEol;
				foreach (string button in buttons)
					Ui.Find<Button>(options, button).PerformClick();
			});
		}

		private static string Stored(string setting)
		{
			XmlDocument stored = new XmlDocument();
			stored.Load("xml/guNaConfiguration.xml");
			// For "Editor/Display/FontSize" the path is
			// "/Configuration/Editor/Display/FontSize/@value"; SelectSingleNode returns null for a
			// missing node, so reading Value then throws.
			return stored.SelectSingleNode("/Configuration/" + setting + "/@value").Value;
		}

		[Fact]
		public void OkWritesThePagesAndNewEditorsUseThem()
		{
			ChangeOptions(true, "okBt");
			Assert.Contains("Configuration Settings Updated", Ui.Messages);
			Assert.Equal("True", Stored("Editor/Behaviour/ShowEOL"));
			Assert.Equal("30", Stored("Editor/Display/FontSize"));
			Assert.Equal("True", Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowEOL));
			Ui.Run(() =>
			{
				// Reloading from the file shows that the new values were saved, not only kept in
				// memory; a fresh guNaEditor then picks up ShowEOL and the float size 30.
				Ui.ReloadSettings();
				Assert.Equal("True", Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowEOL));
				guNaEditor editor = new guNaEditor();
				Assert.True(editor.editor.ShowEOLMarkers);
				Assert.Equal(30, editor.editor.Font.Size);
				editor.Dispose();
			});
			// Apply writes "False" before Cancel closes the dialog, and Cancel does not undo it.
			ChangeOptions(false, "applyBt", "cancelBt");
			Assert.Equal("False", Stored("Editor/Behaviour/ShowEOL"));
		}

		[Fact]
		public void StoredValuesTheListsLackAreKeptAndTypedMarkupIsStoredAsText()
		{
			// These values appear in none of the dialog's lists; "DejaVu Sans Mono" also contains
			// "DejaVu Sans", which is why the editor font becomes "No Such Font Mono".
			File.WriteAllText("xml/guNaConfiguration.xml", File.ReadAllText("xml/guNaConfiguration.xml")
				.Replace("DejaVu Sans", "No Such Font").Replace("\"White\"", "\"NoSuchColour\"").Replace("dd-MMM-yyyy HH:mm:ss", "dd.MM.yyyy"));
			Ui.Run(Ui.ReloadSettings);
			OpenOptions(options =>
			{
				TreeView tree = Ui.Find<TreeView>(options, "optionsTV");
				// Nodes[1].Nodes[1] is the second Data Grid page, which holds nullTB.
				tree.SelectedNode = tree.Nodes[1].Nodes[1];
				Ui.Find<TextBox>(options, "nullTB").Text = "<null>";
				Ui.Find<Button>(options, "okBt").PerformClick();
			});
			// The confirmation is the only message, so the unlisted values produce no warning.
			Assert.Equal(new[] { "Configuration Settings Updated" }, Ui.Messages);
			Assert.Equal("No Such Font Mono", Stored("Editor/Display/Font"));
			Assert.Equal("NoSuchColour", Stored("Editor/Display/BackGroundColour"));
			Assert.Equal("No Such Font", Stored("DataGrid/General/Font"));
			Assert.Equal("dd.MM.yyyy", Stored("DataGrid/Behaviour/DateFormat"));
			// The typed markup round-trips as plain attribute text.
			Assert.Equal("<null>", Stored("DataGrid/Behaviour/NullValue"));
		}

		[Fact]
		public void CancelWritesNothing()
		{
			string before = File.ReadAllText("xml/guNaConfiguration.xml");
			ChangeOptions(true, "cancelBt");
			Assert.Equal(before, File.ReadAllText("xml/guNaConfiguration.xml"));
			// Cancel leaves ShowEOL at the "False" it started with.
			Assert.Equal("False", Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowEOL));
			Assert.Empty(Ui.Messages);
		}
	}
}
