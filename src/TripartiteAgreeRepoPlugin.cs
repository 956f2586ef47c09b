/*
 * Host plugin for the tripartite-agreement repo screen: ProvideView creates the view once and
 * caches it, and the load and close hooks register and unregister, with the theme manager, a theme
 * host wrapping that view's docking manager.
 */
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.DataCenter;
using System;
using System.Windows.Controls;
using ZALRIREN.Framework.Core;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;

namespace ZALRIREN.Plugins.InstructionManage
{
    public class TripartiteAgreeRepoPlugin : OrderPluginBase
    {
        private TripartiteAgreeRepoView CurrentView;

        protected override Control ProvideView()
        {
            // Lazy creation: later calls return the same view instance rather than building a new
            // one.
            if (CurrentView == null)
            {
                CurrentView = new TripartiteAgreeRepoView(this);
            }

            return CurrentView;
        }

        public TripartiteAgreeRepoPlugin(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext)
            : base(context, themeManager, loggerContext, dataCenterContext)
        {
        }


        protected override void OnLoaded(object sender, EventArgs empty) {
            base.OnLoaded(sender, empty);
            // Dereferences CurrentView, so ProvideView must already have created the view before
            // this hook fires.
            _themeManager.RegisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }

        protected override void OnClosed(object sender, EventArgs args)
        {
            base.OnClosed(sender, args);
            _themeManager.UnregisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }
    }
}
