using System;
using System.Windows.Forms;

using guNa.Front_Layer.Components;

namespace guNa.Front_Layer.Dialog.Configuration {
	public partial class DebugSettings : IBaseConfiguration {
		
		public DebugSettings(string configName): base(configName) {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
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
		}
		
		/// <summary>
		/// Wired on Load, not in the designer, so the Checked = true set on noneBt during
		/// InitializeComponent runs no handler.
		/// </summary>
		private void DebugSettingsLoad(object sender, EventArgs e) {
			errorBt.CheckedChanged += new EventHandler(ErrorOptionChanged);
			paranoiaBt.CheckedChanged += new EventHandler(ParanoiaOptionChanged);
			noneBt.CheckedChanged += new EventHandler(NoneOptionChanged);
		}

		void ErrorOptionChanged(object sender, EventArgs e) {
			// Acts only when this button becomes checked. Unchecking the others raises their
			// CheckedChanged, but they do nothing while unchecked, so there is no loop.
			if( errorBt.Checked ) {
				paranoiaBt.Checked = false;
				noneBt.Checked = false;
			}
		}
		
		void ParanoiaOptionChanged(object sender, EventArgs e) {
			if( paranoiaBt.Checked ) {
				errorBt.Checked = false;
				noneBt.Checked = false;
			}
		}
		
		void NoneOptionChanged(object sender, EventArgs e) {
			if( noneBt.Checked ) {
				errorBt.Checked = false;
				paranoiaBt.Checked = false;
			}
		}
	}
}
