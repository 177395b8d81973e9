namespace guNa.Front_Layer.Dialog.Configuration
{
	partial class DebugSettings
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.debugGB = new System.Windows.Forms.GroupBox();
			this.noneBt = new System.Windows.Forms.RadioButton();
			this.paranoiaBt = new System.Windows.Forms.RadioButton();
			this.errorBt = new System.Windows.Forms.RadioButton();
			this.debugGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// debugGB
			// 
			this.debugGB.Controls.Add(this.noneBt);
			this.debugGB.Controls.Add(this.paranoiaBt);
			this.debugGB.Controls.Add(this.errorBt);
			this.debugGB.Location = new System.Drawing.Point(3, 3);
			this.debugGB.Name = "debugGB";
			this.debugGB.Size = new System.Drawing.Size(394, 160);
			this.debugGB.TabIndex = 0;
			this.debugGB.TabStop = false;
			this.debugGB.Text = "Debug Settings";
			// 
			// noneBt
			// 
			this.noneBt.Checked = true;
			this.noneBt.Enabled = false;
			this.noneBt.Location = new System.Drawing.Point(60, 100);
			this.noneBt.Name = "noneBt";
			this.noneBt.Size = new System.Drawing.Size(214, 24);
			this.noneBt.TabIndex = 3;
			this.noneBt.TabStop = true;
			this.noneBt.Text = "Debug Off";
			this.noneBt.UseVisualStyleBackColor = true;
			// 
			// paranoiaBt
			// 
			this.paranoiaBt.Enabled = false;
			this.paranoiaBt.Location = new System.Drawing.Point(60, 70);
			this.paranoiaBt.Name = "paranoiaBt";
			this.paranoiaBt.Size = new System.Drawing.Size(214, 24);
			this.paranoiaBt.TabIndex = 2;
			this.paranoiaBt.TabStop = true;
			this.paranoiaBt.Text = "Paranoia     (Everything)";
			this.paranoiaBt.UseVisualStyleBackColor = true;
			// 
			// errorBt
			// 
			this.errorBt.Enabled = false;
			this.errorBt.Location = new System.Drawing.Point(60, 40);
			this.errorBt.Name = "errorBt";
			this.errorBt.Size = new System.Drawing.Size(271, 24);
			this.errorBt.TabIndex = 1;
			this.errorBt.TabStop = true;
			this.errorBt.Text = "Error            (Error Message)";
			this.errorBt.UseVisualStyleBackColor = true;
			// 
			// DebugSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.debugGB);
			this.Name = "DebugSettings";
			this.Size = new System.Drawing.Size(400, 291);
			this.Load += new System.EventHandler(this.DebugSettingsLoad);
			this.debugGB.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.GroupBox debugGB;
		private System.Windows.Forms.RadioButton errorBt;
		private System.Windows.Forms.RadioButton noneBt;
		private System.Windows.Forms.RadioButton paranoiaBt;
	}
}
