/*
 * Code-behind for the order-distribution layout: the constructor loads the XAML, creates an
 * OrderDistributionViewModel from this view and the plugin, fills create-order and bond base-info
 * data, sets up the bond-position component, binds the view model and registers the layout with
 * its base.
 */
using ZALRIREN.Framework.FCClientInfrastructure;
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.DataCenter;
using Alnonex.AvalonDock;
using System.Windows.Controls;
using System.Windows;
using ZALRIREN.Framework.Core;

using ZALRIREN.Plugins.InstructionManage.ViewModels;

namespace ZALRIREN.Plugins.InstructionManage.Views.OrderDistribution
{
    /// <summary>
    /// OrderDistributionView.xaml 的交互逻辑
    /// </summary>
    public partial class OrderDistributionView : FCLayoutPluginBase
    {
        OrderDistributionPlugin _plugin;//界面信息
        OrderDistributionViewModel _viewModel;
        
        public OrderDistributionView(OrderDistributionPlugin plugin)
        {
            InitializeComponent();
            _plugin = plugin;

            _viewModel = new OrderDistributionViewModel(this, plugin);

            _viewModel.InitCreateOrderViewData();

            _viewModel.InitBondBaseInfoViewData();

            // Here the component is initialised after the view model's data, using the plugin's
            // data-center and logger contexts with null as the third argument.
            InitCompViewModels();

            DataContext = _viewModel;

            base.Init(plugin.Id, _plugin._context.UserCode, dockingManager);
        }

        private void InitCompViewModels() {
            CompBondPosition.InitViewModel(_plugin._dataCenterContext, _plugin._loggerContext, null);
        }

    }
}
