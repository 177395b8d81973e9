namespace guNa.Front_Layer.Dialog.Configuration
{
	partial class EditorBehaviour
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
			this.behaviour = new System.Windows.Forms.GroupBox();
			this.autoInsCurlCB = new System.Windows.Forms.CheckBox();
			this.showTabsCB = new System.Windows.Forms.CheckBox();
			this.showSpacesCB = new System.Windows.Forms.CheckBox();
			this.showEOLMarkerCB = new System.Windows.Forms.CheckBox();
			this.showLineNumCB = new System.Windows.Forms.CheckBox();
			this.convTabsToSpaceCB = new System.Windows.Forms.CheckBox();
			this.caretMoveCB = new System.Windows.Forms.CheckBox();
			this.behaviour.SuspendLayout();
			this.SuspendLayout();
			// 
			// behaviour
			// 
			this.behaviour.Controls.Add(this.autoInsCurlCB);
			this.behaviour.Controls.Add(this.showTabsCB);
			this.behaviour.Controls.Add(this.showSpacesCB);
			this.behaviour.Controls.Add(this.showEOLMarkerCB);
			this.behaviour.Controls.Add(this.showLineNumCB);
			this.behaviour.Controls.Add(this.convTabsToSpaceCB);
			this.behaviour.Controls.Add(this.caretMoveCB);
			this.behaviour.Location = new System.Drawing.Point(3, 3);
			this.behaviour.Name = "behaviour";
			this.behaviour.Size = new System.Drawing.Size(394, 285);
			this.behaviour.TabIndex = 0;
			this.behaviour.TabStop = false;
			this.behaviour.Text = "Behaviour Options";
			// 
			// autoInsCurlCB
			// 
			this.autoInsCurlCB.Location = new System.Drawing.Point(16, 199);
			this.autoInsCurlCB.Name = "autoInsCurlCB";
			this.autoInsCurlCB.Size = new System.Drawing.Size(258, 24);
			this.autoInsCurlCB.TabIndex = 6;
			this.autoInsCurlCB.Text = "Auto Insert Curly Braces";
			this.autoInsCurlCB.UseVisualStyleBackColor = true;
			// 
			// showTabsCB
			// 
			this.showTabsCB.Location = new System.Drawing.Point(16, 169);
			this.showTabsCB.Name = "showTabsCB";
			this.showTabsCB.Size = new System.Drawing.Size(258, 24);
			this.showTabsCB.TabIndex = 5;
			this.showTabsCB.Text = "Show Tabs";
			this.showTabsCB.UseVisualStyleBackColor = true;
			// 
			// showSpacesCB
			// 
			this.showSpacesCB.Location = new System.Drawing.Point(16, 139);
			this.showSpacesCB.Name = "showSpacesCB";
			this.showSpacesCB.Size = new System.Drawing.Size(258, 24);
			this.showSpacesCB.TabIndex = 4;
			this.showSpacesCB.Text = "Show Spaces";
			this.showSpacesCB.UseVisualStyleBackColor = true;
			// 
			// showEOLMarkerCB
			// 
			this.showEOLMarkerCB.Location = new System.Drawing.Point(16, 109);
			this.showEOLMarkerCB.Name = "showEOLMarkerCB";
			this.showEOLMarkerCB.Size = new System.Drawing.Size(258, 24);
			this.showEOLMarkerCB.TabIndex = 3;
			this.showEOLMarkerCB.Text = "Show EOL (End Of Line ) Marker";
			this.showEOLMarkerCB.UseVisualStyleBackColor = true;
			// 
			// showLineNumCB
			// 
			this.showLineNumCB.Location = new System.Drawing.Point(16, 79);
			this.showLineNumCB.Name = "showLineNumCB";
			this.showLineNumCB.Size = new System.Drawing.Size(258, 24);
			this.showLineNumCB.TabIndex = 2;
			this.showLineNumCB.Text = "Show Line Numbers";
			this.showLineNumCB.UseVisualStyleBackColor = true;
			// 
			// convTabsToSpaceCB
			// 
			this.convTabsToSpaceCB.Location = new System.Drawing.Point(16, 49);
			this.convTabsToSpaceCB.Name = "convTabsToSpaceCB";
			this.convTabsToSpaceCB.Size = new System.Drawing.Size(258, 24);
			this.convTabsToSpaceCB.TabIndex = 1;
			this.convTabsToSpaceCB.Text = "Convert Tabs to Spaces";
			this.convTabsToSpaceCB.UseVisualStyleBackColor = true;
			// 
			// caretMoveCB
			// 
			this.caretMoveCB.Location = new System.Drawing.Point(16, 19);
			this.caretMoveCB.Name = "caretMoveCB";
			this.caretMoveCB.Size = new System.Drawing.Size(258, 24);
			this.caretMoveCB.TabIndex = 0;
			this.caretMoveCB.Text = "Can Move Cursor Behind End Of Line";
			this.caretMoveCB.UseVisualStyleBackColor = true;
			// 
			// EditorBehaviour
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.behaviour);
			this.Name = "EditorBehaviour";
			this.Size = new System.Drawing.Size(400, 291);
			this.behaviour.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.CheckBox autoInsCurlCB;
		private System.Windows.Forms.CheckBox showTabsCB;
		private System.Windows.Forms.CheckBox showSpacesCB;
		private System.Windows.Forms.CheckBox showEOLMarkerCB;
		private System.Windows.Forms.CheckBox showLineNumCB;
		private System.Windows.Forms.CheckBox convTabsToSpaceCB;
		private System.Windows.Forms.CheckBox caretMoveCB;
		private System.Windows.Forms.GroupBox behaviour;
	}
}
