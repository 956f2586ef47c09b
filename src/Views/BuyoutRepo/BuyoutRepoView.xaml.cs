/*
 * Code-behind for the buyout-repo layout: the constructor loads the XAML, creates a
 * BuyoutRepoViewModel from this view and the plugin, runs the component hook, fills create-order
 * and bond base-info data, binds the view model and registers the layout with the plugin id, user
 * code and docking manager.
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

namespace ZALRIREN.Plugins.InstructionManage.Views.BuyoutRepo
{
    /// <summary>
    /// BuyoutRepoView.xaml 的交互逻辑
    /// </summary>
    public partial class BuyoutRepoView : FCLayoutPluginBase
    {
        BuyoutRepoPlugin _plugin;//界面信息
        BuyoutRepoViewModel _viewModel;
        
        public BuyoutRepoView(BuyoutRepoPlugin plugin)
        {
            InitializeComponent();
            _plugin = plugin;

            _viewModel = new BuyoutRepoViewModel(this, plugin);

            InitCompViewModels();

            _viewModel.InitCreateOrderViewData();

            _viewModel.InitBondBaseInfoViewData();

            DataContext = _viewModel;

            // Last step, after InitializeComponent has created dockingManager.
            base.Init(plugin.Id, _plugin._context.UserCode, dockingManager);
        }

        private void InitCompViewModels() {

        }
    }
}
