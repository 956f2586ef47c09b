// Stand-in for the client's component library ZALRIREN.Framework.Components, which is not to be had here.
using System;
using System.Windows.Controls;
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
    /// draws nothing.
    /// </summary>
    public class CompBidOffer : UserControl
    {
        public QuoteProductInfo ProductInfo { get; set; }
    }

    /// <summary>
    /// A product whose quotes are shown.
    /// </summary>
    public class QuoteProductInfo
    {
        public string Code { get; set; }
    }

    /// <summary>
    /// The bond positions component; the stand-in draws nothing.
    /// </summary>
    public class CompBondPosition : UserControl
    {
        public void InitViewModel(IDataCenterContext dataCenterContext, ILoggerContext loggerContext, string name)
        {
        }

        /// <summary>
        /// Shows the positions of another portfolio.
        /// </summary>
        public void OnCombiUnitChanged(int? portfolioId)
        {
        }
    }

    // Components that the stand-in draws nothing of.
    public class CompCashAvailable : UserControl
    {
    }

    public class CompBondBaseInfo : UserControl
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

    public class CompBondOrderDetail : UserControl
    {
    }

    public class CompPledgeRepoOrderDetail : UserControl
    {
    }
}
