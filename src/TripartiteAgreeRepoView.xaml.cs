/*
 * Code-behind for the tripartite-agreement repo layout; it keeps the owning plugin and passes the
 * plugin id, the user code from the plugin's context and the XAML docking manager to the layout
 * base.
 */
using ZALRIREN.Framework.FCClientInfrastructure;
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.AvalonDock;
using System.Windows;
using System.Windows.Controls;

namespace ZALRIREN.Plugins.InstructionManage
{
    /// <summary>
    /// TripartiteAgreeRepoView.xaml 的交互逻辑
    /// </summary>
    public partial class TripartiteAgreeRepoView : FCLayoutPluginBase
    {
        TripartiteAgreeRepoPlugin _plugin;//界面信息

        public TripartiteAgreeRepoView(TripartiteAgreeRepoPlugin plugin)
        {
            InitializeComponent();
            _plugin = plugin;

            // Must follow InitializeComponent, since dockingManager is created by the XAML.
            base.Init(plugin.Id, _plugin._context.UserCode, dockingManager);
        }
    }
}
