// Stand-in for the client's component library ZALRIREN.Framework.Components, which is not to be had here.
using System;
using System.Windows.Controls;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.DataCenter;

namespace ZALRIREN.Framework.Components
{
    /// <summary>
    /// What an order-entry component tells its screen.
    /// </summary>
    public interface ICompCreateOrderOutFunction
    {
        /// <summary>
        /// A bond was chosen by its code and market number; a null code when the bond is cleared.
        /// </summary>
        event Action<string, int> OnChooseBond;

        /// <summary>
        /// A portfolio was chosen by its id; null when it is cleared.
        /// </summary>
        event Action<int?> OnChoosePortfolio;
    }

    /// <summary>
    /// What the buyout repo order-entry component tells its screen.
    /// </summary>
    public interface ICompCreateBuyoutRepoOrderOutFunction : ICompCreateOrderOutFunction
    {
    }

    /// <summary>
    /// An order-entry component: a bond code, a market number and a portfolio id to enter. Leaving
    /// a field raises the choice it makes.
    /// </summary>
    public abstract class CompCreateOrderBase<TParameter> : UserControl, ICompCreateOrderOutFunction
    {
        private readonly TextBox _securityCode = new TextBox();
        private readonly TextBox _marketNo = new TextBox();
        private readonly TextBox _portfolioId = new TextBox();

        protected CompCreateOrderBase()
        {
            _securityCode.LostFocus += (s, e) => ChooseBond();
            _marketNo.LostFocus += (s, e) => ChooseBond();
            _portfolioId.LostFocus += (s, e) => OnChoosePortfolio?.Invoke(int.TryParse(_portfolioId.Text, out var portfolioId) ? portfolioId : (int?)null);
            Content = new StackPanel
            {
                Children =
                {
                    new TextBlock { Text = "Bond code" }, _securityCode,
                    new TextBlock { Text = "Market number" }, _marketNo,
                    new TextBlock { Text = "Portfolio id" }, _portfolioId,
                },
            };
        }

        public event Action<string, int> OnChooseBond;

        public event Action<int?> OnChoosePortfolio;

        /// <summary>
        /// This component once it has its context, else null.
        /// </summary>
        public ICompCreateOrderOutFunction ICompCreateOrderOutFunction { get; private set; }

        public void InitDataContext(IDataCenterContext dataCenterContext, ILoggerContext loggerContext, TParameter parameter)
        {
            ICompCreateOrderOutFunction = this;
        }

        private void ChooseBond()
        {
            int.TryParse(_marketNo.Text, out var marketNo);
            if (_securityCode.Text.Length == 0)
            {
                OnChooseBond?.Invoke(null, marketNo);
            }
            else if (marketNo != 0)
            {
                OnChooseBond?.Invoke(_securityCode.Text, marketNo);
            }
        }
    }

    public class CompCreateOrder : CompCreateOrderBase<CompCreateOrModifyOrderParameter>
    {
    }

    public class CompCreateBondLendingOrder : CompCreateOrderBase<CompCreateOrModifyOrderParameter>
    {
    }

    public class CompCreateCreditLendingOrder : CompCreateOrderBase<CompCreateOrModifyOrderParameter>
    {
    }

    public class CompCreatePledgeRepoOrder : CompCreateOrderBase<CompPledgeRepoOrderParameter>
    {
    }

    public class CompCreateOrderDistri : CompCreateOrderBase<CompCreateOrModifyOrderDistriParameter>
    {
    }

    public class CompCreateBuyoutRepoOrder : CompCreateOrderBase<CompCreateOrModifyOrderParameter>, ICompCreateBuyoutRepoOrderOutFunction
    {
        /// <summary>
        /// This component once it has its context, else null.
        /// </summary>
        public ICompCreateBuyoutRepoOrderOutFunction ICompCreateBuyoutRepoOrderOutFunction => ICompCreateOrderOutFunction == null ? null : this;
    }
}
