// Stand-in for what the client that loads these plug-ins hands them: plain services that let a screen run.
using System.Collections.Generic;
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;

namespace ZALRIREN.Framework.ThemeManagement
{
    /// <summary>
    /// Keeps the registered self-hosts; it has no themes to apply to them.
    /// </summary>
    public class HostThemeManager : IThemeManager
    {
        private readonly List<PluginThemeSelfHost> _selfHosts = new List<PluginThemeSelfHost>();

        public void RegisterSelfHostTheme(PluginThemeSelfHost selfHost)
        {
            _selfHosts.Add(selfHost);
        }

        public void UnregisterSelfHostTheme(PluginThemeSelfHost selfHost)
        {
            _selfHosts.RemoveAll(registered => registered.DockingManager == selfHost.DockingManager);
        }
    }
}
