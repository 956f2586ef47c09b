/*
 * Plugin entry for the bond lending screen. It creates the view once on first request and reuses
 * it afterwards. On creation it refuses to continue unless the context reports an authorized
 * session. On load it registers a self-hosted theme for the view's docking manager, and on close
 * it unregisters one for the same docking manager. OnLoaded and OnClosed both read CurrentView, so
 * they need ProvideView to have run first.
 */
namespace ZALRIREN.Plugins.InstructionManage.Views.BondLending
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
    /// 插件
    /// </summary>
    public class BondLendingPlugin : BondLendingPluginBase
    {
        /// <summary>
        /// 视图
        /// </summary>
        private BondLendingView CurrentView;

        /// <summary>
        /// 构建函数
        /// </summary>
        /// <param name="context">应用上下文</param>
        /// <param name="themeManager">主题管理器</param>
        /// <param name="loggerContext">日志上下文</param>
        /// <param name="dataCenterContext">数据中心上下文</param>
        public BondLendingPlugin(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext)
            : base(context, themeManager, loggerContext, dataCenterContext)
        {
        }

        /// <summary>
        /// 提供视图
        /// </summary>
        /// <returns>返回视图</returns>
        protected override Control ProvideView()
        {
            // The view is built only on the first call. Its constructor creates and wires the view
            // model, so later calls return that same, already wired instance.
            if (CurrentView == null)
            {
                CurrentView = new BondLendingView(this);
            }

            return CurrentView;
        }

        /// <summary>
        /// 事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="args">事件参数</param>
        protected override void OnCreated(object sender, EventArgs args)
        {
            base.OnCreated(sender, args);
            // Checked after the base handler runs. An unauthorized context makes creation fail
            // with InvalidOperationException.
            if (!_context.VerifyAuthorization())
            {
                throw new InvalidOperationException("Please login the system before any operation");
            }
        }

        /// <summary>
        /// 事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="empty">参数</param>
        protected override void OnLoaded(object sender, EventArgs empty)
        {
            base.OnLoaded(sender, empty);
            // Wraps the view's docking manager so the theme manager can style it. CurrentView is
            // assigned only in ProvideView.
            _themeManager.RegisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }

        /// <summary>
        /// 事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="args">事件参数</param>
        protected override void OnClosed(object sender, EventArgs args)
        {
            base.OnClosed(sender, args);
            // Passes a new PluginThemeSelfHost over the same docking manager that OnLoaded
            // registered, after the base close handling.
            _themeManager.UnregisterSelfHostTheme(new PluginThemeSelfHost(CurrentView.dockingManager));
        }
    }
}
