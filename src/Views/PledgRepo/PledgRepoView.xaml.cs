/*
 * Code-behind for the PledgRepo layout: the constructor loads the XAML, creates a
 * PledgRepoViewModel from this view and the plugin, runs the component hook, fills create-order
 * and bond base-info data, binds the view model, then registers the layout with the plugin id,
 * user code and docking manager.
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

namespace ZALRIREN.Plugins.InstructionManage.Views.PledgRepo
{
    /// <summary>
    /// PledgRepoView.xaml 的交互逻辑
    /// </summary>
    public partial class PledgRepoView : FCLayoutPluginBase
    {
        PledgRepoPlugin _plugin;//界面信息
        PledgRepoViewModel _viewModel;
        
        public PledgRepoView(PledgRepoPlugin plugin)
        {
            InitializeComponent();
            _plugin = plugin;

            _viewModel = new PledgRepoViewModel(this, plugin);

            InitCompViewModels();

            _viewModel.InitCreateOrderViewData();

            _viewModel.InitBondBaseInfoViewData();

            // The view model is bound only after both data initialisations have run.
            DataContext = _viewModel;

            base.Init(plugin.Id, _plugin._context.UserCode, dockingManager);
        }

        private void InitCompViewModels() {

        }
    }
}
