/*
 * Settings page for the data grid font. It fills one combo with installed families that have a
 * regular style and another with sizes 6 to 24, selects the stored pair, and redraws a sample text
 * box whenever either changes. The constructor order matters: the lists are filled, then the
 * change handlers are attached, then the stored values are selected, so only the stored selection
 * reaches the preview. Apply writes the chosen family and the size text back to the shared
 * properties; Restore does nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using guNa.Front_Layer.Components;
using guNa.Back_Layer.Properties;

namespace guNa.Front_Layer.Dialog.Configuration
{
	public class DataGridGeneral : IBaseConfiguration
	{
	public DataGridGeneral(String configName):base(configName)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			UpdateComponents();
			
			//specific to Instance
			Load += DataGridGeneralLoad;
			fontCB.SelectedIndexChanged += FontDetailsChanged;
			fontSizeCB.SelectedIndexChanged += FontDetailsChanged;
			
			GetSettings();
		}
		void DataGridGeneralLoad(object sender, EventArgs e)
		{
			
		}
		public override void Restore()
		{
		}
		public override void Apply()
		{
			// A stored font that is not installed leaves no selection; it is then kept as stored.
			if (fontCB.SelectedItem != null)
				Properties.Instance.UpdateValue(PropertyStructure.DataGridGeneralFont,fontCB.SelectedItem.ToString());
			// The size combo accepts typed text, so whatever it holds is stored unchecked.
			Properties.Instance.UpdateValue(PropertyStructure.DataGridGeneralFontSize,fontSizeCB.Text);
		}
		void GetSettings()
		{   
			string storedValue = Properties.Instance.GetValue(PropertyStructure.DataGridGeneralFont);
			// FindString takes the first item that starts with the stored text, ignoring case; no
			// match gives -1, which clears the selection.
			fontCB.SelectedIndex = fontCB.FindString(storedValue);
			
			storedValue = Properties.Instance.GetValue(PropertyStructure.DataGridGeneralFontSize);
			// Size items are ints matched by their text: a stored "8" selects index 2, since the
			// list starts at 6.
			fontSizeCB.SelectedIndex = fontSizeCB.FindString(storedValue);
		}

		void UpdateComponents()
		{
			//Enumerate Font Families
			InstalledFontCollection fontCollec = new InstalledFontCollection();
			foreach (FontFamily ft in fontCollec.Families)
			{
				// Only regular-style families are listed because the preview always builds a
				// Regular font.
				if (ft.IsStyleAvailable(FontStyle.Regular))
				{
					fontCB.Items.Add(ft.Name);
				}
			}
			fontCollec.Dispose();
			fontCB.SelectedIndex = 0;
			//Update FontSize CB
			for (int fontSize = 6; fontSize < 25; fontSize++)
				fontSizeCB.Items.Add(fontSize);
			fontSizeCB.SelectedIndex = 0;
		}

		void FontDetailsChanged(object sender,EventArgs e)
		{
			// No font is selected when the stored one is not installed; the preview stays as it is.
			if (fontCB.SelectedItem == null)
				return;
			FontFamily family = new FontFamily(fontCB.SelectedItem.ToString());
			FontStyle style = FontStyle.Regular;
			float size = 10f;
			try
			{
				// Sizes below 6 are raised to 6; text that does not parse leaves the 10 set above.
				size = Math.Max(6,float.Parse(fontSizeCB.Text));
			}
			
			catch(Exception)
			{
			 // painting will done with a small size
			}
			
			previewTB.Font = new Font(family,size,style);
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox fontCB;
		private System.Windows.Forms.TextBox previewTB;
		private System.Windows.Forms.GroupBox previewGB;
		private System.Windows.Forms.Label fontList;
		private System.Windows.Forms.Label size;
		private System.Windows.Forms.GroupBox fontGB;
		private System.Windows.Forms.ComboBox fontSizeCB;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.fontSizeCB = new System.Windows.Forms.ComboBox();
			this.fontGB = new System.Windows.Forms.GroupBox();
			this.size = new System.Windows.Forms.Label();
			this.fontCB = new System.Windows.Forms.ComboBox();
			this.fontList = new System.Windows.Forms.Label();
			this.previewGB = new System.Windows.Forms.GroupBox();
			this.previewTB = new System.Windows.Forms.TextBox();
			this.fontGB.SuspendLayout();
			this.previewGB.SuspendLayout();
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
			// fontGB
			// 
			this.fontGB.Controls.Add(this.fontSizeCB);
			this.fontGB.Controls.Add(this.size);
			this.fontGB.Controls.Add(this.fontCB);
			this.fontGB.Controls.Add(this.fontList);
			this.fontGB.Location = new System.Drawing.Point(3, 84);
			this.fontGB.Name = "fontGB";
			this.fontGB.Size = new System.Drawing.Size(391, 69);
			this.fontGB.TabIndex = 11;
			this.fontGB.TabStop = false;
			this.fontGB.Text = "Font";
			// 
			// size
			// 
			this.size.Location = new System.Drawing.Point(283, 16);
			this.size.Name = "size";
			this.size.Size = new System.Drawing.Size(60, 21);
			this.size.TabIndex = 2;
			this.size.Text = "Size";
			// 
			// fontCB
			// 
			this.fontCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fontCB.FormattingEnabled = true;
			this.fontCB.Location = new System.Drawing.Point(15, 40);
			this.fontCB.Name = "fontCB";
			this.fontCB.Size = new System.Drawing.Size(220, 21);
			this.fontCB.TabIndex = 1;
			// 
			// fontList
			// 
			this.fontList.Location = new System.Drawing.Point(15, 16);
			this.fontList.Name = "fontList";
			this.fontList.Size = new System.Drawing.Size(77, 21);
			this.fontList.TabIndex = 0;
			this.fontList.Text = "Type";
			// 
			// previewGB
			// 
			this.previewGB.Controls.Add(this.previewTB);
			this.previewGB.Location = new System.Drawing.Point(3, 3);
			this.previewGB.Name = "previewGB";
			this.previewGB.Size = new System.Drawing.Size(391, 75);
			this.previewGB.TabIndex = 12;
			this.previewGB.TabStop = false;
			this.previewGB.Text = "Preview ";
			// 
			// previewTB
			// 
			this.previewTB.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.previewTB.Enabled = false;
			this.previewTB.ForeColor = System.Drawing.SystemColors.WindowText;
			this.previewTB.Location = new System.Drawing.Point(49, 12);
			this.previewTB.Multiline = true;
			this.previewTB.Name = "previewTB";
			this.previewTB.ReadOnly = true;
			this.previewTB.Size = new System.Drawing.Size(312, 57);
			this.previewTB.TabIndex = 1;
			this.previewTB.Text = "This is a Sample Text";
			this.previewTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// DataGridGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.previewGB);
			this.Controls.Add(this.fontGB);
			this.Name = "DataGridGeneral";
			this.Size = new System.Drawing.Size(400, 291);
			this.fontGB.ResumeLayout(false);
			this.previewGB.ResumeLayout(false);
			this.previewGB.PerformLayout();
			this.ResumeLayout(false);
		}
  }
}
