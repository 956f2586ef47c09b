// Stand-in for the client's component library ZALRIREN.Framework.Components, which is not to be had here.
using System;
using System.Windows.Controls;
using System.Windows.Data;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.DataCenter;
using ZALRIREN.Framework.Models;

namespace ZALRIREN.Framework.Components
{
    /// <summary>
    /// The exchange agreed repo order-entry component; the stand-in draws nothing.
    /// </summary>
    public class CompCreateExchangeAgreeRepo : UserControl
    {
        public void InitDataContext(IDataCenterContext dataCenterContext, ILoggerContext loggerContext, CompCreateOrModifyOrderParameter parameter)
        {
        }
    }

    /// <summary>
    /// The exchange pledged agreed repo order-entry component: leaving its bond code field with a
    /// code in it raises <see cref="SelectedBondChanged"/>.
    /// </summary>
    public class CompExchangePledgAgreeRepoCreateOrder : UserControl
    {
        public CompExchangePledgAgreeRepoCreateOrder()
        {
            var securityCode = new TextBox();
            securityCode.LostFocus += (s, e) =>
            {
                if (securityCode.Text.Length != 0)
                {
                    SelectedBondChanged?.Invoke(this, new SelectedBondChangedEventArgs(new Bond { security_code = securityCode.Text }));
                }
            };
            Content = new StackPanel { Children = { new TextBlock { Text = "Bond code" }, securityCode } };
        }

        public event EventHandler<SelectedBondChangedEventArgs> SelectedBondChanged;
    }

    /// <summary>
    /// The bond that was chosen.
    /// </summary>
    public class SelectedBondChangedEventArgs : EventArgs
    {
        public SelectedBondChangedEventArgs(Bond value)
        {
            Value = value;
        }

        public Bond Value { get; }
    }

    /// <summary>
    /// The bid and offer component, showing the quotes of <see cref="ProductInfo"/>; the stand-in
    /// shows the product's code.
    /// </summary>
    public class CompBidOffer : UserControl
    {
        private readonly TextBlock _code = new TextBlock();

        public CompBidOffer()
        {
            Content = _code;
        }

        public QuoteProductInfo ProductInfo
        {
            set { _code.Text = value?.Code; }
        }
    }

    /// <summary>
    /// A product whose quotes are shown.
    /// </summary>
    public class QuoteProductInfo
    {
        public string Code { get; set; }
    }

    /// <summary>
    /// The bond positions component; the stand-in shows the id of the portfolio whose positions
    /// it would show.
    /// </summary>
    public class CompBondPosition : UserControl
    {
        private readonly TextBlock _portfolioId = new TextBlock();

        public CompBondPosition()
        {
            Content = _portfolioId;
        }

        public void InitViewModel(IDataCenterContext dataCenterContext, ILoggerContext loggerContext, string name)
        {
        }

        /// <summary>
        /// Shows the positions of another portfolio.
        /// </summary>
        public void OnCombiUnitChanged(int? portfolioId)
        {
            _portfolioId.Text = portfolioId?.ToString();
        }
    }

    // Components that the stand-in draws nothing of.
    public class CompCashAvailable : UserControl
    {
    }

    public class CompQuotePanel : UserControl
    {
    }

    public class CompCreateTripartiteAgreeRepo : UserControl
    {
    }

    public class CompCurrentOrderSearchBar : UserControl
    {
    }

    public class CompBondMyOrderSearchBar : UserControl
    {
    }

    public class CompPledgeRepoMyOrderSearchBar : UserControl
    {
    }

    public class CompApprovalDetail : UserControl
    {
    }

    /// <summary>
    /// A bond's base information: the stand-in shows the security_code and market_no of the
    /// BondBaseInfo of the view model it inherits, and nothing while that is null.
    /// </summary>
    public class CompBondBaseInfo : UserControl
    {
        public CompBondBaseInfo()
        {
            var securityCode = new TextBlock();
            securityCode.SetBinding(TextBlock.TextProperty, new Binding("BondBaseInfo.security_code"));
            var marketNo = new TextBlock();
            marketNo.SetBinding(TextBlock.TextProperty, new Binding("BondBaseInfo.market_no") { StringFormat = " {0}" });
            Content = new StackPanel { Orientation = Orientation.Horizontal, Children = { securityCode, marketNo } };
        }
    }

    /// <summary>
    /// An order's detail: the stand-in shows the businType and orderStatus of the order that is
    /// its data context.
    /// </summary>
    public abstract class CompOrderDetailBase : UserControl
    {
        protected CompOrderDetailBase()
        {
            var detail = new TextBlock();
            detail.SetBinding(TextBlock.TextProperty, new MultiBinding
            {
                StringFormat = "businType {0}, orderStatus {1}",
                Bindings = { new Binding("businType"), new Binding("orderStatus") },
            });
            Content = detail;
        }
    }

    public class CompBondOrderDetail : CompOrderDetailBase
    {
    }

    public class CompPledgeRepoOrderDetail : CompOrderDetailBase
    {
    }
}
