/*
 * Code-behind for the bond lending view. Its constructor builds the view model, lets it set up the
 * create-order component and subscribe to its events, binds itself to the view model, and then
 * registers the layout with the plugin id, user code and docking manager.
 */
namespace ZALRIREN.Plugins.InstructionManage.Views.BondLending
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using Framework.FCClientInfrastructure;
    using ZALRIREN.Plugins.InstructionManage.ViewModels;
    using Alnonex.AvalonDock;

    /// <summary>
    /// Interaction logic for BondLendingView.xaml
    /// </summary>
    public partial class BondLendingView : FCLayoutPluginBase
    {
        /// <summary>
        /// 通过这个插件获取API接口和一些数据
        /// </summary>
        private BondLendingPlugin _plugin;

        private BondLendingViewModel _viewModel;

        /// <summary>
        /// Called by BondLendingPlugin.ProvideView. It throws ArgumentException when the plugin's
        /// menu item yields no menu id.
        /// </summary>
        public BondLendingView(BondLendingPlugin plugin)
        {
            // Runs first so the XAML-named CompCreateOrder and dockingManager exist before the
            // view model reaches them.
            InitializeComponent();

            _plugin = plugin;
            _viewModel = new BondLendingViewModel(this, plugin);
            InitCompViewModels();
            // Must precede InitBondBaseInfoViewData. Event wiring happens only if the component's
            // ICompCreateOrderOutFunction is non-null when the next call runs.
            _viewModel.InitCreateOrderViewData();
            _viewModel.InitBondBaseInfoViewData();

            // Set after setup, so bindings start against a view model whose component is already
            // initialised.
            this.DataContext = _viewModel;
            // 挂载基本组件
            this.Init(plugin.Id, _plugin._context.UserCode, dockingManager);
        }

        private void InitCompViewModels()
        {
        }
    }
}
