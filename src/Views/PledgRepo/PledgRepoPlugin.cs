/*
 * Host plugin for the PledgRepo screen on PledgRepoPluginBase: it builds one PledgRepoView on
 * demand and caches it, aborts creation when the context's authorisation check fails, and
 * registers the view's docking manager as a theme host while the plugin is loaded.
 */
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.DataCenter;
using System;
using System.Windows.Controls;
using ZALRIREN.Framework.Core;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;

namespace ZALRIREN.Plugins.InstructionManage.Views.PledgRepo
{
    public class PledgRepoPlugin : PledgRepoPluginBase
    {
        private PledgRepoView CurrentView;

        protected override Control ProvideView()
        {
            // Only the first call constructs the view; afterwards the cached one is returned.
            if (CurrentView == null)
            {
                CurrentView = new PledgRepoView(this);
            }

            return CurrentView;
        }

        public PledgRepoPlugin(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext)
            : base(context, themeManager, loggerContext, dataCenterContext)
        {
        }

        protected override void OnCreated(object sender, EventArgs args) {
            base.OnCreated(sender, args);

            // Verified after base.OnCreated has run; failure throws InvalidOperationException.
            if (!_context.VerifyAuthorization()) {
                throw new InvalidOperationException("Please login the system before any operation");
            }
        }

        protected override void OnLoaded(object sender, EventArgs empty) {
            base.OnLoaded(sender, empty);
            // Relies on ProvideView having created CurrentView before the load hook.
            _themeManager.RegisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }

        protected override void OnClosed(object sender, EventArgs args)
        {
            base.OnClosed(sender, args);
            _themeManager.UnregisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }
    }
}
