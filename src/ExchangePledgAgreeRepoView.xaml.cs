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
        /// <summary>
        /// Counts SelectedBondChanged events since construction; its parity picks the product code
        /// handed to the bid component.
        /// </summary>
        private int _count = 0;
        private ExchangePledgAgreeRepoPlugin _plugin;
        public ExchangePledgAgreeRepoView(ExchangePledgAgreeRepoPlugin plugin)
        {
            InitializeComponent();
            _plugin = plugin;
            Init(_plugin.Id, _plugin._context.UserCode, dockingManager);
            compExchangePledgAgreeRepoCreateOrder.SelectedBondChanged += (s, e) =>
            {
                var model = e.Value;
                _count++;
                // The first, third and other odd-numbered events set "000"; even-numbered events
                // set "600".
                if (_count % 2 == 0)
                {
                    bid.ProductInfo = new QuoteProductInfo() { Code = "600" };
                }
                else
                {
                    bid.ProductInfo = new QuoteProductInfo() { Code = "000" };
                }
            };
        }
    }
}
