/*
 * Code-behind for the bond-trade layout. The constructor loads the XAML, builds a
 * BondTradeViewModel from this view and the plugin, initialises the bond-position component, fills
 * the create-order and bond base-info data, binds the view model and finally registers the layout
 * with its base.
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

namespace ZALRIREN.Plugins.InstructionManage.Views.BondTrade
{
    /// <summary>
    /// BondTradeView.xaml 的交互逻辑
    /// </summary>
    public partial class BondTradeView : FCLayoutPluginBase
    {
        BondTradePlugin _plugin;//界面信息
        BondTradeViewModel _viewModel;
        
        public BondTradeView(BondTradePlugin plugin)
        {
            InitializeComponent();
            _plugin = plugin;

            _viewModel = new BondTradeViewModel(this, plugin);

            // Runs before the view model's data initialisation, so CompBondPosition is first set
            // up with the plugin's data-center and logger contexts, with null as the third
            // argument.
            InitCompViewModels();

            _viewModel.InitCreateOrderViewData();

            _viewModel.InitBondBaseInfoViewData();

            DataContext = _viewModel;

            base.Init(plugin.Id, _plugin._context.UserCode, dockingManager);
        }

        private void InitCompViewModels() {
            CompBondPosition.InitViewModel(_plugin._dataCenterContext,_plugin._loggerContext,null);
        }
    }
}
