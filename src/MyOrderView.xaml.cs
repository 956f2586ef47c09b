/*
 * Code-behind for a tabbed order view: it binds the supplied view model, initialises three
 * order-list components from the plugin's contexts, then shares each component's data context with
 * the search bar and approval panel on the same tab. Collapsing the tab control resets one grid
 * row per tab.
 */
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.Core;
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.AvalonDock;
using System.Windows;
using System.Windows.Controls;

using ZALRIREN.Plugins.InstructionManage.Views.OrderManage;

namespace ZALRIREN.Plugins.InstructionManage
{
    /// <summary>
    /// MyOrderView.xaml 的交互逻辑
    /// </summary>
    public partial class MyOrderView : UserControl
    {
        public MyOrderView(OrderManageViewModel viewModel, OrderManagePlugin plugin)
        {
            InitializeComponent();

            this.DataContext = viewModel;

            CompCurrentOrderSummary.InitDataContext(plugin._dataCenterContext, plugin._coreContext, plugin._loggerContext, plugin._context);
            CompBondOrderList.InitDataContext(plugin._dataCenterContext, plugin._coreContext, plugin._loggerContext, plugin._context);
            CompPledgeRepoOrderList.InitDataContext(plugin._dataCenterContext, plugin._coreContext, plugin._loggerContext, plugin._context);

            // These reads come after the InitDataContext calls, so each search bar and approval
            // panel works on the same object its list component uses once that component is
            // initialised; the pledge-repo tab has only a search bar.
            CompSummaryTabSearchBar.DataContext = CompCurrentOrderSummary.DataContext;
            CompBondTabSearchBar.DataContext = CompBondOrderList.DataContext;
            CompPledgeRepoTabSearchBar.DataContext = CompPledgeRepoOrderList.DataContext;
            CompApprovalDetail.DataContext = CompCurrentOrderSummary.DataContext;
            CompApprovalDetailBond.DataContext = CompBondOrderList.DataContext;

        }

        private void ZalrirenTabControl_Collapsed(object sender, RoutedEventArgs e) {
            // A GridUnitType.Auto length ignores its numeric value, so each fourth row shrinks to
            // fit its content.
            BondRowFour.Height = new GridLength(0, GridUnitType.Auto);
            SummaryRowFour.Height = new GridLength(0, GridUnitType.Auto);
            PledgeRepoRowFour.Height = new GridLength(0, GridUnitType.Auto);
        }
    }
}
