/*
 * Builds the agreed-repo view, connects its view model to the plugin before binding, and then
 * registers the layout under the plugin id and user code.
 */
using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
using ZALRIREN.Framework.FCClientInfrastructure;

namespace ZALRIREN.Plugins.InstructionManage
{
    /// <summary>
    /// ExchangeAgreeRepoView.xaml 的交互逻辑
    /// </summary>
    public partial class ExchangeAgreeRepoView : FCLayoutPluginBase
    {
        private ExchangeAgreeRepoPlugin _plugin;
        private ExchangeAgreeRepoViewModel _viewModel;
        public ExchangeAgreeRepoView(ExchangeAgreeRepoPlugin plugin)
        {
            InitializeComponent();
            _plugin = plugin;
            _viewModel = new ExchangeAgreeRepoViewModel(this, plugin);
            // This must follow InitializeComponent, because it initializes named child components
            // that the markup creates.
            _viewModel.InitCompViewModel();
            this.DataContext = _viewModel;
            Init(plugin.Id, _plugin._context.UserCode, dockingManager);
        }
    }
}
