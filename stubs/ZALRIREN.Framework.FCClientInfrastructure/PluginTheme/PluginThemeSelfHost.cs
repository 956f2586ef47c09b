// Stand-in for the client's own library ZALRIREN.Framework.FCClientInfrastructure, which is not to be had here.
using Alnonex.AvalonDock;

namespace ZALRIREN.Framework.FCClientInfrastructure.PluginTheme
{
    /// <summary>
    /// A plug-in's docking manager, handed to the theme manager so that it follows the theme.
    /// </summary>
    public class PluginThemeSelfHost
    {
        public PluginThemeSelfHost(DockingManager dockingManager)
        {
            DockingManager = dockingManager;
        }

        /// <summary>
        /// The docking manager that takes the theme.
        /// </summary>
        public DockingManager DockingManager { get; }
    }
}
