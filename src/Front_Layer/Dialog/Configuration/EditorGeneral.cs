/*
 * Lets the user pick the editor's background and foreground colours, font family, size, bold,
 * italic and underline, with a sample text box showing the result. The constructor fills the
 * lists, attaches the change handlers and then loads the stored values, so the loading itself
 * drives the handlers and the preview opens in the stored look. The colour handlers colour the
 * preview from the selected name, and FontDetailsChanged rebuilds the preview font from all five
 * font controls. Apply writes the current choices back to the shared property store as text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

using guNa.Front_Layer.Components;

namespace guNa.Front_Layer.Dialog.Configuration {
	public partial class EditorGeneral : IBaseConfiguration {
		public EditorGeneral(string configName): base(configName) {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Filling the lists and selecting index 0 happens before any handler is attached, so
			// these defaults do not touch the preview; the handlers are attached before
			// GetSettings so the stored values do.
			UpdateComponents();
			
			this.Load						+= new EventHandler(ControlLoad);
			
			this.backgroundCB.SelectedIndexChanged	+= new EventHandler(BgColorChanged);
			this.foregroundCB.SelectedIndexChanged	+= new EventHandler(FgColorChanged);
			
			this.fontTypeCB.SelectedIndexChanged	+= new EventHandler(FontDetailsChanged);
			this.fontSizeCB.SelectedIndexChanged	+= new EventHandler(FontDetailsChanged);
			this.bold.CheckedChanged				+= new EventHandler(FontDetailsChanged);
			this.italic.CheckedChanged				+= new EventHandler(FontDetailsChanged);
			this.underlined.CheckedChanged			+= new EventHandler(FontDetailsChanged);
			
			GetSettings();
		}
		
		void GetSettings() {
			string temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorDisplayBackGroundColour);
			// FindStringExact returns the item equal to the stored text, ignoring case, so "Gray"
			// does not select "GrayText". If nothing matches it returns -1, which leaves no item
			// selected.
			this.backgroundCB.SelectedIndex = this.backgroundCB.FindStringExact(temp);

			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorDisplayForeGroundColour);
			this.foregroundCB.SelectedIndex = this.foregroundCB.FindStringExact(temp);
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorDisplayFont);
			// FindString matches by prefix, ignoring case, and takes the first item that begins
			// with the stored text; a stored name that no item starts with gives -1 and no font.
			this.fontTypeCB.SelectedIndex = this.fontTypeCB.FindString(temp);
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorDisplayFontSize);
			// Sizes are matched the same way against the texts "6" to "24": a stored "8" selects
			// index 2, while a stored "2" selects "20", the first item beginning with 2.
			this.fontSizeCB.SelectedIndex = this.fontSizeCB.FindString(temp);
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorDisplayBold);
			this.bold						.Checked = (temp == "True");
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorDisplayItalic);
			this.italic						.Checked = (temp == "True");
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorDisplayUnderlined);
			this.underlined					.Checked = (temp == "True");
		}
		
		/// <summary>
		/// Undo all the changes performed by the user 
		/// </summary>
		public override void Restore() {
		}
		
		/// <summary>
		/// Save all the changes performed by the user.
		/// </summary>
		public override void Apply() {
			// A list with nothing selected (the stored value is not in it) keeps the stored value.
			if( this.backgroundCB.SelectedItem != null )
				guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorDisplayBackGroundColour, this.backgroundCB.SelectedItem.ToString());
			if( this.foregroundCB.SelectedItem != null )
				guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorDisplayForeGroundColour, this.foregroundCB.SelectedItem.ToString());

			if( this.fontTypeCB.SelectedItem != null )
				guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorDisplayFont, this.fontTypeCB.SelectedItem.ToString());
			// The size is saved from Text rather than SelectedItem, and the box keeps the default
			// editable drop-down style, so any text typed into it is stored as is.
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorDisplayFontSize, this.fontSizeCB.Text);

			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorDisplayBold, this.bold.Checked.ToString());
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorDisplayItalic, this.italic.Checked.ToString());
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorDisplayUnderlined, this.underlined.Checked.ToString());
		}
		
		void UpdateComponents() {
			// Each KnownColor name, such as "Red" or "Control", is listed as text; Color.FromName
			// turns the chosen text back into a colour in the preview handlers.
			string[] items = Enum.GetNames(typeof(KnownColor));
			this.backgroundCB.Items.AddRange(items);
			this.foregroundCB.Items.AddRange(items);
			this.backgroundCB.SelectedIndex = 0;
			this.foregroundCB.SelectedIndex = 0;
			
			InstalledFontCollection fonts = new InstalledFontCollection();
			foreach(FontFamily font in fonts.Families) {
				// Only families with a regular face are offered, since the preview falls back to
				// Regular when no style box applies.
				if( font.IsStyleAvailable(FontStyle.Regular) ) {
					this.fontTypeCB.Items.Add(font.Name);
				}
			}
			fonts.Dispose();
			this.fontTypeCB.SelectedIndex	= 0;
			
			for( int i = 6 ; i < 25 ; ++i ) {
				this.fontSizeCB.Items.Add(i);
			}
			this.fontSizeCB.SelectedIndex	= 0;
		}
		
		void ControlLoad(object sender, EventArgs e) {
		}
		
		void BgColorChanged(object sender, EventArgs e) {
			// With no colour selected the preview keeps its colour.
			if( this.backgroundCB.SelectedItem == null )
				return;
			this.previewTB.BackColor =	Color.FromName(this.backgroundCB.SelectedItem.ToString());
		}
		
		void FgColorChanged(object sender, EventArgs e) {
			if( foregroundCB.SelectedItem == null )
				return;
			previewTB.ForeColor =	Color.FromName(foregroundCB.SelectedItem.ToString());
		}
		
		void FontDetailsChanged(object sender, EventArgs e) {
			if( this.fontTypeCB.SelectedItem == null )
				return;
			FontFamily fontFamily		= new FontFamily(this.fontTypeCB.SelectedItem.ToString());
			// A style the family cannot render is dropped instead of requested. Italic is also
			// dropped when the family has bold and italic faces but no bold italic one.
			bool bold					=	fontFamily.IsStyleAvailable(FontStyle.Bold) && this.bold.Checked;
			bool italic					=	fontFamily.IsStyleAvailable(FontStyle.Italic) && this.italic.Checked
												&&	( !bold || fontFamily.IsStyleAvailable(FontStyle.Bold | FontStyle.Italic) );
			bool underlined				=	fontFamily.IsStyleAvailable(FontStyle.Underline) && this.underlined.Checked;
			// Regular is the zero value, so assigning Bold outright and OR-ing the others builds
			// the combined style; bold and underline checked on a family with both faces gives
			// Bold | Underline.
			FontStyle style				=	FontStyle.Regular;
			if( bold )			style	=	FontStyle.Bold;
			if( italic )		style	|=	FontStyle.Italic;
			if( underlined )	style	|=	FontStyle.Underline;
			// Falls back to 10 when the size text does not parse and raises any value below 6 to
			// 6: "4" gives 6, "abc" gives 10, "12" gives 12.
			float size					=	10;
			try {
				size					=	Math.Max(6, Single.Parse(fontSizeCB.Text)); 
			} catch (Exception) {
			}
			
			previewTB.Font	= new Font(fontFamily, size, style);
		}
	}
}
