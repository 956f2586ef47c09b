/*
 * Holds the state behind the buyout repo view. It takes the menu id from the plugin's menu item
 * and uses it to set up the view's create-order component. It subscribes to that component's bond
 * and portfolio choices through ICompCreateBuyoutRepoOrderOutFunction. A chosen bond triggers a
 * base-data query whose result is published through BondBaseInfo, and any failure or empty answer
 * clears BondBaseInfo. The view is expected to call InitCreateOrderViewData before
 * InitBondBaseInfoViewData. Unlike the bond lending view model, a missing menu id is skipped
 * silently rather than raised as an error.
 */
namespace ZALRIREN.Plugins.InstructionManage.ViewModels
{
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.Windows;
    using Framework.FCClientInfrastructure.Utility.Request;
    using Framework.FCClientInfrastructure.Wpf;
    using Framework.FCClientInfrastructure.Response;
    using ZALRIREN.Framework.Models;
    using ZALRIREN.Plugins.InstructionManage.Views.BuyoutRepo;

    /// <summary>
    /// BuyoutRepoViewModel
    /// </summary>
    public class BuyoutRepoViewModel : FCViewModelBase
    {
        /// <summary>
        /// View
        /// </summary>
        private BuyoutRepoView _view;

        /// <summary>
        /// 插件
        /// </summary>
        internal BuyoutRepoPluginBase _plugin;

        /// <summary>
        /// 当前菜单ID
        /// </summary>
        private int? _currentMenuId;

        /// <summary>
        /// 债券基础信息
        /// </summary>
        private Bond _bondBaseInfo;

        /// <summary>
        /// 券源信息
        /// </summary>
        private ObservableCollection<BondPosition> _queryBondPositions;

        /// <summary>
        /// 初始化BuyoutRepoViewModel
        /// </summary>
        /// <param name="view">view</param>
        /// <param name="plugin">插件</param>
        public BuyoutRepoViewModel(BuyoutRepoView view, BuyoutRepoPluginBase plugin) : base(plugin._loggerContext)
        {
            this._view = view;
            this._plugin = plugin;
            // The id is null when Item or MenuItem is null, or when MenuItem is not a MenuItem. In
            // that case InitCreateOrderViewData does nothing.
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
                // Only a value that differs by != is stored and announced. Assigning null over
                // null raises no notification.
                if (_bondBaseInfo != value)
                {
                    _bondBaseInfo = value;
                    OnPropertyChanged("BondBaseInfo");
                }
            }
        }

        /// <summary>
        /// 券源信息
        /// </summary>
        public ObservableCollection<BondPosition> BondPositions
        {
            get
            {
                return _queryBondPositions;
            }
            set
            {
                // A collection equal by != to the current one is ignored, so no PropertyChanged
                // fires for it.
                if (_queryBondPositions != value)
                {
                    _queryBondPositions = value;
                    OnPropertyChanged("BondPositions");
                }
            }
        }

        /// <summary>
        /// 初始化CompCreateBuyoutRepoOrder
        /// </summary>
        public void InitCreateOrderViewData()
        {
            // Without a menu id, InitDataContext is never called from here and no exception is
            // thrown.
            if (_currentMenuId != null)
            {
                // Passes the plugin's data center and logger contexts along with the menu id and
                // BusinessType.Common to the component.
                _view.CompCreateOrder.InitDataContext(_plugin._dataCenterContext, _plugin._loggerContext, new Framework.Components.CompCreateOrModifyOrderParameter(
                    _currentMenuId.Value, Framework.Components.BusinessType.Common));
            }
        }

        /// <summary>
        /// 初始化买断式回购信息和债券信息
        /// </summary>
        public void InitBondBaseInfoViewData()
        {
            if (_view.CompCreateOrder.ICompCreateBuyoutRepoOrderOutFunction != null)
            {
                // The handler is detached before it is attached, so repeated calls keep exactly
                // one subscription per event. This avoids duplicate queries for one choice.
                _view.CompCreateOrder.ICompCreateBuyoutRepoOrderOutFunction.OnChooseBond -= OnElementsChooseBond;
                _view.CompCreateOrder.ICompCreateBuyoutRepoOrderOutFunction.OnChooseBond += OnElementsChooseBond;
                _view.CompCreateOrder.ICompCreateBuyoutRepoOrderOutFunction.OnChoosePortfolio -= OnChooseElementsPortfolio;
                _view.CompCreateOrder.ICompCreateBuyoutRepoOrderOutFunction.OnChoosePortfolio += OnChooseElementsPortfolio;
            }
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <param name="portfolioId">组合ID</param>
        /// <returns>请求参数</returns>
        private object GetRequestParams(int? portfolioId = null)
        {
            // Builds a position request for the given portfolio, or with a null portfolio when
            // none is passed. It asks for page 1 with a page size of 100000 rows.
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
            // A null code or market number 0 clears the bond and sends no request. An empty string
            // code still reaches the service.
            if (securityCode == null || marketNo == 0)
            {
                BondBaseInfo = null;
                return;
            }

            // The first lambda issues the query and the second handles the response, with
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
                // A success without a Bond result clears the shown bond and logs nothing.
                if (res.error_code == ResponseCodeUtil.RESPONSE_SUCCESS_CODE)
                {
                    if (res is ServerResponseSingleData<Bond> response)
                    {
                        if (response.result != null)
                        {
                            // Only a success carrying a non-null Bond keeps a value. The return
                            // skips the clear below.
                            BondBaseInfo = response.result;
                            return;
                        }
                    }
                }
                else
                {
                    // On failure the shown bond is cleared and only a debug line is logged.
                    _plugin._loggerContext.DefaultLogger.Debug("BondTradeViewModel OnElementsChooseBond " + res.error_info);
                }
                // Runs for failures, non-single responses and null results alike, so an earlier
                // bond never lingers.
                BondBaseInfo = null;
            });
        }
    }
}
