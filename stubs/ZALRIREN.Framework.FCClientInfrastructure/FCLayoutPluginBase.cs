// Stand-in for the client's own library ZALRIREN.Framework.FCClientInfrastructure, which is not to be had here.
using System.Windows.Controls;
using Alnonex.AvalonDock;

namespace ZALRIREN.Framework.FCClientInfrastructure
{
    /// <summary>
    /// Base of the screens whose components sit in a <see cref="DockingManager"/>.
    /// </summary>
    public class FCLayoutPluginBase : UserControl
    {
        /// <summary>
        /// Ties the screen's layout to its plug-in and user. The stand-in keeps no saved layouts,
        /// so the layout stays as the XAML gives it.
        /// </summary>
        protected void Init(string pluginId, string userCode, DockingManager dockingManager)
        {
        }
    }
}
