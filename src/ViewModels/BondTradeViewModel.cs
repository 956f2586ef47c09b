/*
 * Backs a bond-trade screen. It gives the embedded order-creation component its menu id and
 * business type, then listens to that component's bond and portfolio choices. A chosen bond starts
 * a busy-wrapped market-data query whose result is published through BondBaseInfo, and a chosen
 * portfolio is passed on to the position component. InitBondBaseInfoViewData subscribes only when
 * the component already exposes its out-function interface; otherwise it does nothing.
 */
using System;
using System.Collections.ObjectModel;
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.DataCenter;
using ZALRIREN.Framework.DataCenter.Service;
using ZALRIREN.Framework.FCClientInfrastructure.Response;
using ZALRIREN.Framework.FCClientInfrastructure.Utility.Request;
using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
using ZALRIREN.Framework.Models;
using ZALRIREN.Plugins.InstructionManage;
using ZALRIREN.Plugins.InstructionManage.Views.BondTrade;

namespace ZALRIREN.Plugins.InstructionManage.ViewModels
{
    public class BondTradeViewModel : FCViewModelBase
    {
        #region Ctor

        private BondTradeView _view;
        internal OrderPluginBase _plugin;

        /// <summary>
        /// Read once in the constructor; stays null if the plugin, its item or its menu item is
        /// null, or if the menu item is not a MenuItem.
        /// </summary>
        private int? _currentMenuId;

        public BondTradeViewModel(BondTradeView view, OrderPluginBase plugin)
            : base(plugin._loggerContext)
        {
            _view = view;
            _plugin = plugin;
            _currentMenuId = (_plugin?.Item?.MenuItem as MenuItem)?.menu_id;
        }
        #endregion

        #region 属性

        private Bond _bondBaseInfo;
        public Bond BondBaseInfo
        {
            get { return _bondBaseInfo; }
            set
            {
                // Compares references, so assigning the same object again raises no change
                // notification.
                if (_bondBaseInfo != value)
                {
                    _bondBaseInfo = value;
                    OnPropertyChanged(nameof(BondBaseInfo));
                }
            }
        }

        private ObservableCollection<BondPosition> _queryBondPositions;

        public ObservableCollection<BondPosition> BondPositions
        {
            get { return _queryBondPositions; }
            set { if (_queryBondPositions != value) { _queryBondPositions = value; OnPropertyChanged(nameof(BondPositions)); } }
        }
        #endregion

        public void InitCreateOrderViewData()
        {
            // Without a menu id the order component cannot be set up, so this throws
            // ArgumentException instead of passing a default.
            if (!_currentMenuId.HasValue)
            {
                throw new ArgumentException("菜单ID获取失败");
            }

            // Passes the cached menu id and the 现券买卖 business type together with the plugin's
            // data-center and logger contexts.
            _view.CompCreateOrder.InitDataContext(_plugin._dataCenterContext, _plugin._loggerContext, new CompCreateOrModifyOrderParameter(_currentMenuId.Value, BusinessType.现券买卖, null, 0, null, null));

        }

        public void InitBondBaseInfoViewData()
        {
            if (_view.CompCreateOrder.ICompCreateOrderOutFunction != null)
            {
                // Each handler is removed before it is added, so calling this method repeatedly
                // still leaves only one subscription per event; removing a handler that was never
                // attached does nothing.
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChooseBond -= OnElementsChooseBond;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChooseBond += OnElementsChooseBond;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChoosePortfolio -= OnChooseElementsPortfolio;
                _view.CompCreateOrder.ICompCreateOrderOutFunction.OnChoosePortfolio += OnChooseElementsPortfolio;
            }
        }

        /// <summary>
        /// Builds a single-page request of up to 100000 positions, filtered by portfolio when an id
        /// is given and unfiltered when it is null.
        /// </summary>
        private object GetRequestParams(int? portfolioId = null)
        {
            return new BondPositionReq()
            {
                portfolioId = portfolioId,
                PageNo = 1,
                PageSize = 100000
            };
        }

        private void OnChooseElementsPortfolio(int? portfolioId)
        {
            // A null portfolio id is forwarded as it is, so the position component decides how to
            // handle a cleared selection.
            _view.CompBondPosition.OnCombiUnitChanged(portfolioId);
        }

        private void OnElementsChooseBond(string securityCode,int marketNo)
        {
            // A null code or a market number of 0 clears the shown bond without querying the
            // service.
            if (securityCode == null || marketNo == 0)
            {
                BondBaseInfo = null;
                return;
            }
            LoadingViewModelEx.BusyAndServiceExecute(this, _plugin._dataCenterContext, -1, p =>
            {
                return
                    p.MarketDataService.QueryResponseSingleData<QueryBondBaseFtorInfoReq, Bond>(
                        new QueryBondBaseFtorInfoReq
                        {
                            security_code = securityCode,
                            market_no = marketNo
                        }, ServiceFunctions.SINGLE_TABLE_QUERY_BOND_BASE_INFO);
            }, res =>
            {
                // Any code other than RESPONSE_SUCCESS_CODE only writes error_info to the debug log
                // and clears the bond details that were shown before.
                BondBaseInfo = null;
                // BondBaseInfo gets a value only when the success code comes with a
                // ServerResponseSingleData<Bond>; any other response type leaves it null.
                if (res.error_code == ResponseCodeUtil.RESPONSE_SUCCESS_CODE)
                {
                    if (res is ServerResponseSingleData<Bond> resData)
                    {
                        // A successful reply with no result leaves the bond's details cleared.
                        if (resData.result != null)
                            BondBaseInfo = resData.result;
                    }
                }
                else
                {
                    _plugin._loggerContext.DefaultLogger.Debug("BondTradeViewModel OnElementsChooseBond " +
                                                               res.error_info);
                }
            }, -1);
        }
    }
}
