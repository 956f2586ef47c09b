/*
 * Holds the state behind the order distribution view. It takes the menu id from the plugin's menu
 * item and uses it to set up the create-order component with a distribution-specific parameter. It
 * then subscribes to the component's bond and portfolio choices. A chosen bond is looked up
 * through the market data service and published through BondBaseInfo. A chosen portfolio is
 * forwarded to the view's bond position component. InitCreateOrderViewData throws when the menu id
 * is missing and is meant to run before InitBondBaseInfoViewData.
 */
namespace ZALRIREN.Plugins.InstructionManage.ViewModels
{
    using System;
    using ZALRIREN.Plugins.InstructionManage.Views.OrderDistribution;
    using ZALRIREN.Framework.FCClientInfrastructure.Utility.Request;
    using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
    using ZALRIREN.Framework.FCClientInfrastructure.Response;
    using ZALRIREN.Framework.Models;

    /// <summary>
    /// 订单指令视图模型
    /// </summary>
    public class OrderDistributionViewModel : FCViewModelBase
    {
        /// <summary>
        /// View
        /// </summary>
        private OrderDistributionView _view;

        /// <summary>
        /// 插件
        /// </summary>
        internal OrderPluginBase _plugin;

        /// <summary>
        /// 当前菜单ID
        /// </summary>
        private int? _currentMenuId;

        /// <summary>
        /// 债券基础信息
        /// </summary>
        private Bond _bondBaseInfo;

        /// <summary>
        /// 初始化订单指令视图模型
        /// </summary>
        /// <param name="view">视图</param>
        /// <param name="plugin">插件</param>
        public OrderDistributionViewModel(OrderDistributionView view, OrderDistributionPlugin plugin) : base(plugin._loggerContext)
        {
            this._view = view;
            this._plugin = plugin;
            // The constructor takes an OrderDistributionPlugin but stores it as OrderPluginBase.
            // The id is null if Item or MenuItem is null, or if MenuItem is not a MenuItem.
            _currentMenuId = (_plugin?.Item?.MenuItem as MenuItem)?.menu_id;
        }

        /// <summary>
        /// 债券基础信息
        /// </summary>
        public Bond BondBaseInfo
        {
            get
            {
                return _bondBaseInfo;
            }
            set
            {
                // Only a value that differs by != is stored and announced. Null over null raises
                // nothing.
                if (_bondBaseInfo != value)
                {
                    _bondBaseInfo = value;
                    OnPropertyChanged("BondBaseInfo");
                }
            }
        }

        /// <summary>
        /// 初始化订单指令创建页面
        /// </summary>
        public void InitCreateOrderViewData()
        {
            // A missing menu id is treated as an error. It raises ArgumentException instead of
            // leaving the component uninitialised.
            if (_currentMenuId == null)
            {
                throw new ArgumentException("菜单ID获取失败");
            }

            // Uses CompCreateOrModifyOrderDistriParameter rather than the common order parameter.
            // It carries the menu id and BusinessType.Common.
            _view.CompCreateOrder.InitDataContext(_plugin._dataCenterContext, _plugin._loggerContext,
                new Framework.Components.CompCreateOrModifyOrderDistriParameter(_currentMenuId.Value, Framework.Components.BusinessType.Common));
        }

        /// <summary>
        /// 初始化创建订单指令页面债券信息
        /// </summary>
        public void InitBondBaseInfoViewData()
        {
            if (_view.CompCreateOrder.ICompCreateOrderOutFunction != null)
            {
                // Each handler is removed before it is added, so repeated calls keep one
                // subscription per event.
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChooseBond -= OnElementsChooseBond;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChooseBond += OnElementsChooseBond;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChoosePortfolio -= OnChooseElementsPortfolio;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChoosePortfolio += OnChooseElementsPortfolio;
            }
        }

        /// <summary>
        /// 改变Portfolio事件
        /// </summary>
        /// <param name="portfolioId">portfolioId</param>
        private void OnChooseElementsPortfolio(int? portfolioId)
        {
            // Passes the chosen portfolio id, which may be null, straight to the bond position
            // component. This is how that component follows the order form's portfolio.
            this._view.CompBondPosition.OnCombiUnitChanged(portfolioId);
        }

        /// <summary>
        /// 选择债券
        /// </summary>
        /// <param name="securityCode">证券代码</param>
        /// <param name="marketNo">市场</param>
        private void OnElementsChooseBond(string securityCode, int marketNo)
        {
            // A null code or market 0 clears the shown bond instead of querying. Only the main
            // window shows loading.
            if (securityCode == null || marketNo == 0)
            {
                BondBaseInfo = null;
                return;
            }
            this.BusyAndServiceExecute(_plugin._dataCenterContext, Framework.FCClientInfrastructure.Wpf.FunctionLoadingType.MainWindowLoading, p =>
            {
                // Requests a single Bond for this code and market through
                // ServiceFunctions.RequestBondBaseInfoFtor.
                return p.MarketDataService.QueryResponseSingleData<QueryBondBaseFtorInfoReq, Bond>(
                    new QueryBondBaseFtorInfoReq()
                    {
                        security_code = securityCode,
                        market_no = marketNo
                    }, ServiceFunctions.RequestBondBaseInfoFtor);
            }, res =>
            {
                // A success without a Bond result clears the shown bond silently.
                if (res.error_code == ResponseCodeUtil.RESPONSE_SUCCESS_CODE)
                {
                    if (res is ServerResponseSingleData<Bond> response)
                    {
                        if (response.result != null)
                        {
                            // Only a success with a non-null Bond keeps a value. The return
                            // bypasses the clear below.
                            BondBaseInfo = response.result;
                            return;
                        }
                    }
                }
                else
                {
                    // Failures clear the shown bond and are logged at debug level only.
                    _plugin._loggerContext.DefaultLogger.Debug("BondTradeViewModel OnElementsChooseBond " + res.error_info);
                }
                // Every other outcome ends here, so a bond from an earlier choice does not stay
                // shown.
                BondBaseInfo = null;
            });
        }
    }
}
