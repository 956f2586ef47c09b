/*
 * Plugin entry for the credit lending screen. It creates the view lazily and reuses it. It stops
 * creation with InvalidOperationException when the context reports no authorization. It registers
 * a self-hosted theme for the view's docking manager on load and unregisters one for the same
 * docking manager on close. Both handlers read CurrentView, which is assigned only in ProvideView.
 */
namespace ZALRIREN.Plugins.InstructionManage.Views.CreditLending
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Alnonex.Framework.Api;
    using ZALRIREN.Framework.DataCenter;
    using ZALRIREN.Framework.FCClientInfrastructure;
    using ZALRIREN.Framework.FCClientInfrastructure.PluginTheme;
    using ZALRIREN.Framework.ThemeManagement;

    /// <summary>
    /// 证券借入功能视图
    /// </summary>
    public class CreditLendingPlugin : CreditLendingPluginBase
    {
        /// <summary>
        /// 证券借入视图
        /// </summary>
        private CreditLendingView CurrentView;

        /// <summary>
        /// 初始化插件
        /// </summary>
        /// <param name="context">应用上下文</param>
        /// <param name="themeManager">主题管理器</param>
        /// <param name="loggerContext">日志上下文</param>
        /// <param name="dataCenterContext">数据中心上下文</param>
        public CreditLendingPlugin(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext)
            : base(context, themeManager, loggerContext, dataCenterContext)
        {
        }

        /// <summary>
        /// 提供视图
        /// </summary>
        /// <returns></returns>
        protected override Control ProvideView()
        {
            // Only the first call builds the view. Its constructor already sets up the view model,
            // so later calls reuse that state.
            if (CurrentView == null)
            {
                CurrentView = new CreditLendingView(this);
            }

            return CurrentView;
        }

        /// <summary>
        /// 创建插件事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="args">事件参数</param>
        protected override void OnCreated(object sender, EventArgs args)
        {
            base.OnCreated(sender, args);
            // Runs after the base creation handling. Without authorization the plugin throws
            // instead of continuing.
            if (!_context.VerifyAuthorization())
            {
                throw new InvalidOperationException("Please login the system before any operation");
            }
        }

        /// <summary>
        /// 加载插件事件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="empty">事件参数</param>
        protected override void OnLoaded(object sender, EventArgs empty)
        {
            base.OnLoaded(sender, empty);
            // Registers a theme wrapper for the docking manager so it follows the theme manager.
            // This needs CurrentView to have been created by ProvideView.
            _themeManager.RegisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }

        /// <summary>
        /// 关闭插件
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="args">事件参数</param>
        protected override void OnClosed(object sender, EventArgs args)
        {
            base.OnClosed(sender, args);
            // Passes a fresh PluginThemeSelfHost over the same docking manager that OnLoaded
            // registered.
            _themeManager.UnregisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }
    }
}
