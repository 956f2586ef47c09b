// Stand-in for the API of the client that loads these plug-ins, which is not to be had here.
using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;

namespace ZALRIREN.Framework.ThemeManagement
{
    /// <summary>
    /// Keeps the client's screens in its theme.
    /// </summary>
    public interface IThemeManager
    {
        void RegisterSelfHostTheme(PluginThemeSelfHost selfHost);

        /// <summary>
        /// Releases the registered self-host with the same docking manager.
        /// </summary>
        void UnregisterSelfHostTheme(PluginThemeSelfHost selfHost);
    }
}
