/*
 * Hosts the exchange pledge agreed-repo screen as a plugin. It keeps its own copies of the
 * framework services and checks authorization on creation. It creates its view once and reuses it.
 * It registers that view's docking manager with the theme manager on load and unregisters it on
 * close.
 */
using Hundsun.Framework.PluginBase;
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.Framework.Api;
using System;
using System.Windows.Controls;
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;

namespace ZALRIREN.Plugins.InstructionManage
{
    public class ExchangePledgAgreeRepoPlugin : Plugin
    {
        internal readonly IContext _context;
        internal readonly IThemeManager _themeManager;
        internal readonly ILoggerContext _loggerContext;
        internal readonly ZALRIREN.Framework.DataCenter.IDataCenterContext _dataCenterContext;

        public ExchangePledgAgreeRepoPlugin(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, ZALRIREN.Framework.DataCenter.IDataCenterContext dataCenterContext)
        {
            _context = context;
            _themeManager = themeManager;
            _loggerContext = loggerContext;
            _dataCenterContext = dataCenterContext;
        }

        /// <summary>
        /// The view is cached so later ProvideView calls return the same instance, and so OnLoaded
        /// and OnClosed can reach its docking manager; both of those expect ProvideView to have run
        /// first.
        /// </summary>
        ExchangePledgAgreeRepoView CurrentView;

        protected override Control ProvideView()
        {
            if (CurrentView == null)
            {
                CurrentView = new ExchangePledgAgreeRepoView(this);
            }
            return CurrentView;
        }

        protected override void OnCreated(object sender, EventArgs args)
        {
            base.OnCreated(sender, args);
            if (!_context.VerifyAuthorization())
            {
                throw new InvalidOperationException("Please login the system before any operation");
            }
        }

        protected override void OnLoaded(object sender, EventArgs empty)
        {
            base.OnLoaded(sender, empty);
            // Registering the docking manager lets the theme manager style the plugin's docking
            // layout while the plugin is loaded.
            _themeManager.RegisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }

        protected override void OnClosed(object sender, EventArgs args)
        {
            base.OnClosed(sender, args);
            _themeManager.UnregisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }
    }
}
