/*
 * Holds the state behind the credit lending view. It reads the menu id from the plugin's menu item
 * and uses it to set up the view's create-order component. It then subscribes, through
 * ICompCreateOrderOutFunction, to that component's bond and portfolio choices. A chosen bond
 * triggers a market data query, and the result is published through BondBaseInfo, or BondBaseInfo
 * is cleared when no bond comes back. CreditLendingView calls InitCreateOrderViewData before
 * InitBondBaseInfoViewData. A missing menu id is skipped without error.
 */
namespace ZALRIREN.Plugins.InstructionManage.ViewModels
{
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.Windows;
    using ZALRIREN.Plugins.InstructionManage.Views.CreditLending;
    using ZALRIREN.Framework.FCClientInfrastructure.Utility.Request;
    using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
    using ZALRIREN.Framework.FCClientInfrastructure.Response;
    using ZALRIREN.Framework.Models;

    /// <summary>
    /// CreditLendingViewModel
    /// </summary>
    public class CreditLendingViewModel : FCViewModelBase
    {
        /// <summary>
        /// View
        /// </summary>
        private CreditLendingView _view;

        /// <summary>
        /// 插件
        /// </summary>
        internal CreditLendingPluginBase _plugin;

        /// <summary>
        /// 当前菜单ID
        /// </summary>
        private int? _currentMenuId;

        /// <summary>
        /// 债券基础信息
        /// </summary>
        private Bond _bondBaseInfo;

        /// <summary>
        /// 查询券商券源
        /// </summary>
        private ObservableCollection<BondPosition> _queryBondPositions;

        /// <summary>
        /// 初始化CreditLendingViewModel
        /// </summary>
        /// <param name="view">view</param>
        /// <param name="plugin">插件</param>
        public CreditLendingViewModel(CreditLendingView view, CreditLendingPluginBase plugin) : base(plugin._loggerContext)
        {
            this._view = view;
            this._plugin = plugin;
            // Null when Item or MenuItem is null, or when MenuItem is not a MenuItem. Component
            // setup is then skipped.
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
                // Stores and announces only a value that differs by !=. Re-assigning null over
                // null raises nothing.
                if (_bondBaseInfo != value)
                {
                    _bondBaseInfo = value;
                    OnPropertyChanged("BondBaseInfo");
                }
            }
        }

        /// <summary>
        /// 查询券商券源
        /// </summary>
        public ObservableCollection<BondPosition> BondPositions
        {
            get
            {
                return _queryBondPositions;
            }
            set
            {
                // An equal collection by != is ignored and no PropertyChanged is raised.
                if (_queryBondPositions != value)
                {
                    _queryBondPositions = value;
                    OnPropertyChanged("BondPositions");
                }
            }
        }

        /// <summary>
        /// 初始化CompCreateCreditLendingOrder
        /// </summary>
        public void InitCreateOrderViewData()
        {
            // With no menu id, InitDataContext is not called from here and no exception is thrown.
            if (_currentMenuId != null)
            {
                // Gives the component the plugin's data center and logger contexts and a parameter
                // built from the menu id and BusinessType.Common.
                _view.CompCreateOrder.InitDataContext(_plugin._dataCenterContext, _plugin._loggerContext, new Framework.Components.CompCreateOrModifyOrderParameter(
                    _currentMenuId.Value, Framework.Components.BusinessType.Common));
            }
        }

        /// <summary>
        /// 初始化证券借入创建订单信息和债券信息
        /// </summary>
        public void InitBondBaseInfoViewData()
        {
            if (_view.CompCreateOrder.ICompCreateOrderOutFunction != null)
            {
                // Detaching before attaching means the constructor's call, and any later call,
                // leave one handler per event. One bond choice therefore sends one query.
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChooseBond -= OnElementsChooseBond;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChooseBond += OnElementsChooseBond;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChoosePortfolio -= OnChooseElementsPortfolio;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChoosePortfolio += OnChooseElementsPortfolio;
            }
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <param name="portfolioId">组合ID</param>
        /// <returns>请求参数</returns>
        private object GetRequestParams(int? portfolioId = null)
        {
            // Builds a position request for the given portfolio, or a null portfolio by default.
            // It asks for page 1 with page size 100000.
            return new BondPositionReq
            {
                portfolioId = portfolioId,
                PageNo = 1,
                PageSize = 100000,
            };
        }

        /// <summary>
        /// 改变Portfolio事件
        /// </summary>
        /// <param name="portfolioId">portfolioId</param>
        private void OnChooseElementsPortfolio(int? portfolioId)
        {

        }

        /// <summary>
        /// 选择债券
        /// </summary>
        /// <param name="securityCode">证券代码</param>
        /// <param name="marketNo">市场</param>
        private void OnElementsChooseBond(string securityCode, int marketNo)
        {
            // A null code or market number 0 clears the bond without calling the service. An empty
            // string code is still sent.
            if (securityCode == null || marketNo == 0)
            {
                BondBaseInfo = null;
                return;
            }

            // The first lambda sends the request and the second handles the response, with
            // AllWindowsLoading as the loading mode.
            this.BusyAndServiceExecute(_plugin._dataCenterContext, FunctionLoadingType.AllWindowsLoading, p =>
            {
                return p.MarketDataService.QueryResponseSingleData<QueryBondBaseFtorInfoReq, Bond>(
                    new QueryBondBaseFtorInfoReq()
                    {
                        security_code = securityCode,
                        market_no = marketNo
                    }, ServiceFunctions.RequestBondBaseInfoFtor);
            }, res =>
            {
                // A success with no Bond result clears the shown bond without logging.
                if (res.error_code == ResponseCodeUtil.RESPONSE_SUCCESS_CODE)
                {
                    if (res is ServerResponseSingleData<Bond> response)
                    {
                        if (response.result != null)
                        {
                            // The only path that keeps a bond. Returning here skips the clearing
                            // line.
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
                // Reached after any failure, any non-single response or any null result, so a
                // previous bond is never left showing.
                BondBaseInfo = null;
            });
        }
    }
}
