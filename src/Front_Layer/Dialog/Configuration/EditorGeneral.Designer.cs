namespace guNa.Front_Layer.Dialog.Configuration {
	partial class EditorGeneral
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
			this.fontSizeCB = new System.Windows.Forms.ComboBox();
			this.foreGroundColourLB = new System.Windows.Forms.Label();
			this.size = new System.Windows.Forms.Label();
			this.italic = new System.Windows.Forms.CheckBox();
			this.bold = new System.Windows.Forms.CheckBox();
			this.fontTypeCB = new System.Windows.Forms.ComboBox();
			this.fontList = new System.Windows.Forms.Label();
			this.fontGB = new System.Windows.Forms.GroupBox();
			this.foregroundCB = new System.Windows.Forms.ComboBox();
			this.previewTB = new System.Windows.Forms.TextBox();
			this.backgroundCB = new System.Windows.Forms.ComboBox();
			this.backgroundColourLB = new System.Windows.Forms.Label();
			this.previewGB = new System.Windows.Forms.GroupBox();
			this.fontAttribGB = new System.Windows.Forms.GroupBox();
			this.underlined = new System.Windows.Forms.CheckBox();
			this.colorGB = new System.Windows.Forms.GroupBox();
			this.fontGB.SuspendLayout();
			this.previewGB.SuspendLayout();
			this.fontAttribGB.SuspendLayout();
			this.colorGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// fontSizeCB
			// 
			this.fontSizeCB.FormattingEnabled = true;
			this.fontSizeCB.Location = new System.Drawing.Point(283, 40);
			this.fontSizeCB.Name = "fontSizeCB";
			this.fontSizeCB.Size = new System.Drawing.Size(60, 21);
			this.fontSizeCB.TabIndex = 3;
			// 
			// foreGroundColourLB
			// 
			this.foreGroundColourLB.Location = new System.Drawing.Point(6, 71);
			this.foreGroundColourLB.Name = "foreGroundColourLB";
			this.foreGroundColourLB.Size = new System.Drawing.Size(113, 23);
			this.foreGroundColourLB.TabIndex = 3;
			this.foreGroundColourLB.Text = "Foreground Colour";
			// 
			// size
			// 
			this.size.Location = new System.Drawing.Point(283, 16);
			this.size.Name = "size";
			this.size.Size = new System.Drawing.Size(60, 21);
			this.size.TabIndex = 2;
			this.size.Text = "Size";
			// 
			// italic
			// 
			this.italic.Location = new System.Drawing.Point(30, 49);
			this.italic.Name = "italic";
			this.italic.Size = new System.Drawing.Size(102, 24);
			this.italic.TabIndex = 1;
			this.italic.Text = "Italic";
			this.italic.UseVisualStyleBackColor = false;
			// 
			// bold
			// 
			this.bold.Location = new System.Drawing.Point(30, 19);
			this.bold.Name = "bold";
			this.bold.Size = new System.Drawing.Size(102, 24);
			this.bold.TabIndex = 0;
			this.bold.Text = "Bold";
			this.bold.UseVisualStyleBackColor = true;
			// 
			// fontTypeCB
			// 
			this.fontTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fontTypeCB.FormattingEnabled = true;
			this.fontTypeCB.Location = new System.Drawing.Point(15, 40);
			this.fontTypeCB.Name = "fontTypeCB";
			this.fontTypeCB.Size = new System.Drawing.Size(220, 21);
			this.fontTypeCB.TabIndex = 1;
			// 
			// fontList
			// 
			this.fontList.Location = new System.Drawing.Point(15, 16);
			this.fontList.Name = "fontList";
			this.fontList.Size = new System.Drawing.Size(77, 21);
			this.fontList.TabIndex = 0;
			this.fontList.Text = "Type";
			// 
			// fontGB
			// 
			this.fontGB.Controls.Add(this.fontSizeCB);
			this.fontGB.Controls.Add(this.size);
			this.fontGB.Controls.Add(this.fontTypeCB);
			this.fontGB.Controls.Add(this.fontList);
			this.fontGB.Location = new System.Drawing.Point(3, 216);
			this.fontGB.Name = "fontGB";
			this.fontGB.Size = new System.Drawing.Size(391, 69);
			this.fontGB.TabIndex = 10;
			this.fontGB.TabStop = false;
			this.fontGB.Text = "Font";
			// 
			// foregroundCB
			// 
			this.foregroundCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.foregroundCB.FormattingEnabled = true;
			this.foregroundCB.Location = new System.Drawing.Point(6, 87);
			this.foregroundCB.Name = "forgroundCB";
			this.foregroundCB.Size = new System.Drawing.Size(208, 21);
			this.foregroundCB.TabIndex = 4;
			// 
			// previewTB
			// 
			this.previewTB.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.previewTB.Location = new System.Drawing.Point(49, 12);
			this.previewTB.Multiline = true;
			this.previewTB.Name = "previewTB";
			this.previewTB.ReadOnly = true;
			this.previewTB.Size = new System.Drawing.Size(312, 57);
			this.previewTB.TabIndex = 1;
			this.previewTB.Text = "This is a Sample Text";
			this.previewTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// backgroundCB
			// 
			this.backgroundCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.backgroundCB.FormattingEnabled = true;
			this.backgroundCB.Location = new System.Drawing.Point(6, 38);
			this.backgroundCB.Name = "backgroundCB";
			this.backgroundCB.Size = new System.Drawing.Size(208, 21);
			this.backgroundCB.TabIndex = 0;
			// 
			// backgroundColourLB
			// 
			this.backgroundColourLB.Location = new System.Drawing.Point(6, 22);
			this.backgroundColourLB.Name = "backgroundColourLB";
			this.backgroundColourLB.Size = new System.Drawing.Size(113, 23);
			this.backgroundColourLB.TabIndex = 2;
			this.backgroundColourLB.Text = "Background Colour";
			// 
			// previewGB
			// 
			this.previewGB.Controls.Add(this.previewTB);
			this.previewGB.Location = new System.Drawing.Point(3, 3);
			this.previewGB.Name = "previewGB";
			this.previewGB.Size = new System.Drawing.Size(391, 75);
			this.previewGB.TabIndex = 7;
			this.previewGB.TabStop = false;
			this.previewGB.Text = "Preview ";
			// 
			// fontAttribGB
			// 
			this.fontAttribGB.Controls.Add(this.underlined);
			this.fontAttribGB.Controls.Add(this.italic);
			this.fontAttribGB.Controls.Add(this.bold);
			this.fontAttribGB.Location = new System.Drawing.Point(232, 84);
			this.fontAttribGB.Name = "fontAttribGB";
			this.fontAttribGB.Size = new System.Drawing.Size(162, 126);
			this.fontAttribGB.TabIndex = 9;
			this.fontAttribGB.TabStop = false;
			this.fontAttribGB.Text = "Text Attributes";
			// 
			// underlined
			// 
			this.underlined.Location = new System.Drawing.Point(30, 79);
			this.underlined.Name = "underlined";
			this.underlined.Size = new System.Drawing.Size(102, 24);
			this.underlined.TabIndex = 2;
			this.underlined.Text = "Underlined";
			this.underlined.UseVisualStyleBackColor = true;
			// 
			// colorGB
			// 
			this.colorGB.Controls.Add(this.foregroundCB);
			this.colorGB.Controls.Add(this.foreGroundColourLB);
			this.colorGB.Controls.Add(this.backgroundCB);
			this.colorGB.Controls.Add(this.backgroundColourLB);
			this.colorGB.Location = new System.Drawing.Point(3, 84);
			this.colorGB.Name = "colorGB";
			this.colorGB.Size = new System.Drawing.Size(223, 126);
			this.colorGB.TabIndex = 8;
			this.colorGB.TabStop = false;
			this.colorGB.Text = "Colour";
			// 
			// EditorGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.fontGB);
			this.Controls.Add(this.previewGB);
			this.Controls.Add(this.fontAttribGB);
			this.Controls.Add(this.colorGB);
			this.Name = "EditorGeneral";
			this.Size = new System.Drawing.Size(400, 291);
			this.fontGB.ResumeLayout(false);
			this.previewGB.ResumeLayout(false);
			this.previewGB.PerformLayout();
			this.fontAttribGB.ResumeLayout(false);
			this.colorGB.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox colorGB;
		private System.Windows.Forms.CheckBox underlined;
		private System.Windows.Forms.GroupBox fontAttribGB;
		private System.Windows.Forms.GroupBox previewGB;
		private System.Windows.Forms.Label backgroundColourLB;
		private System.Windows.Forms.ComboBox backgroundCB;
		private System.Windows.Forms.TextBox previewTB;
		private System.Windows.Forms.ComboBox foregroundCB;
		private System.Windows.Forms.GroupBox fontGB;
		private System.Windows.Forms.Label fontList;
		private System.Windows.Forms.ComboBox fontTypeCB;
		private System.Windows.Forms.CheckBox bold;
		private System.Windows.Forms.CheckBox italic;
		private System.Windows.Forms.Label size;
		private System.Windows.Forms.Label foreGroundColourLB;
		private System.Windows.Forms.ComboBox fontSizeCB;
	}
}
