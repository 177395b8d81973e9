/*
 * Counts the rows a query returns over ODBC while a modal progress dialog is shown, with support
 * for cancelling. Run opens the connection, starts a BackgroundWorker whose work handler executes
 * the query and counts rows, then blocks in the dialog. The completion handler closes the dialog
 * and the connection and publishes the count as a string. CancelProcessing, which is handed to the
 * dialog, cancels the command and the worker and clears the count. Callers read queryStatus and
 * count after Run returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Threading;
using guNa.Back_Layer.Components;
using guNa.Front_Layer.Dialog;



namespace guNa.Back_Layer.Utilities
{
	public class RecordCount : Form
	{
        private BackgroundWorker backgroundWorkerqE;
        
        private MethodInvoker cancelTask;
        private guNaProcessMonitor processMonitor;
        /// <summary>
        /// Set to Running at the start, and to Completed or Cancelled by the completion or cancel
        /// handlers. A worker error also ends as Cancelled.
        /// </summary>
        public RunState queryStatus;
        
        private OdbcConnection connectionHandle;

        private OdbcCommand command;
        private OdbcDataReader reader;

        /// <summary>
        /// Holds the row count as text, set only when the completion handler does not end with
        /// Cancelled. CancelProcessing sets it to null.
        /// </summary>
        public string count;
        private int recordCount;
        private string query;
        // The window's own thread, where the worker's error boxes are shown.
        private SynchronizationContext uiContext = SynchronizationContext.Current;

        public RecordCount(string conString, string qry)
        {
            query = qry;
            connectionHandle = new OdbcConnection(conString);
        }

        /// <summary>
        /// The cancel delegate is given to the progress dialog. ShowDialog blocks here until the
        /// completion handler closes the dialog.
        /// </summary>
        public void Run()
        {
            // A worker still running from an earlier call is only asked to stop, and Run does not
            // wait for it before starting a new one.
            if (backgroundWorkerqE != null && backgroundWorkerqE.IsBusy)
                backgroundWorkerqE.CancelAsync();
            try
            {
                if (connectionHandle.State != ConnectionState.Open)
                    connectionHandle.Open();

                cancelTask += new MethodInvoker(CancelProcessing);
                
                
                backgroundWorkerqE = new BackgroundWorker();
                queryStatus = RunState.Running;
                
                CheckForIllegalCrossThreadCalls = false;

                backgroundWorkerqE.WorkerSupportsCancellation = true;
                backgroundWorkerqE.DoWork += new DoWorkEventHandler(BackgroundWorkerqEDoSelectWork);
                backgroundWorkerqE.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkRunSelectCompleted);
                backgroundWorkerqE.RunWorkerAsync();

                processMonitor = new guNaProcessMonitor(this,cancelTask);
                processMonitor.ShowDialog(this);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void BackgroundWorkerqEDoSelectWork(object sender, DoWorkEventArgs e)
        {
            queryStatus = RunState.Running;
            GetTotalRecordCount();
  
            // Cancellation is checked only after GetTotalRecordCount returns. There is no check
            // inside the row loop.
            if (backgroundWorkerqE.CancellationPending)
            {   
                System.Threading.Thread.Sleep(1200);
                e.Cancel = true;
            }           
        }

        /*
         *  BackGround Task Completed -- Clean-Up
         */
        private void BackgroundWorkRunSelectCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error from GetTotalRecordCount is treated like a cancel, so no count is stored.
            if (e.Cancelled)
                queryStatus = RunState.Cancelled;                
            else if (e.Error != null)
                queryStatus = RunState.Cancelled;
            else
                queryStatus = RunState.Completed;

            if (processMonitor != null)
            {
                processMonitor.processStatus = RunState.Completed;
                processMonitor.Close();
                if (processMonitor.processStatus == RunState.Cancelled)
                    queryStatus = RunState.Cancelled;

                processMonitor = null;
            }
            // The connection is closed after every run, and Run reopens it on the next call.
            if (connectionHandle != null)
               connectionHandle.Close();
            
            if(queryStatus != RunState.Cancelled)
                count = recordCount.ToString();
        }

        /*
         *  Task Cancel 
         */
        private void CancelProcessing()
        {
            // The count is cleared here, but if the worker still finishes without error or
            // cancellation, the completion handler recomputes the status as Completed and sets
            // count again.
            queryStatus = RunState.Cancelled;
            if (command != null && backgroundWorkerqE.IsBusy)
                command.Cancel();
            if (backgroundWorkerqE.IsBusy)
                backgroundWorkerqE.CancelAsync();
            if (connectionHandle != null)
                connectionHandle.Close();

            count = null;
        }


        private void GetTotalRecordCount()
        {
            try
            {
                // The connection is reopened if a handler closed it, so the worker can start on a
                // closed handle.
                if (connectionHandle.State != ConnectionState.Open)
                    connectionHandle.Open();

                command = new OdbcCommand(query, connectionHandle);
                // A timeout of zero sets no time limit, so a long query runs until it ends or the
                // command is cancelled.
                command.CommandTimeout = 0;
                reader = command.ExecuteReader();
                // Every row is fetched over ODBC just to count it, so the cost grows with the size
                // of the result. Each run counts from zero.
                recordCount = 0;
                while (reader.Read())
                    ++recordCount;
            }
            catch (OdbcException exc)
            {
                // Errors are shown here and passed on, so the worker completes with the error
                // and no count is stored.
                uiContext.Send(delegate { MessageBox.Show(exc.Message); }, null);
                throw;
            }
            catch (System.Exception ex)
            {
                uiContext.Send(delegate { MessageBox.Show(ex.Message); }, null);
                throw;
            }
        }
		
	}
}
