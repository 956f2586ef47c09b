/*
 * Host plugin for the bond-trade screen: it lazily creates and caches one BondTradeView, throws on
 * creation when the context's authorisation check fails, and ties the view's docking manager to
 * the theme manager between load and close.
 */
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.DataCenter;
using System;
using System.Windows.Controls;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;

namespace ZALRIREN.Plugins.InstructionManage.Views.BondTrade
{
    public class BondTradePlugin : OrderPluginBase
    {
        private BondTradeView CurrentView;

        protected override Control ProvideView()
        {
            if (CurrentView == null)
            {
                CurrentView = new BondTradeView(this);
            }

            return CurrentView;
        }

        public BondTradePlugin(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext)
            : base(context, themeManager, loggerContext, dataCenterContext)
        {
        }

        protected override void OnCreated(object sender, EventArgs args) {
            base.OnCreated(sender, args);

            // The base creation hook has already run when this check fails and throws
            // InvalidOperationException.
            if (!_context.VerifyAuthorization()) {
                throw new InvalidOperationException("Please login the system before any operation");
            }
        }

        protected override void OnLoaded(object sender, EventArgs empty) {
            base.OnLoaded(sender, empty);
            // Needs the view built by ProvideView; the close hook unregisters a wrapper around the
            // same docking manager.
            _themeManager.RegisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }

        protected override void OnClosed(object sender, EventArgs args) {
            base.OnClosed(sender, args);
            _themeManager.UnregisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }
    }
}
