/*
 * Shows how long an operation has run, refreshed each second by a UI timer started in the
 * constructor, and offers Cancel. Cancel sets processStatus to Cancelled and queues cancelMethod
 * through the host control's BeginInvoke, so the click returns without waiting for it. The caller
 * reads processStatus and timeSpan, and closing the form disposes the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using guNa.Back_Layer.Components;

namespace guNa.Front_Layer.Dialog
{
	public class guNaProcessMonitor : Form
	{
		protected MethodInvoker cancelMethod;
		protected Control host;
		Timer Clock;
		DateTime queryStartTime;
		public TimeSpan timeSpan;	
		public RunState processStatus = RunState.Running;
		
		public guNaProcessMonitor(Control host, MethodInvoker cancelMth)
		{	
			InitializeComponent();
			cancelMethod = cancelMth;
			this.host = host;
			
			Clock = new Timer();
			Clock.Interval = 1000;
			Clock.Start();
			Clock.Tick+=new EventHandler(Timer_Tick);
			queryStartTime = DateTime.Now;
		}
		
		public void Timer_Tick(object sender, EventArgs eArgs)
		{
			if(sender == Clock){
				timeSpan = DateTime.Now.Subtract(queryStartTime);
				// Shows hours, minutes and seconds padded to two digits, so 1 h 2 min 5 s shows as
				// 01:02:05; whole days are not shown.
				queryStatusLb.Text = String.Format("{0}:{1}:{2}",
												timeSpan.Hours.ToString("00"),
												timeSpan.Minutes.ToString("00"),
												timeSpan.Seconds.ToString("00"));												
			}
		}
		
		// The clock stops with the dialog, so a closed dialog neither ticks nor stays alive.
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			Clock.Dispose();
			base.OnFormClosed(e);
		}
		
		void QueryStatusCancelbtClick(object sender, EventArgs e)
		{
			processStatus = RunState.Cancelled;
			// BeginInvoke runs cancelMethod later on the host's thread instead of inside this
			// click handler.
			host.BeginInvoke(cancelMethod);

		}
		
		#region UI_Specs

		private System.Windows.Forms.Label queryStatusLb;
		protected System.Windows.Forms.Button queryStatusCancelbt;		
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.queryStatusLb = new System.Windows.Forms.Label();
			this.queryStatusCancelbt = new System.Windows.Forms.Button();
			
			this.SuspendLayout();
			this.queryStatusLb.AutoSize = true;
			this.queryStatusLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, 
										System.Drawing.FontStyle.Bold, 
										System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.queryStatusLb.Location = new System.Drawing.Point(62, 27);
			this.queryStatusLb.Name = "queryStatusLb";
			this.queryStatusLb.Size = new System.Drawing.Size(76, 16);
			this.queryStatusLb.TabIndex = 3;
			this.queryStatusLb.Text = "Running...";
			this.queryStatusCancelbt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.queryStatusCancelbt.Location = new System.Drawing.Point(63, 59);
			this.queryStatusCancelbt.Name = "queryStatusCancelbt";
			this.queryStatusCancelbt.Size = new System.Drawing.Size(72, 24);
			this.queryStatusCancelbt.TabIndex = 2;
			this.queryStatusCancelbt.Text = "Cancel";
			this.queryStatusCancelbt.Click += new System.EventHandler(this.QueryStatusCancelbtClick);
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(201, 110);
			this.ControlBox = false;
			this.Controls.Add(this.queryStatusLb);
			this.Controls.Add(this.queryStatusCancelbt);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "guNaProcessMonitor";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Query Progress";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
