/*
 * Code-behind for the credit lending view. The constructor creates the view model, which
 * initialises the create-order component only when a menu id exists and then subscribes to its
 * bond and portfolio events. It then makes the view model the DataContext and registers the layout
 * with the plugin id, user code and docking manager.
 */
namespace ZALRIREN.Plugins.InstructionManage.Views.CreditLending
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using Framework.FCClientInfrastructure;
    using ZALRIREN.Plugins.InstructionManage.ViewModels;
    using Alnonex.AvalonDock;
    using ZALRIREN.Framework.Models;

    /// <summary>
    /// Interaction logic for CreditLendingView.xaml
    /// </summary>
    public partial class CreditLendingView : FCLayoutPluginBase
    {
        /// <summary>
        /// 通过这个插件获取API接口和一些数据
        /// </summary>
        private CreditLendingPlugin _plugin;

        private CreditLendingViewModel _viewModel;

        /// <summary>
        /// Called by CreditLendingPlugin.ProvideView. A missing menu id does not stop construction
        /// here, because the view model then skips component setup.
        /// </summary>
        public CreditLendingView(CreditLendingPlugin plugin)
        {
            // Runs first so the XAML-named CompCreateOrder and dockingManager exist before the
            // view model uses them.
            InitializeComponent();

            _plugin = plugin;
            _viewModel = new CreditLendingViewModel(this, plugin);
            InitCompViewModels();
            // Must run before InitBondBaseInfoViewData. Event wiring happens only if
            // ICompCreateOrderOutFunction is non-null by then.
            _viewModel.InitCreateOrderViewData();
            _viewModel.InitBondBaseInfoViewData();

            // Assigned after setup, so bindings see a view model whose component has already been
            // prepared.
            this.DataContext = _viewModel;
            // 挂载基本组件
            this.Init(plugin.Id, _plugin._context.UserCode, dockingManager);
        }

        private void InitCompViewModels()
        {
        }
    }
}
