/*
 * Shows seven editor behaviour options as check boxes and moves them between those controls and
 * the shared property store. The constructor loads the stored values once through GetSettings, and
 * Apply writes every current check state back as the text of a bool.
 */
using System.Data;
using System.Windows.Forms;

using guNa.Front_Layer.Components;

namespace guNa.Front_Layer.Dialog.Configuration {
	public partial class EditorBehaviour : IBaseConfiguration {
		public EditorBehaviour(string configName): base(configName) {
			InitializeComponent();
			// Runs after InitializeComponent because it sets the check boxes created there.
			GetSettings();
		}
		
		/// <summary>
		/// Each stored value is compared with the exact text "True", so "true", "False", an empty
		/// string or null all leave the box unchecked. This matches what Apply writes, because
		/// bool.ToString gives "True" or "False".
		/// </summary>
		void GetSettings() {
			string	temp = "";
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorBehaviourMoveBehindEOL);
			caretMoveCB.Checked = ( temp == "True");

			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorBehaviourShowLineNumber);
			showLineNumCB.Checked = ( temp == "True");
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorBehaviourConvertTabToSpaces);
			convTabsToSpaceCB.Checked = ( temp == "True");
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorBehaviourShowEOL);
			showEOLMarkerCB.Checked = ( temp == "True");
			
			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorBehaviourShowSpaces);
			showSpacesCB.Checked = ( temp == "True");

			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorBehaviourShowTabs);
			showTabsCB.Checked = ( temp == "True");

			temp = guNa.Back_Layer.Properties.Properties.Instance.GetValue(global::PropertyStructure.EditorBehaviourAutoInsertBraces);
			autoInsCurlCB.Checked = ( temp == "True");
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
			// All seven keys are written on every Apply, whether or not the user changed them, so
			// a key that held any text other than "True" now holds "False" for its unchecked box.
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorBehaviourMoveBehindEOL, caretMoveCB.Checked.ToString());
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorBehaviourShowLineNumber, showLineNumCB.Checked.ToString());
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorBehaviourConvertTabToSpaces, convTabsToSpaceCB.Checked.ToString());
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorBehaviourShowEOL, showEOLMarkerCB.Checked.ToString());
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorBehaviourShowSpaces, showSpacesCB.Checked.ToString());
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorBehaviourShowTabs, showTabsCB.Checked.ToString());
			guNa.Back_Layer.Properties.Properties.Instance.UpdateValue(global::PropertyStructure.EditorBehaviourAutoInsertBraces, autoInsCurlCB.Checked.ToString());			
		}
	}
}
