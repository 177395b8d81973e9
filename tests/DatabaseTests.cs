/*
 * Tests the database window the program opens for a stored auto-connect entry. Helpers reach the
 * window's private dock panel, grid list and editor list through Ui.Field. Tests then drive the
 * side bars, output grids and query editor and check the results against the server. Session
 * counts taken before and after an action show whether it left a connection open.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using guNa.Back_Layer.Components;
using guNa.Front_Layer.Components;
using guNa.Front_Layer.Dialog;
using guNa.Middle_Layer;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace guNa.Tests
{
	public class DatabaseTests : GuiTest
	{
		/// <summary>
		/// The database window the program opens at start for a stored auto-connect entry.
		/// </summary>
		public static DatabaseController Open(string driver)
		{
			return Ui.Start(driver).ActiveDatabase;
		}

		public static guNaListBox SideBar(DatabaseController database, string name)
		{
			// Side bars are the guNaListBox contents of the private dockPanel, matched by Name;
			// Single throws unless exactly one carries that name.
			return Ui.Field<DockPanel>(database, "dockPanel").Contents.OfType<guNaListBox>().Single(bar => bar.Name == name);
		}

		public static guNaDataGrid Grid(DatabaseController database, string name)
		{
			return Ui.Field<List<guNaDataGrid>>(database, "dataGrids").Single(grid => grid.Name == name);
		}

		public static guNaExtendedGrid Rows(DatabaseController database, string name)
		{
			// The guNaExtendedGrid inside a guNaDataGrid is the grid that holds the fetched rows.
			return Ui.Field<guNaExtendedGrid>(Grid(database, name), "extendedGrid");
		}

		public static guNaEditor Editor(DatabaseController database)
		{
			// The first editor in the list, the one opened with the window.
			return Ui.Field<List<guNaEditor>>(database, "editorList")[0];
		}

		/// <summary>
		/// Sessions the test role holds open on the server, this query's own among them.
		/// </summary>
		public static long Sessions()
		{
			// This query's own session is always part of the count, so two counts taken the same
			// way differ only by sessions the program opened in between.
			return (long)Ui.Scalar("select count(*) from pg_stat_activity where usename = 'guna'");
		}

		private static List<string> Column(guNaExtendedGrid grid, int column)
		{
			// Rows can arrive after the triggering call returns, so this waits for at least one
			// row; a result that stays empty would never end the wait.
			Ui.WaitFor(() => grid.GetDataTable() != null && grid.GetDataTable().Rows.Count > 0);
			return grid.GetDataTable().Rows.Cast<DataRow>().Select(row => row[column].ToString()).ToList();
		}

		[Fact]
		public void SideBarsListTheObjectsOfTheVendorFile()
		{
			Ui.Run(() =>
			{
				DatabaseController database = Open("Netezza");
				// The Netezza vendor file gives three side bars, in this order.
				Assert.Equal(new[] { "DatabaseList", "Tables", "Views" },
					Ui.Field<DockPanel>(database, "dockPanel").Contents.OfType<guNaListBox>().Select(bar => bar.Name));
				guNaListBox tables = SideBar(database, "Tables");
				Assert.Equal(new[] { "CUSTOMERS", "ORDERS" }, tables.listBox.Items.Cast<object>().Select(item => item.ToString()));
				Assert.Equal(DockState.DockLeftAutoHide, tables.DockState);

				ToolStrip strip = Ui.Find<ToolStrip>(tables, "toolStrip1");
				long sessions = Sessions();
				// Two refreshes still list two tables and leave the session count unchanged, so
				// each refresh closes the connection it opens.
				Ui.Click(strip, "refreshToolStripBt");
				Ui.Click(strip, "refreshToolStripBt");
				Assert.Equal(2, tables.listBox.Items.Count);
				Assert.Equal(sessions, Sessions());
				Ui.Click(strip, "countToolStripBt");
				// The count is shown in a message box, here 2 for the two tables.
				Ui.WaitFor(() => Ui.Messages.Contains("2"));
				Assert.Equal(new[] { "GUNA", "HR", "SALES" }, SideBar(database, "DatabaseList").listBox.Items.Cast<object>().Select(item => item.ToString()));
			});
		}

		[Fact]
		public void PickingAnObjectFillsEveryOutputGrid()
		{
			Ui.Run(() =>
			{
				DatabaseController database = Open("Netezza");
				SideBar(database, "Tables").listBox.SelectedItem = "CUSTOMERS";
				// Column 1 of the Columns grid holds the column names.
				Assert.Equal(new[] { "CUSTOMER_ID", "NAME", "CITY", "JOINED" }, Column(Rows(database, "Columns"), 1));
				// Only 101 rows are fetched here and isEOD stays false, so the first fetch stops
				// before the end of the table.
				Assert.Equal(101, Column(Rows(database, "Records"), 0).Count);
				Assert.False(Rows(database, "Records").isEOD);
				Assert.Equal("CUSTOMER_ID integer", Column(Rows(database, "Definition"), 0)[0]);
				Assert.StartsWith("Seq Scan on customers", Column(Rows(database, "Explain"), 0)[0]);

				long sessions = Sessions();
				SideBar(database, "Views").listBox.SelectedItem = "CUSTOMER_ORDERS";
				// A view's Definition has two columns, name and text, so a change in the column
				// count shows that the new result has arrived.
				Ui.WaitFor(() => Rows(database, "Definition").GetDataTable().Columns.Count == 2);
				// The dynamic Definition query's own connection is closed again.
				Assert.Equal(sessions, Sessions());
				Assert.Equal("CUSTOMER_ORDERS", Column(Rows(database, "Definition"), 0).Single());
				Assert.Contains("count(o.order_id)", Column(Rows(database, "Definition"), 1).Single());
				// A view gets no plan, so the Explain grid is emptied.
				Assert.Equal(0, Rows(database, "Explain").CurrentCount());
			});
		}

		[Fact]
		public void PickingAnotherDatabaseRefillsTheSideBarsAndTitle()
		{
			Ui.Run(() =>
			{
				DatabaseController database = Open("Netezza");
				SideBar(database, "DatabaseList").listBox.SelectedItem = "SALES";
				// The title reads user@database -- vendor, so picking SALES changes only its
				// middle part.
				Assert.Equal("guna@SALES -- Netezza", database.Text);
				Assert.Equal(new[] { "REGIONS", "TARGETS" }, SideBar(database, "Tables").listBox.Items.Cast<object>().Select(item => item.ToString()));
				Assert.Empty(SideBar(database, "Views").listBox.Items);
			});
		}

		[Fact]
		public void EditorStatementsRunIntoTheRecordsGrid()
		{
			Ui.Run(() =>
			{
				DatabaseController database = Open("Unknown");
				// With the Unknown driver only the Records grid is made.
				Assert.Equal(new[] { "Records" }, Ui.Field<List<guNaDataGrid>>(database, "dataGrids").Select(grid => grid.Name));
				guNaEditor editor = Editor(database);
				editor.editor.Document.TextContent = "select name from hr.employees\norder by name\n\nselect 1";
				// Only the first block runs, the two lines up to the blank line, giving three
				// names; select 1 would have given a single row.
				database.RunQuery();
				Assert.Equal(new[] { "Asha", "Bjorn", "Carmen" }, Column(Rows(database, "Records"), 0));
				ToolStripItem message = guNaStatusBar.Instance.Items["messageStatusLabel"];
				Assert.Equal("Total Record Fetched: 3", message.Text);
				try
				{
					editor.editor.Document.TextContent = "insert into hr.employees values (9, 'Dana', 1)";
					database.RunQuery();
					Assert.Equal("1", Ui.Scalar("select count(*) from hr.employees where name = 'Dana'").ToString());
				}
				finally
				{
					// The inserted row is deleted in finally, so a failed assertion still leaves
					// the table as it was.
					Ui.Scalar("delete from hr.employees where employee_id = 9");
				}

				// The driver's error box comes up on the window's own thread, and OK closes it.
				Thread window = Thread.CurrentThread;
				List<Thread> boxThreads = new List<Thread>();
				List<guNaProcessMonitor> monitors = new List<guNaProcessMonitor>();
				// Each form shown records the thread it came up on, and progress monitors are
				// kept; returning false leaves every form to close by itself.
				Ui.Handler = form =>
				{
					boxThreads.Add(Thread.CurrentThread);
					if (form is guNaProcessMonitor)
						monitors.Add((guNaProcessMonitor)form);
					return false;
				};
				Ui.Messages.Clear();
				editor.editor.Document.TextContent = "selec * from hr.employees";
				database.RunQuery();
				// Exactly one message is shown for the failed statement, and it carries the
				// server's error text.
				Assert.Contains("syntax error", Assert.Single(Ui.Messages));
				Assert.All(boxThreads, thread => Assert.Same(window, thread));
				// The closed progress dialog's clock no longer ticks.
				Assert.False(Ui.Field<System.Windows.Forms.Timer>(Assert.Single(monitors), "Clock").Enabled);
			});
		}

		[Fact]
		public void ExplainPlanFillsTheExplainGrid()
		{
			Ui.Run(() =>
			{
				DatabaseController database = Open("Netezza");
				Editor(database).editor.Document.TextContent = "select * from guna.orders where amount > 50";
				database.RunExplainQuery();
				guNaExtendedGrid explain = Rows(database, "Explain");
				Assert.StartsWith("Seq Scan on orders", Column(explain, 0)[0]);
				// The column name is the one the server gives to an explain result.
				Assert.Equal("QUERY PLAN", explain.GetDataTable().Columns[0].ColumnName);
				// The server writes the literal 50 as a numeric cast in the plan's filter line.
				Assert.Contains(Column(explain, 0), line => line.Contains("Filter: (amount > '50'::numeric)"));
			});
		}
	}
}
