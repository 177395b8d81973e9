/*
 * Tree node that carries a configuration control, which it anchors to stretch horizontally and
 * exposes along with that control's name.
 */
using System;
using System.Windows.Forms;

// The Front Layer
namespace guNa.Front_Layer.Components{
    public class ConfigurationNode: TreeNode{
        private IBaseConfiguration confControl;

        /// <summary>
        /// Leaves the control null, so both getters fail on a node built this way.
        /// </summary>
        public ConfigurationNode() {
        }
        public ConfigurationNode(String nodeName, IBaseConfiguration inControl) : base(nodeName) {
            confControl = inControl;
            confControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        }

        public String GetConfigurationName() {
            return confControl.GetConfigurationName();
        }
        public IBaseConfiguration GetConfigurationControl() {
            return confControl;
        }
    }
}
