/*
 * Shows the results of an ODBC query in a read-only DataGrid, running the query on a
 * BackgroundWorker while a process monitor dialog can cancel it. Run picks the select or
 * non-select path from the query's first word. For a select, the worker opens the shared
 * connection and keeps its reader open after loading the first page of rows. Later pages come from
 * that same reader when the user scrolls near the end, and a header click reads all remaining rows
 * before it sorts. The command, reader, dataTable, isEOD and queryStatus fields are shared between
 * the window's thread and the worker, and Empty resets them before each new query.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using System.ComponentModel;
using System.Threading;


using guNa.Back_Layer.Connection;

namespace guNa.Back_Layer.Components
{
	/// <summary>
	/// Progress messages, and the process monitor on select queries, appear only when the grid's
	/// Name is "Records". InitializeComponent names it "guNaGrid", so the owner must rename it to
	/// get them.
	/// </summary>
	public class guNaExtendedGrid : System.Windows.Forms.DataGrid
	{
		private System.ComponentModel.IContainer components;
		private System.ComponentModel.BackgroundWorker backgroundWorkerqE;
		private OdbcCommand command;
		private OdbcConnection connectionHandle;
		private OdbcDataReader reader;
		/// <summary>
		/// The worker fills this table. Only the completion handlers bind it as DataSource, and
		/// GetMoreRows appends to it, so it must be the same object that is bound.
		/// </summary>
		private DataTable dataTable;
		/// <summary>
		/// Raw column names seen so far in the current result, which GetFieldName uses to number
		/// duplicates; Empty clears it.
		/// </summary>
		private ArrayList fieldName;
		private ConnectionStructure connectionStructure;
		public string query;
		/// <summary>
		/// True once the reader has no more rows. GetAllRows loops until it is set, and RecordCount
		/// reports a total only when it is set.
		/// </summary>
		public bool isEOD;
		/// <summary>
		/// Set by Run; Empty cancels and closes the reader only when the last query was a select.
		/// </summary>
		private bool isSelect;
		public bool isEmpty = true;
		public bool isColumnSizeStandard = true;
		public RunState queryStatus;
		/// <summary>
		/// Handed to each process monitor so that it can call CancelProcessing.
		/// </summary>
		private MethodInvoker cancelTask;
		private guNa.Front_Layer.Dialog.guNaProcessMonitor processMonitor;
		// The window's own thread, where the background worker's error boxes are shown.
		private SynchronizationContext uiContext = SynchronizationContext.Current;
		/// <summary>
		/// Creates the connection from the connection string without opening it; FillDataSelect and
		/// FillDataNonSelect open it on first use. The font comes from stored properties.
		/// </summary>
		public guNaExtendedGrid(ConnectionStructure conStructure)
		{
			InitializeComponent();
			fieldName = new ArrayList();
			this.Scroll += new EventHandler(guNaGrid_Scroll);
			this.ReadOnly = true;
			dataTable = new DataTable();
			connectionStructure = conStructure;
			connectionHandle = new OdbcConnection(connectionStructure.connectionString);
			this.Dock = DockStyle.Fill;
			cancelTask += new MethodInvoker(CancelProcessing);
			UpdateProperty();
		}
		
		/// <summary>
		/// Closes the connection on both paths, whether disposing is true or false.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			if(connectionHandle != null)
			{
				connectionHandle.Close();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// guNaGrid
			// 
			this.Name = "guNaGrid";
			this.Size = new System.Drawing.Size(317, 429);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Runner Classes

		/// <summary>
		/// Clears the previous result first, so old rows and field names never mix with the new
		/// query. The first word decides the path after trimming and lowercasing: "  SELECT * FROM
		/// t" becomes "select * from t" and is read into a table, while "update ..." runs through
		/// ExecuteNonQuery and leaves an empty table.
		/// </summary>
		public void Run(string queryStr)
		{	
			isEOD = false;
			Empty();
			
			if (backgroundWorkerqE != null && backgroundWorkerqE.IsBusy)
			{
				backgroundWorkerqE.CancelAsync();
			}
			backgroundWorkerqE = new System.ComponentModel.BackgroundWorker();
			// This is a static setting, so it turns off the cross-thread check for every control
			// in the process.
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
			backgroundWorkerqE.WorkerSupportsCancellation = true;
			queryStatus = RunState.Running;

			query = queryStr.Trim();
			string queryLC = query.ToLower();
			if (query != null)
			{
				isSelect = false;
				if (queryLC.StartsWith("select") || queryLC.StartsWith("explain"))
				{
					isSelect = true;
				}
				if (isSelect)
				{
					backgroundWorkerqE.DoWork += new DoWorkEventHandler(this.BackgroundWorkerqEDoSelectWork);
					backgroundWorkerqE.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorkRunSelectCompleted);

					// For a select, the monitor opens only on a grid named "Records"; on any other
					// grid Run goes on while the worker is still running.
					backgroundWorkerqE.RunWorkerAsync(query);
					if (this.Name.Equals("Records"))
					{
						processMonitor = new guNa.Front_Layer.Dialog.guNaProcessMonitor(this, cancelTask);
						processMonitor.ShowDialog(this);
					}
					
				}
				else
				{
					backgroundWorkerqE.DoWork += new DoWorkEventHandler(this.BackgroundWorkerqEDoNonSelectWork);
					backgroundWorkerqE.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorkRunNonSelectCompleted);
					
					backgroundWorkerqE.RunWorkerAsync(query);
					processMonitor = new guNa.Front_Layer.Dialog.guNaProcessMonitor(this, cancelTask);
					processMonitor.ShowDialog(this);
					
				}
				
			}
			queryStatus = RunState.Idle;
		}
		#endregion

		#region BackGround Task Classes
		/// <summary>
		/// Gives the next query a fresh table and removes the rows from the table still bound, so
		/// the grid shows nothing until the new result is bound. Clearing fieldName restarts
		/// duplicate-name numbering. A reader still open from a select is cancelled and closed so
		/// the connection is free for the next command.
		/// </summary>
		public void Empty()
		{
			dataTable = new DataTable();
			if (this.DataSource != null)
				((DataTable)this.DataSource).Clear();
			
			fieldName.Clear();
			query = null;
			if (reader != null && isSelect == true)
			{
				command.Cancel();
				reader.Close();
			}
			
		}
		/// <summary>
		/// Replaces the connection object only when it is missing, broken or closed; an open
		/// connection is kept as it is. The new connection is not opened here.
		/// </summary>
		public void ResetConnection()
		{
			try
			{
				if (this.connectionHandle != null)
				{
					if (this.connectionHandle.State == ConnectionState.Broken || 	this.connectionHandle.State == ConnectionState.Closed)
					{
						this.connectionHandle = new OdbcConnection(connectionStructure.connectionString);
					}
				}
				else
				{
					connectionHandle = new OdbcConnection(connectionStructure.connectionString);
				}
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}
		
		/// <summary>
		/// Runs on the worker thread. Cancellation is checked only after FillDataSelect returns, so
		/// a request made while the first page loads takes effect once loading ends;
		/// CancelProcessing also cancels the command to cut that short.
		/// </summary>
		private void BackgroundWorkerqEDoSelectWork(object sender, DoWorkEventArgs e)
		{
			queryStatus = RunState.Running;
			this.FillDataSelect();
			if (backgroundWorkerqE.CancellationPending)
			{
				Thread.Sleep(1200);
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Always reports a result of true and never checks for cancellation; a failure shows up
		/// only as the message box raised inside FillDataNonSelect.
		/// </summary>
		private void BackgroundWorkerqEDoNonSelectWork(object sender, DoWorkEventArgs e)
		{
			queryStatus = RunState.Running;
			this.FillDataNonSelect();
			e.Result = true;
		}
		/// <summary>
		/// Runs on the window's thread. A cancel and an exception both count as Cancelled; then the
		/// table stays unbound and the command is cancelled. The monitor is marked Completed before
		/// Close, so the check after Close reads Cancelled only if the monitor changed the status
		/// while closing.
		/// </summary>
		private void BackgroundWorkRunSelectCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				queryStatus = RunState.Cancelled;
			}
			else if (e.Error != null)
			{
				queryStatus = RunState.Cancelled;
			}
			else
			{
				queryStatus = RunState.Completed;
			}
			if (this.Name.Equals("Records") && this.processMonitor != null)
			{
				processMonitor.processStatus = RunState.Completed;
				processMonitor.Close();
				if (processMonitor.processStatus == RunState.Cancelled)
				{
					queryStatus = RunState.Cancelled;
				}
				processMonitor = null;
			}
			
			if (dataTable != null && queryStatus != RunState.Cancelled)
			{
				this.DataSource = dataTable;
				ChangeStyle();
			}
			if (command != null && queryStatus != RunState.Completed)
			{
				command.Cancel();
			}
		}
		/// <summary>
		/// Maps the outcome the same way as the select path, but closes the monitor whatever the
		/// grid's name. The table it binds is the empty one that FillDataNonSelect made.
		/// </summary>
		private void BackgroundWorkRunNonSelectCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				queryStatus = RunState.Cancelled;
			}
			else if (e.Error != null)
			{
				queryStatus = RunState.Cancelled;
			}
			else
			{
				queryStatus = RunState.Completed;
			}
			
			if (processMonitor != null)
			{
				processMonitor.processStatus = RunState.Completed;
				processMonitor.Close();
				if (processMonitor.processStatus == RunState.Cancelled)
				{
					queryStatus = RunState.Cancelled;
				}
				processMonitor = null;
			}
			if (queryStatus != RunState.Cancelled)
			{
				this.DataSource = dataTable;
			}
			if (queryStatus != RunState.Completed && command != null)
			{
				command.Cancel();
			}
		}
		/// <summary>
		/// Worker side of a header click: reads every remaining row from the open reader into
		/// dataTable while the grid is unbound and hidden.
		/// </summary>
		private void BackgroundWorkerqEDoFetchWork(object sender, DoWorkEventArgs e)
		{
			queryStatus = RunState.Running;
			this.GetAllRows();
			if (backgroundWorkerqE.CancellationPending)
			{
				Thread.Sleep(1200);
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Rebinds and shows the grid before it looks at the outcome, so the grid comes back even
		/// after a cancel or an error. A cancelled fetch keeps the rows already read but is not
		/// restyled.
		/// </summary>
		private void BackgroundWorkRunFetchCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.DataSource = dataTable;
			this.Visible = true;
			if (e.Cancelled)
			{
				queryStatus = RunState.Cancelled;
			}
			else if (e.Error != null)
			{
				queryStatus = RunState.Cancelled;
			}
			else
			{
				queryStatus = RunState.Completed;
			}
			
			if (processMonitor != null)
			{
				processMonitor.processStatus = RunState.Completed;
				processMonitor.Close();
				if (processMonitor.processStatus == RunState.Cancelled)
				{
					queryStatus = RunState.Cancelled;
				}
				processMonitor = null;
			}
			
			if (dataTable != null && queryStatus != RunState.Cancelled)
			{
				// Styled first: AcceptChanges opens an edit box on the grid's row, which a later
				// ChangeStyle would leave on screen.
				ChangeStyle();
				((System.Data.DataTable)DataSource).AcceptChanges();
			}
			if (command != null && queryStatus != RunState.Completed)
			{
				command.Cancel();
			}
		}
		
		/// <summary>
		/// Called through cancelTask from the monitor. Cancelling the command asks the driver to
		/// stop the running statement on the worker. CancelAsync sets CancellationPending, which
		/// the DoWork handlers check after their fill returns.
		/// </summary>
		public void CancelProcessing()
		{
			queryStatus = RunState.Cancelled;
			if (command != null)
			{
				if (backgroundWorkerqE.IsBusy)
				{
					command.Cancel();
				}
			}
			if (backgroundWorkerqE.IsBusy)
			{
				backgroundWorkerqE.CancelAsync();
			}
		}
		/// <summary>
		/// Reads page after page until GetMoreRows finds the end; does nothing if no select has
		/// opened a reader.
		/// </summary>
		private void GetAllRows()
		{
			if (reader != null)
			{
				while( !isEOD)
				{
					this.GetMoreRows();
				}
			}
		}
		#endregion

		#region Utility Classes
		/// <summary>
		/// Runs on the worker. The reader stays open on return so that later pages can be read from
		/// it. Errors are shown on the window's thread through Send, which waits for the box to
		/// close; the method then returns 0 and leaves dataTable as Empty left it.
		/// </summary>
		private int FillDataSelect()
		{
			try
			{
				if (reader != null)
				{
					reader.Close();
				}
				if (connectionHandle.State != ConnectionState.Open)
				{
					connectionHandle.Open();
				}
				command = new OdbcCommand(query, connectionHandle);
				// A value of 0 lets the command run with no time limit, so cancelling from the
				// monitor is the way to stop it.
				command.CommandTimeout = 0;
				reader = command.ExecuteReader();
				dataTable = this.GetTable();
			}
			catch(OdbcException odbcE)
			{
				uiContext.Send(delegate { System.Windows.Forms.MessageBox.Show(odbcE.Message); }, null);
				return 0;
			}
			catch(Exception ex)
			{
				uiContext.Send(delegate { System.Windows.Forms.MessageBox.Show(ex.Message); }, null);
				return 0;
			}
			return 1;
		}
		/// <summary>
		/// Cancels any earlier command and closes its reader before running the statement on the
		/// same connection. The affected-row count is discarded, and dataTable becomes an empty
		/// table so the grid shows no rows afterwards.
		/// </summary>
		private int FillDataNonSelect()
		{
			try
			{
				if (command != null)
				{
					command.Cancel();
					if (reader != null)
					{
						reader.Close();
					}
				}
				if (connectionHandle.State != ConnectionState.Open)
				{
					connectionHandle.Open();
				}
				command = new OdbcCommand(query, connectionHandle);
				command.ExecuteNonQuery( );
				dataTable = new DataTable();
			}
			catch(OdbcException odbcE)
			{
				uiContext.Send(delegate { System.Windows.Forms.MessageBox.Show(odbcE.Message); }, null);
				return 0;
			}
			catch(Exception ex)
			{
				uiContext.Send(delegate { System.Windows.Forms.MessageBox.Show(ex.Message); }, null);
				return 0;
			}
			return 1;
		}
		/// <summary>
		/// Builds one column per result field with the reader's field type, renaming repeated names
		/// through GetFieldName, then reads the first page. The page limit comes from the
		/// DataGridBehaviourNumberOfRecords property, with 400 used when it is missing or not a
		/// number.
		/// </summary>
		private DataTable GetTable()
		{
			DataTable resultTable = new DataTable();
			DataColumn tableColumn;
			DataRow row;
			int i;

			for(i = 0; i < reader.FieldCount; i++)
			{
				tableColumn = new DataColumn();
				tableColumn.ColumnName = GetFieldName(reader.GetName(i));
				tableColumn.ReadOnly = true;
				tableColumn.DataType = reader.GetFieldType(i);
				resultTable.Columns.Add(tableColumn);
			} 
			int count = 0;
			int target = 400;
			string maxCount;
			try
			{
				maxCount = guNa.Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourNumberOfRecords);
				if (maxCount != null)
				{
					target = Convert.ToInt32(maxCount);
				}
			}
			catch (Exception)
			{
				target = 400;
			}
			// The loop stops only after count passes target, so a full page holds target + 1 rows.
			// With target 400 and 400 rows, count ends at 400 and isEOD becomes true. With 401
			// rows, count reaches 401 and the loop breaks with isEOD still false; the next
			// GetMoreRows then reads 0 rows and sets isEOD.
			while(reader.Read())
			{
				count += 1;
				row = resultTable.NewRow();
				for(i=0; i<reader.FieldCount; i++)
				{
					row[i] = reader.GetValue(i);
				}
				resultTable.Rows.Add(row);
				if (this.Name.Equals("Records"))
				{
					guNa.Front_Layer.Components.guNaStatusBar.Instance.UpdateStatusBarMessage("Processiong Record: " + resultTable.Rows.Count.ToString());
					
				}
				if (count > target)
				{
					break;
				}
			}
			if (count <= target)
			{
				this.isEOD = true;
				if (this.Name.Equals("Records"))
				{
					guNa.Front_Layer.Components.guNaStatusBar.Instance.UpdateStatusBarMessage("Total Record Fetched: " + resultTable.Rows.Count.ToString());
				}
			}
			else
			{
				if (this.Name.Equals("Records"))
				{
					guNa.Front_Layer.Components.guNaStatusBar.Instance.UpdateStatusBarMessage("Records Fetched: " + resultTable.Rows.Count.ToString() + "{More Rows Exists}");
				}
			}
			return resultTable;
		}
		/// <summary>
		/// Appends the next page from the same open reader to dataTable; the page size comes from
		/// DataGridBehaviourScrollNumberOfRecords, or is 400 when that is missing or invalid.
		/// Values are placed by column position, so dataTable must still have the columns GetTable
		/// made for this reader.
		/// </summary>
		private void GetMoreRows()
		{
			DataRow row;
			int count = 0;
			int target = 400;
			string maxCount;

			try
			{
				maxCount = guNa.Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourScrollNumberOfRecords);
				if (maxCount != null)
				{
					target = Convert.ToInt32(maxCount);
				}
			}
			catch (Exception)
			{
				target = 400;
			}

			while (reader.Read())
			{
				count += 1;
				row = this.dataTable.NewRow();
				for (int i=0; i<reader.FieldCount; i++)
				{
					row[i] = reader[i];
				}
				dataTable.Rows.Add(row);
				if (this.Name.Equals("Records"))
				{
					guNa.Front_Layer.Components.guNaStatusBar.Instance.UpdateStatusBarMessage("Processiong Record: " + dataTable.Rows.Count.ToString());
					
				}
				if (count > target)
				{
					break;
				}
			}

			if (count <= target)
			{
				this.isEOD = true;
				if (this.Name.Equals("Records"))
				{
					guNa.Front_Layer.Components.guNaStatusBar.Instance.UpdateStatusBarMessage("Total Records Fetched: " + dataTable.Rows.Count.ToString());
				}

			}
			else
			{
				if (this.Name.Equals("Records"))
				{
					guNa.Front_Layer.Components.guNaStatusBar.Instance.UpdateStatusBarMessage("Records Fetched: " + dataTable.Rows.Count.ToString() + "{More Rows Exists}");
				}
			}		
			
		}
		
		/// <summary>
		/// A header click sorts instead of reaching the base grid. If rows remain unread, they are
		/// all fetched first, because sorting only reorders rows already in the table. Clicking the
		/// same column again flips the order: Sort "name" becomes "name DESC", and any other value,
		/// including "name DESC", becomes "name".
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Point pos = new Point (e.X, e.Y);
			DataGrid.HitTestInfo ht = HitTest(pos);

			bool isHeader = (ht.Type == HitTestType.ColumnHeader);
			if (isHeader)
			{
				DataGridCell current = this.CurrentCell;
				if (!isEOD)
				{
					backgroundWorkerqE = new System.ComponentModel.BackgroundWorker();
					System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
					backgroundWorkerqE.WorkerSupportsCancellation = true;
					backgroundWorkerqE.DoWork += new DoWorkEventHandler(this.BackgroundWorkerqEDoFetchWork);
					backgroundWorkerqE.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorkRunFetchCompleted);
					// Unbound and hidden here, on the window's own thread, while the worker adds the
					// rows to the table; unbound first, so that the grid puts its edit box away.
					this.DataSource = null;
					this.Visible = false;
					backgroundWorkerqE.RunWorkerAsync();
					processMonitor = new guNa.Front_Layer.Dialog.guNaProcessMonitor(this, cancelTask);
					processMonitor.ShowDialog(this);
					
				}
				// Sorting goes through the table's DefaultView, which is the view a grid bound to
				// a DataTable displays.
				DataTable dt = dataTable;
				DataView dataDv = dt.DefaultView; 
				
				string colName = dt.Columns[ht.Column].ColumnName;
				if (dataDv.Sort == colName)
				{
					dataDv.Sort = colName + " DESC";
				}
				else
				{
					dataDv.Sort = colName;
				}
				// Restores the cell that was current before the click.
				this.CurrentCell = current;
			}
			else
			{
				base.OnMouseDown(e);
			}
		}
		//Change the format of the column/ DataTable
		
		public void ChangeStyle()
		{
			// Replaces all table styles with one built from the bound table's columns, so
			// DataSource must already be a DataTable. Each column is 120 wide, or as wide as its
			// header text when isColumnSizeStandard is false. DateTime columns take their format
			// from DataGridBehaviourDateFormat, or else dd-MMM-yyyy HH:mm:ss.
			this.TableStyles.Clear();
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = ((DataTable)this.DataSource).TableName;
			DataGridTextBoxColumn aColumn;
			foreach (DataColumn column in ((DataTable)this.DataSource).Columns)
			{
				aColumn = new DataGridTextBoxColumn();
				aColumn.MappingName = column.ColumnName;
				aColumn.HeaderText = column.Caption;
				if (Type.GetType("System.DateTime") == column.DataType)
				{
					try
					{
						string value = guNa.Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourDateFormat);
						if (value != null)
						{
							// The stored format passes through String.Format. Without a {0}
							// placeholder it comes back unchanged; a malformed one throws, and the
							// default format is used instead.
							aColumn.Format = String.Format(value, aColumn.TextBox);
						}
						else
						{
							aColumn.Format = String.Format("dd-MMM-yyyy HH:mm:ss", aColumn.TextBox);
						}
					}
					catch (Exception)
					{
						aColumn.Format = String.Format("dd-MMM-yyyy HH:mm:ss", aColumn.TextBox);
					}
				}
				if (isColumnSizeStandard)
				{
					aColumn.Width = 120;
				}
				else
				{
					// The width fits the column name alone; cell contents are not measured.
					Graphics canvas = this.CreateGraphics(); 
					long maxwidth = (long) Math.Ceiling(canvas.MeasureString(column.ColumnName, this.Font).Width);
					canvas.Dispose();
					aColumn.Width = Convert.ToInt32(maxwidth);
				}
				// Text shown for database nulls, applied only when the property is set.
				string nullValue = guNa.Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridBehaviourNullValue);
				if (nullValue != null)
				{
					aColumn.NullText = nullValue;
				}
				ts1.GridColumnStyles.Add(aColumn);
				
			}
			TableStyles.Add(ts1);
		}
		/// <summary>
		/// Returns a total only once every row has been read; while more rows remain it returns
		/// null.
		/// </summary>
		public string RecordCount()
		{
			if (this.isEOD)
			{
				return ((DataTable)this.DataSource).Rows.Count.ToString();
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Rows loaded so far, or 0 when nothing is bound.
		/// </summary>
		public int CurrentCount()
		{
			if (this.DataSource != null)
			{
				return ((DataTable)this.DataSource).Rows.Count;
			}
			return 0;
		}
		
		/// <summary>
		/// Rebuilds the table style with only the columns left checked in the dialog, each 150
		/// wide. Here DateTime columns get the fixed format, not the stored one. Needs a bound
		/// DataTable.
		/// </summary>
		public void ColumnFilter()
		{
			guNa.Front_Layer.Dialog.guNaColumnFilter aCFilter = new guNa.Front_Layer.Dialog.guNaColumnFilter();
			aCFilter.SetSourceColumns(((DataTable)this.DataSource).Columns);
			aCFilter.ShowDialog();

			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = ((DataTable)this.DataSource).TableName;
			CheckedListBox selectedColoum = aCFilter.GetSelectedColumns();
			DataGridTextBoxColumn aColumn;

			foreach (DataColumn column in ((DataTable)this.DataSource).Columns)
			{
				aColumn = new DataGridTextBoxColumn();
				aColumn.MappingName = column.ColumnName;
				aColumn.HeaderText = column.Caption;
				if (Type.GetType("System.DateTime") == column.DataType)
				{
					aColumn.Format = String.Format("dd-MMM-yyyy HH:mm:ss", aColumn.TextBox);
				}
				aColumn.Width = 150;
				// Columns are matched by name against the checked items.
				if (selectedColoum.CheckedItems.Contains(column.ColumnName))
				{
					ts1.GridColumnStyles.Add(aColumn);
				}
			}
			TableStyles.Clear();
			TableStyles.Add(ts1);
			
		}
		/// <summary>
		/// Opens only when rows are shown. If the dialog reports a change, its edited query text
		/// runs as a new query and replaces the current result.
		/// </summary>
		public void DataFilter()
		{
			if (this.DataSource != null && ((DataTable)this.DataSource).Rows.Count > 0)
			{
				guNa.Front_Layer.Dialog.guNaDataFilter aDataFilter= new guNa.Front_Layer.Dialog.guNaDataFilter(query);
				aDataFilter.SetSourceColumns(((DataTable)this.DataSource).Columns);
				aDataFilter.ShowDialog();
				if (aDataFilter.isChanged)
				{
					Run(aDataFilter.queryTB.Text);
				}
			}
		}
		
		public DataTable GetDataTable()
		{
			return (DataTable)this.DataSource;
		}
		
		/// <summary>
		/// Counts how often the raw name has already appeared in this result and appends that
		/// count: columns id, id, id come out as id, id_1, id_2. The raw name is stored each time,
		/// so later counts stay correct.
		/// </summary>
		private string GetFieldName(string currName)
		{
			int count = 0;
			foreach (string tempName in this.fieldName)
			{
				if (tempName.Equals(currName))
				{
					count += 1;
				}
			}
			if (count == 0)
			{
				this.fieldName.Add(currName);
			}
			else
			{
				this.fieldName.Add(currName);
				currName = currName + "_" + count++;
			}
			return currName;
		}
		/// <summary>
		/// Applies the stored font only when both the name and the size are set. The size is at
		/// least 6: "4" gives 6, "12" gives 12, and text that does not parse leaves 10.
		/// </summary>
		private void UpdateProperty()
		{
			string fontValue, fontSize;
			fontValue = guNa.Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridGeneralFont);
			fontSize = guNa.Back_Layer.Properties.Properties.Instance.GetValue(PropertyStructure.DataGridGeneralFontSize);
			if (fontValue == null || fontSize == null)
			{
				return;
			}
			FontFamily fontF = new FontFamily(fontValue);
			FontStyle fontS = FontStyle.Regular;
			float fontSizeF = 10.0F;
			try
			{
				fontSizeF = Math.Max(6, float.Parse(fontSize));
			}
			catch (Exception)
			{
				
			}
			this.Font = new Font(fontF, fontSizeF, fontS);
		}
		/// <summary>
		/// Moves the vertical scroll bar to the given row through GridVScrolled and makes that row
		/// current; does nothing when no table is bound.
		/// </summary>
		public void ScrollTo(int rowNumber)
		{
			if (this.DataSource != null)
			{
				this.GridVScrolled(this, new ScrollEventArgs(ScrollEventType.LargeIncrement, rowNumber));
				this.CurrentRowIndex = rowNumber;
			}
		}
		protected override void GridVScrolled(object sender, ScrollEventArgs se)
		{
			base.GridVScrolled(sender, se);
			// Mono's DataGrid never raises Scroll itself.
			OnScroll(EventArgs.Empty);
		}
		/// <summary>
		/// Loads the next page once the bottom row is in view: with 401 rows, 20 rows visible and
		/// the bar at 381, 20 + 381 &gt;= 401 triggers a fetch. The handler is removed while it
		/// runs, because ScrollTo goes through GridVScrolled, which raises Scroll again.
		/// AcceptChanges marks the new rows as unchanged, and the old scroll position is restored.
		/// </summary>
		private void guNaGrid_Scroll(object sender, EventArgs e)
		{
			int tableSize = ((DataTable)this.DataSource).Rows.Count; 
			if (this.VisibleRowCount + this.VertScrollBar.Value >= tableSize)
			{
				int position = this.VertScrollBar.Value;
				this.Scroll -= new EventHandler(this.guNaGrid_Scroll);
				this.GetMoreRows();
				((DataTable)this.DataSource).AcceptChanges();
				this.ScrollTo(position);
				this.Scroll += new EventHandler(this.guNaGrid_Scroll);
			}
		}
		#endregion //Utility Classes
		
	}
}
