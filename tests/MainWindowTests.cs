/*
 * Checks the main window's start-up, settings loading, title text, close confirmation and browser
 * docking. Most tests start a MainController, inspect its controls and the shared Properties and
 * guNaStatusBar singletons, then dispose the window. Settings tests rewrite
 * xml/guNaConfiguration.xml before reloading, so they rely on that file's existing lines, such as
 * a NullValue of "(null)" and a FontSize of 10.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using guNa.Back_Layer.Properties;
using guNa.Front_Layer.Components;
using guNa.Middle_Layer;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace guNa.Tests
{
	public class MainWindowTests : GuiTest
	{
		[Fact]
		public void StartLoadsSettingsAndShowsMenusDockPanelAndStatusBar()
		{
			Ui.Run(() =>
			{
				// Emptying confList before Start means the title setting asserted below can only
				// be present if Start loaded the settings itself.
				Ui.Field<System.Collections.Generic.Dictionary<string, string>>(Properties.Instance, "confList").Clear();
				MainController main = Ui.Start("Unknown");
				// GetValue returns strings, so flags compare as "True" or "False", not as bools.
				Assert.Equal("True", Properties.Instance.GetValue(PropertyStructure.GeneralShowStringOnTitle));
				Assert.Same(main, guNaStatusBar.Instance.Parent);
				// OptionsTests reaches the Tools menu as Items[3], so it depends on this order.
				Assert.Equal(new[] { "&File", "&Edit", "&Query", "&Tools" }, main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
				Assert.Equal(DockState.Document, main.ActiveDatabase.DockState);
				Assert.Empty(Ui.Messages);
				Ui.Dispose(main);
			});
		}

		[Fact]
		public void SettingsComeFromTheUserFileOrWholeFromTheDefaultFile()
		{
			// Both rewrites start from this original text, so the second file does not carry the
			// first NullValue change.
			string user = File.ReadAllText("xml/guNaConfiguration.xml");
			File.WriteAllText("xml/guNaConfiguration.xml", user.Replace("<NullValue value=\"(null)\" />", "<NullValue value=\"-\" />"));
			Ui.Run(Ui.ReloadSettings);
			Assert.Equal("-", Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourNullValue));

			// With FontSize removed, the whole user file is rejected: ShowEOL stays "False" even
			// though the file says "True", FontSize comes back as "10", and a message names the
			// missing path.
			File.WriteAllText("xml/guNaConfiguration.xml", user.Replace("<ShowEOL value=\"False\" />", "<ShowEOL value=\"True\" />")
				.Replace("<FontSize value=\"10\" />", ""));
			Ui.Run(Ui.ReloadSettings);
			Assert.Equal("False", Properties.Instance.GetValue(PropertyStructure.EditorBehaviourShowEOL));
			Assert.Equal("10", Properties.Instance.GetValue(PropertyStructure.EditorDisplayFontSize));
			Assert.Contains(Ui.Messages, message => message.Contains("Configuration/Editor/Display/FontSize"));
		}

		[Fact]
		public void TitleFollowsShowStringOnTitle()
		{
			Ui.Run(() =>
			{
				MainController main = Ui.Start("Unknown");
				// With ShowStringOnTitle "True" the caption is "guna@guna -- Unknown"; the Start
				// argument ends the caption.
				Assert.Equal("guna@guna -- Unknown", main.ActiveDatabase.Text);
				Assert.Equal("guna@guna -- Unknown", main.ActiveDatabase.TabText);
				Ui.Dispose(main);

				// The new value only shows in a window started afterwards, so the window is
				// started again.
				Properties.Instance.UpdateValue(PropertyStructure.GeneralShowStringOnTitle, "False");
				main = Ui.Start("Unknown");
				Assert.Equal("guna -- Unknown", main.ActiveDatabase.Text);
				Ui.Dispose(main);
			});
		}

		[Fact]
		public void ClosingAsksFirstWhenConfirmCloseIsTrue()
		{
			Ui.Run(() =>
			{
				MainController main = Ui.Start("Unknown");
				// Answering No keeps the window open, and the prompt is the only message.
				Ui.MessageBoxAnswer = DialogResult.No;
				main.Close();
				Assert.False(main.IsDisposed);
				Assert.Equal(new[] { "Do you want to exit guNa?" }, Ui.Messages);

				Ui.MessageBoxAnswer = DialogResult.Yes;
				Ui.KeepStatusBar(main);
				main.Close();
				Assert.True(main.IsDisposed);

				Ui.Messages.Clear();
				// With ConfirmClose "False" the window closes at once and no prompt appears.
				Properties.Instance.UpdateValue(PropertyStructure.GeneralConfirmClose, "False");
				main = Ui.Start("Unknown");
				Ui.KeepStatusBar(main);
				main.Close();
				Assert.True(main.IsDisposed);
				Assert.Empty(Ui.Messages);
			});
		}

		[Fact]
		public void WebBrowserDocksOnePaneOnTheRight()
		{
			Ui.Run(() =>
			{
				MainController main = Ui.Start("Unknown");
				main.ActiveDatabase.WebBrowser();
				// Calling WebBrowser twice must still leave exactly one guNaBrowser, since Single
				// throws on two.
				main.ActiveDatabase.WebBrowser();
				DockPanel panel = Ui.Field<DockPanel>(main.ActiveDatabase, "dockPanel");
				guNaBrowser browser = panel.Contents.OfType<guNaBrowser>().Single();
				Assert.Equal(DockState.DockRight, browser.DockState);
				Assert.True(browser.Visible);
				Ui.Dispose(main);
			});
		}
	}
}
