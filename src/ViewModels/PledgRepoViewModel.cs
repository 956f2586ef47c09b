/*
 * Holds the state behind the pledge repo view. It reads the menu id from the plugin's menu item,
 * initialises the create-order component with a pledge repo parameter when that id exists, and
 * subscribes to the component's portfolio choice. Unlike the other order view models, it
 * subscribes to no bond choice and keeps no bond base data. It exposes only a BondPositions
 * collection with change notification.
 */
namespace ZALRIREN.Plugins.InstructionManage.ViewModels
{
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.Windows;
    using ZALRIREN.Framework.FCClientInfrastructure.Utility.Request;
    using ZALRIREN.Framework.FCClientInfrastructure.Wpf;
    using ZALRIREN.Framework.FCClientInfrastructure.Response;
    using ZALRIREN.Framework.Models;
    using ZALRIREN.Plugins.InstructionManage.Views.PledgRepo;

    /// <summary>
    /// PledgRepoViewModel
    /// </summary>
    public class PledgRepoViewModel : FCViewModelBase
    {
        /// <summary>
        /// View
        /// </summary>
        private PledgRepoView _view;

        /// <summary>
        /// 插件
        /// </summary>
        internal PledgRepoPluginBase _plugin;

        /// <summary>
        /// 当前菜单ID
        /// </summary>
        private int? _currentMenuId;

        /// <summary>
        /// 查询券商券源
        /// </summary>
        private ObservableCollection<BondPosition> _queryBondPositions;

        /// <summary>
        /// 初始化PledgRepoViewModel
        /// </summary>
        /// <param name="view">view</param>
        /// <param name="plugin">插件</param>
        public PledgRepoViewModel(PledgRepoView view, PledgRepoPluginBase plugin) : base(plugin._loggerContext)
        {
            this._view = view;
            this._plugin = plugin;
            // Null when Item or MenuItem is null, or when MenuItem is not a MenuItem.
            // InitCreateOrderViewData then does nothing.
            _currentMenuId = (_plugin?.Item?.MenuItem as MenuItem)?.menu_id;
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
                // A collection equal by != to the current one is ignored without notification.
                if (_queryBondPositions != value)
                {
                    _queryBondPositions = value;
                    OnPropertyChanged("BondPositions");
                }
            }
        }

        /// <summary>
        /// 初始化质押式回购创建订单组件
        /// </summary>
        public void InitCreateOrderViewData()
        {
            // Without a menu id, setup is skipped silently, with no exception.
            if (_currentMenuId != null)
            {
                // Uses CompPledgeRepoOrderParameter, built from the menu id and
                // BusinessType.Common, for this component.
                _view.CompCreateOrder.InitDataContext(_plugin._dataCenterContext, _plugin._loggerContext, new Framework.Components.CompPledgeRepoOrderParameter(
                    _currentMenuId.Value, Framework.Components.BusinessType.Common));
            }
        }

        /// <summary>
        /// 初始化质押式回购组合选择事件
        /// </summary>
        public void InitBondBaseInfoViewData()
        {
            if (_view.CompCreateOrder.ICompCreateOrderOutFunction != null)
            {
                // Only the portfolio event is wired here. Removing before adding keeps a single
                // subscription if this method runs again.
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

    }
}
