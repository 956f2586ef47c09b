/*
 * Host plugin for order management: besides the base contexts it stores a core context, which
 * MyOrderView reads when initialising its list components, and ProvideView lazily builds a single
 * OrderManageView.
 */
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.DataCenter;
using System.Windows.Controls;
using ZALRIREN.Framework.Core;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;

namespace ZALRIREN.Plugins.InstructionManage.Views.OrderManage
{
    public class OrderManagePlugin : OrderPluginBase
    {
        private OrderManageView CurrentView;

        /// <summary>
        /// Set once in the constructor; internal, so views in this assembly can pass it on.
        /// </summary>
        internal readonly ICoreContext _coreContext;

        protected override Control ProvideView()
        {
            if (CurrentView == null)
            {
                CurrentView = new OrderManageView(this);
            }

            return CurrentView;
        }

        public OrderManagePlugin(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext, ICoreContext coreContext)
            : base(context, themeManager, loggerContext, dataCenterContext)
        {
            _coreContext = coreContext;
        }

    }
}
