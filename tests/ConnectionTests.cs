/*
 * Tests the connection dialog and its saved list. Each test starts from an empty or stored list
 * and sets Ui.Handler to fill in, read or cancel the guNaConnection form when it shows. It then
 * runs the code under Ui.Run and checks the connection string, the saved XML, the messages shown
 * or the tabs opened.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using guNa.Back_Layer.Connection;
using guNa.Back_Layer.Utilities;
using guNa.Front_Layer.Components;
using guNa.Front_Layer.Dialog;
using guNa.Middle_Layer;
using Xunit;

namespace guNa.Tests
{
	public class ConnectionTests : GuiTest
	{
		[Fact]
		public void NewConnectionIsSavedScrambledAndListedNextTime()
		{
			// An empty list makes the entry saved here the only one, so the second run must show
			// exactly it.
			File.WriteAllText("xml/Connection.xml", "<Connections></Connections>");
			// Only the connection dialog is handled; any other form gets false.
			Ui.Handler = form =>
			{
				guNaConnection dialog = form as guNaConnection;
				if (dialog == null)
					return false;
				dialog.dsnTB.Text = "guna";
				dialog.driverCB.SelectedItem = "Netezza";
				dialog.userNameTB.Text = "guna";
				dialog.passwordTB.Text = "guna";
				dialog.saveSettingsCB.Checked = true;
				((Button)dialog.AcceptButton).PerformClick();
				return true;
			};
			Ui.Run(() =>
			{
				Connection connection = new Connection(false);
				Assert.True(connection.Run());
				Assert.Equal("guna", connection.connectionStructure.database);
				Assert.Equal("Netezza", connection.connectionStructure.databaseVendor);
				// Built from the DSN, user and password fields typed above: guna, guna and guna
				// give DSN=guna;UID=guna;PWD=guna.
				Assert.Equal("DSN=guna;UID=guna;PWD=guna", connection.connectionStructure.connectionString);
			});
			XmlDocument stored = new XmlDocument();
			stored.Load("xml/Connection.xml");
			// The password is stored as Secure.EnCrypt of what was typed, while the driver is
			// stored as plain text.
			Assert.Equal(new Secure().EnCrypt("guna"), stored.SelectSingleNode("//Database/Password/@value").Value);
			Assert.Equal("Netezza", stored.SelectSingleNode("//Database/Driver/@value").Value);

			string listed = null;
			// On the second run the dialog is only read. Its fields show the saved entry with the
			// password readable again, and Cancel makes Run return false.
			Ui.Handler = form =>
			{
				guNaConnection dialog = form as guNaConnection;
				if (dialog == null)
					return false;
				listed = dialog.dsnTB.Text + "/" + dialog.driverCB.Text + "/" + dialog.userNameTB.Text + "/" + dialog.passwordTB.Text;
				((Button)dialog.CancelButton).PerformClick();
				return true;
			};
			Ui.Run(() => Assert.False(new Connection(false).Run()));
			Assert.Equal("guna/Netezza/guna/guna", listed);
		}

		[Fact]
		public void EmptyDsnIsRefusedAndTheDialogStaysOpen()
		{
			File.WriteAllText("xml/Connection.xml", "<Connections></Connections>");
			bool stillOpen = false;
			Ui.Handler = form =>
			{
				guNaConnection dialog = form as guNaConnection;
				if (dialog == null)
					return false;
				((Button)dialog.AcceptButton).PerformClick();
				stillOpen = dialog.Visible;
				((Button)dialog.CancelButton).PerformClick();
				return true;
			};
			Ui.MessageBoxAnswer = DialogResult.OK;
			Ui.Run(() => Assert.False(new Connection(false).Run()));
			Assert.True(stillOpen);
			Assert.Contains("Please enter a DSN", Ui.Messages);
		}

		[Fact]
		public void StoredAutoConnectEntryConnectsWithoutTheDialog()
		{
			// The stored Netezza entry has auto-connect set, so new Connection(true) connects from
			// it without ever opening the dialog.
			Ui.StoreConnection("Netezza", true);
			bool shown = false;
			Ui.Handler = form =>
			{
				if (!(form is guNaConnection))
					return false;
				shown = true;
				((Button)form.CancelButton).PerformClick();
				return true;
			};
			Ui.Run(() =>
			{
				Connection connection = new Connection(true);
				Assert.True(connection.Run());
				Assert.Equal("DSN=guna;UID=guna;PWD=guna", connection.connectionStructure.connectionString);
				Assert.Equal("guna", connection.connectionStructure.database);
			});
			Assert.False(shown);

			Ui.Handler = form =>
			{
				guNaConnection dialog = form as guNaConnection;
				if (dialog == null)
					return false;
				// New Connection is accepted with only the driver changed, so the new tab's title
				// differs from the first only in its vendor part.
				dialog.driverCB.SelectedItem = "Unknown";
				((Button)dialog.AcceptButton).PerformClick();
				return true;
			};
			Ui.Run(() =>
			{
				MainController main = Ui.Start("Netezza");
				DatabaseController first = main.ActiveDatabase;
				// The menus are taken by position: File is item 0 and Query is item 2.
				ToolStripMenuItem file = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
				ToolStripMenuItem query = (ToolStripMenuItem)main.MainMenuStrip.Items[2];
				file.DropDownItems["newConnectionMenuItem"].PerformClick();
				DatabaseController second = main.ActiveDatabase;
				Assert.Equal("guna@guna -- Unknown", second.Text);
				// Each tab in turn is picked, as a click on it does, and Query > New Editor acts on it.
				foreach (DatabaseController picked in new[] { second, first, second })
				{
					// Each New Editor must add to the editorList of the tab just made active,
					// moving from one tab to the other and back again.
					picked.Pane.ActiveContent = picked;
					int editors = Ui.Field<List<guNaEditor>>(picked, "editorList").Count;
					query.DropDownItems["newEditorMenuItem"].PerformClick();
					Assert.Equal(editors + 1, Ui.Field<List<guNaEditor>>(picked, "editorList").Count);
				}
				Ui.Dispose(main);
			});
		}

		[Fact]
		public void WrongPasswordIsRefusedByCheckConnection()
		{
			Ui.Run(() =>
			{
				guNaConnection dialog = new guNaConnection();
				dialog.connectionStructure.connectionString = "DSN=guna;UID=guna;PWD=wrong";
				// A refused login makes CheckConnection return false and show a message that
				// mentions the password.
				Assert.False(dialog.CheckConnection());
				dialog.Dispose();
			});
			Assert.Contains(Ui.Messages, message => message.Contains("password"));
		}
	}
}
