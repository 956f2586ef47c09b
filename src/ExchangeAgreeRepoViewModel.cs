/*
 * Backs the agreed-repo view. The constructor reads the menu id from the plugin's menu item, and
 * InitCompViewModel then passes that id, along with the plugin's data-center and logger services,
 * to the order-entry and bond-position components. The view must already have created those
 * components when InitCompViewModel runs.
 */
using System;
using System.Windows.Controls;
using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.Models;
using System.Windows;
using ZALRIREN.Framework.Core.Cache;

namespace ZALRIREN.Plugins.InstructionManage
{
    public class ExchangeAgreeRepoViewModel : FCViewModelBase
    {
        private ExchangeAgreeRepoView _view;
        internal OrderPluginBase _plugin;
        private int? _currentMenuId;
        private Bond _bondBaseInfo;

        public ExchangeAgreeRepoViewModel(ExchangeAgreeRepoView view, OrderPluginBase plugin) : base(plugin._loggerContext)
        {
            _view = view;
            _plugin = plugin;
            // Null when the plugin, its Item or its MenuItem is missing, or when MenuItem is not
            // an ZALRIREN MenuItem; InitCompViewModel then throws.
            _currentMenuId = (_plugin?.Item?.MenuItem as ZALRIREN.Framework.Models.MenuItem)?.menu_id;
        }

        public Bond BondBaseInfo
        {
            get { return _bondBaseInfo; }
            set
            {
                // A change is reported only when the value differs, so assigning the same instance
                // raises no notification.
                if (_bondBaseInfo != value)
                {
                    _bondBaseInfo = value; OnPropertyChanged();
                }
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<ZALRIREN.Framework.Models.BondPosition> _queryBondPositions;
        public System.Collections.ObjectModel.ObservableCollection<ZALRIREN.Framework.Models.BondPosition> BondPositions
        {
            get { return _queryBondPositions; }
            set
            {
                if (_queryBondPositions != value)
                {
                    _queryBondPositions = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        ///  初始化业务组件数据
        /// </summary>
        public void InitCompViewModel()
        {
            if (!_currentMenuId.HasValue)
            {
                throw new ArgumentException("菜单ID获取失败");
            }

            // Opens the order component in create mode with no existing order; the other arguments
            // are passed as null or 0.
            _view.CompCreateOrder.InitDataContext(_plugin._dataCenterContext, _plugin._loggerContext, new CompCreateOrModifyOrderParameter(_currentMenuId.Value, BusinessType.Create,null, 0, null,null));

            // Bond positions get the same data-center and logger services, along with a
            // screen-specific key string.
            _view.CompBondPosition.InitViewModel(_plugin._dataCenterContext, _plugin._loggerContext, "ExchangeAgreeRepoChangeBondPosition");

        }


    }
}
