/*
 * Holds the state behind the bond lending view. It reads the menu id from the plugin's menu item
 * and uses it to set up the view's create-order component. It then listens for that component's
 * bond and portfolio choices. When a bond is chosen, it asks the market data service for that
 * bond's base data and publishes the result through BondBaseInfo, which raises a change
 * notification for bindings. The view calls InitCreateOrderViewData and then
 * InitBondBaseInfoViewData. The second call wires events only if ICompCreateOrderOutFunction is
 * non-null at that moment.
 */
namespace ZALRIREN.Plugins.InstructionManage.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.Windows;
    using ZALRIREN.Plugins.InstructionManage.Views.BondLending;
    using ZALRIREN.Framework.FCClientInfrastructure.Utility.Request;
    using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
    using ZALRIREN.Framework.FCClientInfrastructure.Response;
    using ZALRIREN.Framework.Models;

    /// <summary>
    /// BondLendingViewModel
    /// </summary>
    public class BondLendingViewModel : FCViewModelBase
    {
        /// <summary>
        /// View
        /// </summary>
        private BondLendingView _view;

        /// <summary>
        /// 插件
        /// </summary>
        internal BondLendingPluginBase _plugin;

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
        /// 初始化BondLendingViewModel
        /// </summary>
        /// <param name="view">view</param>
        /// <param name="plugin">插件</param>
        public BondLendingViewModel(BondLendingView view, BondLendingPluginBase plugin) : base(plugin._loggerContext)
        {
            this._view = view;
            this._plugin = plugin;
            // The id stays null when Item or MenuItem is null, or when MenuItem is not a MenuItem.
            // InitCreateOrderViewData then throws.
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
                // Only a value that differs by != is stored and announced. Setting null while the
                // field is already null raises no PropertyChanged.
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
                // Same rule as BondBaseInfo: a value equal by != to the current collection is
                // ignored, with no notification.
                if (_queryBondPositions != value)
                {
                    _queryBondPositions = value;
                    OnPropertyChanged("BondPositions");
                }
            }
        }

        /// <summary>
        /// 初始化CompCreateBondLendingOrder
        /// </summary>
        public void InitCreateOrderViewData()
        {
            // A missing menu id is an error here. BondLendingView's constructor calls this method,
            // so creating the view fails with ArgumentException.
            if (_currentMenuId == null)
            {
                throw new ArgumentException("菜单ID获取失败");
            }

            // Passes the plugin's data center and logger contexts to the create-order component,
            // with a parameter built from the menu id and BusinessType.Common.
            _view.CompCreateOrder.InitDataContext(_plugin._dataCenterContext, _plugin._loggerContext, new Framework.Components.CompCreateOrModifyOrderParameter(_currentMenuId.Value, Framework.Components.BusinessType.Common));
        }

        /// <summary>
        /// 初始化证券借出创建订单信息和债券信息
        /// </summary>
        public void InitBondBaseInfoViewData()
        {
            if (_view.CompCreateOrder.ICompCreateOrderOutFunction != null)
            {
                // Each handler is removed before it is added, so calling this method again still
                // leaves one subscription. A single bond choice therefore sends one query.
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

        }

        /// <summary>
        /// 选择债券
        /// </summary>
        /// <param name="securityCode">证券代码</param>
        /// <param name="marketNo">市场</param>
        private void OnElementsChooseBond(string securityCode, int marketNo)
        {
            // A null code or market number 0 clears the shown bond without any service call. An
            // empty string code is not caught here and still goes to the service.
            if (securityCode == null || marketNo == 0)
            {
                BondBaseInfo = null;
                return;
            }

            // The first lambda sends the request and the second handles its response.
            // AllWindowsLoading is the loading mode passed for the call.
            this.BusyAndServiceExecute(_plugin._dataCenterContext, FunctionLoadingType.AllWindowsLoading, p =>
            {
                // Asks for a single Bond keyed by code and market through
                // ServiceFunctions.RequestBondBaseInfoFtor.
                return p.MarketDataService.QueryResponseSingleData<QueryBondBaseFtorInfoReq, Bond>(
                    new QueryBondBaseFtorInfoReq()
                    {
                        security_code = securityCode,
                        market_no = marketNo
                    }, ServiceFunctions.RequestBondBaseInfoFtor);
            }, res =>
            {
                // On success with a null or non-single result, the shown bond is cleared and
                // nothing is logged.
                if (res.error_code == ResponseCodeUtil.RESPONSE_SUCCESS_CODE)
                {
                    if (res is ServerResponseSingleData<Bond> response)
                    {
                        if (response.result != null)
                        {
                            // This is the only path that keeps a bond. The return skips the
                            // clearing line at the end.
                            BondBaseInfo = response.result;
                            return;
                        }
                    }
                }
                else
                {
                    // On failure the shown bond is cleared; only a debug line is written.
                    _plugin._loggerContext.DefaultLogger.Debug("BondTradeViewModel OnElementsChooseBond " + res.error_info);
                }
                // Reached by every path except a success with a non-null Bond. A bond from an
                // earlier choice therefore never stays shown after a later choice fails.
                BondBaseInfo = null;
            });
        }
    }
}
