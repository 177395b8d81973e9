/*
 * Tests the Records grid of the CUSTOMERS table: counting, sorting by header click, moving between
 * records, fetching on scroll, picking columns, filtering, sizing columns and saving to files.
 * Mouse and scroll events are raised by calling the grid's and scroll bar's protected handlers
 * through reflection. Each step first waits until the grid has a size or the rows it needs.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using guNa.Back_Layer.Components;
using guNa.Front_Layer.Components;
using guNa.Front_Layer.Dialog;
using guNa.Middle_Layer;
using NPOI.HSSF.UserModel;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace guNa.Tests
{
	public class GridTests : GuiTest
	{
		/// <summary>
		/// The Records grid of CUSTOMERS (250 rows, 101 fetched), slid out so it has a size.
		/// </summary>
		private static DatabaseController Customers()
		{
			DatabaseController database = DatabaseTests.Open("Netezza");
			DatabaseTests.SideBar(database, "Tables").listBox.SelectedItem = "CUSTOMERS";
			// Sliding out the auto-hide Records pane gives the grid a size, so cell bounds and
			// clicks mean something.
			Ui.Field<DockPanel>(database, "dockPanel").ActiveAutoHideContent = DatabaseTests.Grid(database, "Records");
			Ui.WaitFor(() => DatabaseTests.Rows(database, "Records").CurrentCount() == 101);
			return database;
		}

		private static void ClickHeader(guNaExtendedGrid rows, int column)
		{
			// The grid's auto-hide pane may have slid in while the progress dialog had the focus;
			// it is slid out again, as a user sees it when clicking.
			DockContent pane = (DockContent)rows.FindForm();
			pane.DockPanel.ActiveAutoHideContent = pane;
			// Waits until the grid has height and the column has width, so the point computed
			// below falls inside the header.
			Ui.WaitFor(() => rows.Height > 2 && rows.GetCellBounds(0, column).Width > 0);
			System.Drawing.Rectangle cell = rows.GetCellBounds(0, column);
			// Five pixels above row 0's top edge is inside the column header.
			MouseDown(rows, cell.Left + 5, cell.Top - 5);
		}

		private static void MouseDown(guNaExtendedGrid rows, int x, int y)
		{
			// OnMouseDown is protected, so it is called through reflection to act as a click
			// without a real mouse.
			MethodInfo mouseDown = typeof(guNaExtendedGrid).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
			mouseDown.Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		[Fact]
		public void CountSortAndMovingThroughTheRecords()
		{
			Ui.Run(() =>
			{
				DatabaseController database = Customers();
				guNaDataGrid grid = DatabaseTests.Grid(database, "Records");
				guNaExtendedGrid rows = DatabaseTests.Rows(database, "Records");
				ToolStrip strip = Ui.Find<ToolStrip>(grid, "toolStrip");

				Ui.Click(strip, "countToolStripBt");
				// Count gives 250 while isEOD stays false, so counting does not fetch the rows,
				// and the window is enabled again afterwards.
				Assert.Equal(new[] { "250" }, Ui.Messages);
				Assert.False(rows.isEOD);
				Assert.True(database.DockPanel.FindForm().Enabled);

				// A header click that fetches the rest keeps the current cell in its column, and an
				// edit box shown over it holds the sorted row's value.
				System.Drawing.Rectangle cell = rows.GetCellBounds(1, 1);
				// Makes row 1, column 1 the current cell before the header click.
				MouseDown(rows, cell.Left + 5, cell.Top + 5);
				ClickHeader(rows, 1);
				Assert.Equal(1, rows.CurrentCell.ColumnNumber);
				cell = rows.GetCellBounds(rows.CurrentCell);
				foreach (DataGridTextBox box in rows.Controls.OfType<DataGridTextBox>().Where(box => box.Visible && box.Bounds.IntersectsWith(cell)))
					Assert.Equal(rows.GetDataTable().DefaultView[rows.CurrentRowIndex]["name"], box.Text);
				// The header click fetched all 250 rows before sorting by name.
				Assert.True(rows.isEOD);
				Assert.Equal(250, rows.CurrentCount());
				Assert.Equal("name", rows.GetDataTable().DefaultView.Sort);
				Assert.Equal("Customer 1", rows.GetDataTable().DefaultView[0]["name"]);
				// Dates show a 24-hour clock: midnight is 00, not 12.
				DataGridTextBoxColumn joined = (DataGridTextBoxColumn)rows.TableStyles[0].GridColumnStyles["joined"];
				Assert.Equal("02-Jan-2020 00:00:00", ((System.DateTime)rows.GetDataTable().DefaultView[0]["joined"]).ToString(joined.Format));
				ClickHeader(rows, 1);
				// Names sort as text, so in descending order "Customer 99" comes first, above
				// "Customer 250".
				Assert.Equal("Customer 99", rows.GetDataTable().DefaultView[0]["name"]);

				Ui.Click(strip, "lastRecordToolStripBt");
				Assert.Equal(249, rows.CurrentRowIndex);
				Ui.Click(strip, "nextToolStripBt");
				// Next on the last row leaves the current row at 249.
				Assert.Equal(249, rows.CurrentRowIndex);
				Ui.Click(strip, "previousToolStripBt");
				Assert.Equal(248, rows.CurrentRowIndex);
				Ui.Click(strip, "firstRecordToolStripBt");
				Assert.Equal(0, rows.CurrentRowIndex);

				Ui.Messages.Clear();
				Ui.Click(strip, "countToolStripBt");
				Assert.Equal(new[] { "250" }, Ui.Messages);

				// A count whose query fails shows the error and no count.
				rows.Run("select 1 / (250 - customer_id) from guna.customers");
				Ui.Messages.Clear();
				Ui.Click(strip, "countToolStripBt");
				Assert.Contains("division by zero", Assert.Single(Ui.Messages));
			});
		}

		[Fact]
		public void ScrollingToTheEndFetchesMoreRows()
		{
			Ui.Run(() =>
			{
				DatabaseController database = Customers();
				guNaExtendedGrid rows = DatabaseTests.Rows(database, "Records");
				// As the scroll bar does when the user drags it to the end.
				ScrollBar bar = (ScrollBar)typeof(DataGrid).GetProperty("VertScrollBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rows);
				// Maximum minus LargeChange plus 1 is the highest value a drag can give the scroll
				// bar.
				bar.Value = bar.Maximum - bar.LargeChange + 1;
				typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, bar.Value) });
				Ui.WaitFor(() => rows.CurrentCount() > 101);
				// Reaching the end fetches one more batch of 101, so 101 becomes 202.
				Assert.Equal(202, rows.CurrentCount());
			});
		}

		[Fact]
		public void SelectColumnsFilterDataAndColumnSizes()
		{
			Ui.Run(() =>
			{
				DatabaseController database = Customers();
				guNaDataGrid grid = DatabaseTests.Grid(database, "Records");
				guNaExtendedGrid rows = DatabaseTests.Rows(database, "Records");
				ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(grid, "gridContextMenu");

				Ui.Handler = form =>
				{
					guNaColumnFilter columns = form as guNaColumnFilter;
					if (columns == null)
						return false;
					// Unchecks column 2, city, so three columns remain.
					columns.GetSelectedColumns().SetItemChecked(2, false);
					((Button)columns.AcceptButton).PerformClick();
					return true;
				};
				menu.Items["selectColumnsMenuItem"].PerformClick();
				Assert.Equal(new[] { "customer_id", "name", "joined" },
					rows.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(column => column.MappingName));

				string built = null;
				Ui.Handler = form =>
				{
					guNaDataFilter filter = form as guNaDataFilter;
					if (filter == null)
						return false;
					Ui.Find<TextBox>(filter, "whereTB").Text = "city = 'Oslo'";
					// The second tab holds the ORDER BY column lists.
					Ui.Find<TabControl>(filter, "filterTabControl").SelectedIndex = 1;
					Ui.Find<ListBox>(filter, "availableLB").SelectedItem = "joined";
					Ui.Find<Button>(filter, "selectOrderBt").PerformClick();
					((Button)filter.AcceptButton).PerformClick();
					built = filter.queryTB.Text;
					return true;
				};
				menu.Items["filterDataMenuItem"].PerformClick();
				// The built query puts the table with its schema, then the WHERE text, then the
				// ORDER BY columns, each on its own line.
				Assert.Equal("SELECT * FROM guna.CUSTOMERS\nWHERE city = 'Oslo'\nORDER BY joined", built);
				Ui.WaitFor(() => rows.CurrentCount() == 63);
				Assert.True(rows.GetDataTable().Rows.Cast<DataRow>().All(row => (string)row["city"] == "Oslo"));
				// Ordered by joined, Customer 1 comes first among the 63 Oslo rows.
				Assert.Equal("Customer 1", rows.GetDataTable().Rows[0]["name"]);

				menu.Items["sizeColumnToHeaderMenuItem"].PerformClick();
				Assert.True(rows.TableStyles[0].GridColumnStyles["city"].Width < 120);
				menu.Items["sizeColumnToStandardMenuItem"].PerformClick();
				// 120 is the standard width the grid gives back to a column.
				Assert.Equal(120, rows.TableStyles[0].GridColumnStyles["city"].Width);
			});
		}

		private static void SaveAs(ToolStrip strip, int format, string path)
		{
			Ui.Handler = form =>
			{
				guNaSaveAs dialog = form as guNaSaveAs;
				if (dialog == null)
					return false;
				dialog.formatCB.SelectedIndex = format;
				dialog.filePathTB.Text = path;
				dialog.delimiter.Text = "|";
				Ui.Find<Button>(dialog, "okBt").PerformClick();
				return true;
			};
			Ui.Click(strip, "saveToolStripBt");
		}

		[Fact]
		public void ResultsAreSavedAsDelimitedTextXlsAndXml()
		{
			string folder = Path.Combine(Path.GetTempPath(), "guna-export");
			Directory.CreateDirectory(folder);
			Ui.Run(() =>
			{
				DatabaseController database = Customers();
				guNaDataGrid grid = DatabaseTests.Grid(database, "Records");
				ToolStrip strip = Ui.Find<ToolStrip>(grid, "toolStrip");
				// The first pass saves while 101 of 250 rows are fetched; the second pass saves
				// after a rerun that returns 5 rows.
				foreach (string held in new[] { "all", "fetched" })
				{
					SaveAs(strip, 0, Path.Combine(folder, held + ".txt"));
					SaveAs(strip, 1, Path.Combine(folder, held + ".xls"));
					SaveAs(strip, 2, Path.Combine(folder, held + ".xml"));
					DatabaseTests.Rows(database, "Records").Run("select * from guna.customers where customer_id <= 5");
				}
			});
			foreach (string held in new[] { "all", "fetched" })
			{
				// The "all" files hold all 250 rows, although only 101 were fetched when they were
				// saved.
				int count = held == "all" ? 250 : 5;
				string[] lines = File.ReadAllLines(Path.Combine(folder, held + ".txt"));
				Assert.Equal("customer_id|name|city|joined", lines[0]);
				// One header line plus one line per row.
				Assert.Equal(count + 1, lines.Length);
				Assert.StartsWith("1|Customer 1|Oslo|", lines[1]);

				using (FileStream stream = File.OpenRead(Path.Combine(folder, held + ".xls")))
				{
					HSSFWorkbook workbook = new HSSFWorkbook(stream);
					Assert.Equal("city", workbook.GetSheetAt(0).GetRow(0).GetCell(2).StringCellValue);
					// LastRowNum counts from 0, so with the header in row 0 it equals the number
					// of data rows.
					Assert.Equal(count, workbook.GetSheetAt(0).LastRowNum);
					// customer_id is written as a numeric cell, not as text.
					Assert.Equal(1, workbook.GetSheetAt(0).GetRow(1).GetCell(0).NumericCellValue);
				}

				DataSet xml = new DataSet();
				xml.ReadXml(Path.Combine(folder, held + ".xml"));
				Assert.Equal(count, xml.Tables[0].Rows.Count);
				Assert.Equal("Customer 1", xml.Tables[0].Rows[0]["name"]);
			}
		}
	}
}
