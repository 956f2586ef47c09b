/*
 * Builds the pledge agreed-repo view, registers its layout under the plugin id and user code, and
 * links the order component's bond selection to the bid quote component.
 */
using ZALRIREN.Framework.FCClientInfrastructure;
using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
using ZALRIREN.Framework.Components;

namespace ZALRIREN.Plugins.InstructionManage
{
    /// <summary>
    /// ExchangePledgAgreeRepoView.xaml 的交互逻辑
    /// </summary>
    public partial class ExchangePledgAgreeRepoView : FCLayoutPluginBase
    {
        private ExchangePledgAgreeRepoPlugin _plugin;
        public ExchangePledgAgreeRepoView(ExchangePledgAgreeRepoPlugin plugin)
        {
            InitializeComponent();
            _plugin = plugin;
            Init(_plugin.Id, _plugin._context.UserCode, dockingManager);
            // The handler reads e.Value.security_code, so each raised event must carry a selected
            // bond value.
            compExchangePledgAgreeRepoCreateOrder.SelectedBondChanged += (s, e) =>
            {
                // The bid component quotes the bond that was selected.
                bid.ProductInfo = new QuoteProductInfo() { Code = e.Value.security_code };
            };
        }
    }
}
