/*
 * Abstract base for settings pages that are user controls. Each subclass gets a name when it is
 * built, which GetConfigurationName returns unchanged. Each subclass must supply Apply and
 * Restore.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace guNa.Front_Layer.Components
{
    public abstract class IBaseConfiguration : UserControl
    {
        private readonly string configurationName;

        public IBaseConfiguration(string configName)
        {
            configurationName = configName;
            // Anchoring left and right makes the control's width follow its parent. With neither
            // Top nor Bottom set, its height stays fixed.
            Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }

        public string GetConfigurationName()
        {
            return configurationName;
        }

        public abstract void Apply();
        public abstract void Restore();

        #region Component Designer generated code
        //Required by the Windows Form Designer
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
