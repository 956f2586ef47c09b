/*
 * Drives the order-management screen by swapping the control shown in CurrentView. It starts on
 * the order list, switches to a bond or pledge-repo modification page when ModifyCommand runs, and
 * returns to the same list instance on back or cancel. A side panel shows a detail control chosen
 * by the order's business type. Commands that take a parameter expect the clicked row as a cache
 * item wrapping the order, and do nothing for any other argument.
 */
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.Core.Cache;
using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
using ZALRIREN.Framework.Models;
using ZALRIREN.Plugins.InstructionManage.Views.OrderManage;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Hundsun.Framework.Utility;
using ZALRIREN.Framework.FCClientInfrastructure;

namespace ZALRIREN.Plugins.InstructionManage
{
    public class OrderManageViewModel : FCViewModelBase
    {
        private OrderManageView _view;
        private OrderManagePlugin _plugin;
        /// <summary>
        /// The list view is created once in the constructor and reused, so returning from a
        /// modification page restores the same list instance and whatever state it holds.
        /// </summary>
        private MyOrderView myOrderView;
        /// <summary>
        /// The menu id is read once from the plugin's menu item; a null value only matters when a
        /// modify is attempted, where it causes a throw.
        /// </summary>
        private int? _currentMenuId;
        private UserControl _currentView;
        private UserControl _compOrderDetail;
        private bool _isDetailPanelOpen;
        private QueryOrder _selectedOrder;
        private bool _isEnabled;

        #region 属性
        /// <summary>
        /// These setters raise change notification on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public UserControl CurrentView
        {
            get { return _currentView; }
            set
            {
                _currentView = value;
                OnPropertyChanged();
            }
        }
        public UserControl CompOrderDetail
        {
            get { return _compOrderDetail; }
            set
            {
                _compOrderDetail = value;
                OnPropertyChanged();
            }
        }
        public bool IsDetailPanelOpen
        {
            get { return _isDetailPanelOpen; }
            set
            {
                _isDetailPanelOpen = value;
                OnPropertyChanged();
            }
        }

        public QueryOrder SelectedOrder
        {
            get { return _selectedOrder; }
            set
            {
                _selectedOrder = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// ModifyCommand sets this to true when the order status is 1, and to false otherwise,
        /// including when the order is missing.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                OnPropertyChanged();
            }
        }
        #endregion
        public OrderManageViewModel(OrderManageView view, OrderManagePlugin plugin) : base(plugin._loggerContext)
        {
            _view = view;
            _plugin = plugin;
            _currentMenuId = (_plugin?.Item?.MenuItem as ZALRIREN.Framework.Models.MenuItem)?.menu_id;
            myOrderView = new MyOrderView(this, plugin);
            // The initial page is assigned through the property so the bound view is notified.
            CurrentView = myOrderView;
        }
        private ICommand _openOrderDetailCommand;
        /// <summary>
        /// Each command is created on first access and then cached, so bindings always get the same
        /// command instance.
        /// </summary>
        public ICommand OpenOrderDetailCommand => _openOrderDetailCommand ?? (_openOrderDetailCommand = new Hundsun.Framework.Utility.RelayCommand<object>(ExecuteOpenOrderDetailCommand, false));

        /// <summary>
        /// 查看订单详情
        /// </summary>
        private void ExecuteOpenOrderDetailCommand(object param)
        {
            var cacheItem = param as CacheItem<QueryOrder>;
            if (cacheItem != null)
            {
                // Business type 2 gets the pledge-repo detail control; type 1 and any other value
                // get the bond detail control.
                IsDetailPanelOpen = true;
                switch (cacheItem.Value.businType)
                {
                    case 1:
                        CompOrderDetail = new CompBondOrderDetail();
                        break;
                    case 2:
                        CompOrderDetail = new CompPledgeRepoOrderDetail();
                        break;
                    default:
                        CompOrderDetail = new CompBondOrderDetail();
                        break;
                }
                // The detail control binds directly to the order, not to this view model.
                CompOrderDetail.DataContext = cacheItem.Value;
            }
        }


        private ICommand _closeOrderDetailCommand;
        public ICommand CloseOrderDetailCommand => _closeOrderDetailCommand ?? (_closeOrderDetailCommand = new Hundsun.Framework.Utility.RelayCommand(ExecuteCloseOrderDetailCommand, false));

        private void ExecuteCloseOrderDetailCommand()
        {
            // This only hides the panel; the last detail control stays in CompOrderDetail until
            // the next open replaces it.
            IsDetailPanelOpen = false;
        }

        private ICommand _modifyCommand;
        /// <summary>
        /// 修改
        /// </summary>
        public ICommand ModifyCommand => _modifyCommand ?? (_modifyCommand = new Hundsun.Framework.Utility.RelayCommand<object>(ExecuteModifyCommand, false));

        private void ExecuteModifyCommand(object param)
        {
            var cacheItem = param as CacheItem<QueryOrder>;
            if (cacheItem != null)
            {
                if (!_currentMenuId.HasValue)
                {
                    throw new ArgumentException("菜单ID获取失败");
                }
                // Status 1 selects Modify, and any other status, or a missing order, selects
                // Resend. For example, status 3 gives Resend with IsEnabled false.
                BusinessType businessType = cacheItem.Value?.orderStatus == 1 ? BusinessType.Modify : BusinessType.Resend;
                IsEnabled = cacheItem.Value?.orderStatus == 1;
                // Type 1 opens the bond modification page and type 2 the pledge-repo page; any
                // other type leaves the current page in place. Each page is built fresh and its
                // component initialized before it is shown.
                switch (cacheItem.Value.businType)
                {
                    case 1:
                        var bondParam = new CompCreateOrModifyOrderParameter(_currentMenuId.Value, businessType, cacheItem.Value,0, null, null);
                        var modifyBondView = new ModifyOrderView(this, _plugin);
                        // The parameter carries the clicked order along with the menu id and the
                        // chosen business type.
                        modifyBondView.BondTradeView.InitCreateOrderViewData(_plugin._dataCenterContext, _plugin._loggerContext, bondParam);
                        CurrentView = modifyBondView;
                        break;
                    case 2:
                        var repoParam = new CompPledgeRepoOrderParameter(_currentMenuId.Value, businessType, cacheItem.Value);
                        var modifyRepoView = new ModifyPledgeRepoView(this, _plugin);
                        modifyRepoView.PledgeRepoView.InitCreateOrderViewData(_plugin._dataCenterContext, _plugin._loggerContext, repoParam);
                        CurrentView = modifyRepoView;
                        break;
                    default:
                        break;
                }
            }
        }
        private ICommand _modifyBackCommand;
        /// <summary>
        /// 修改后的返回
        /// </summary>
        public ICommand ModifyBackCommand => _modifyBackCommand ?? (_modifyBackCommand = new Hundsun.Framework.Utility.RelayCommand<object>(ExecuteModifyBackCommand, false));

        private void ExecuteModifyBackCommand(object param)
        {
            // Back and cancel both put the cached list view in place of the modification page.
            CurrentView = myOrderView;
        }
        private ICommand _cancelModifyCommand;
        /// <summary>
        /// 取消修改
        /// </summary>
        public ICommand CancelModifyCommand => _cancelModifyCommand ?? (_cancelModifyCommand = new Hundsun.Framework.Utility.RelayCommand<object>(OnCancelModifyCommand, false));

        private void OnCancelModifyCommand(object param)
        {
            CurrentView = myOrderView;
        }


    }

}
