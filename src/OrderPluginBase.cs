/*
 * Provides the abstract plugin base used by order screens such as the exchange agreed-repo plugin.
 * It stores the four framework services and blocks creation when the context is not authorized.
 */
using System;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.ThemeManagement;
using Hundsun.Framework.PluginBase;
using ZALRIREN.Framework.DataCenter;
using System.Windows.Controls;
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.Core.Cache;

namespace ZALRIREN.Plugins.InstructionManage
{
    public abstract class OrderPluginBase : Plugin
    {
        /// <summary>
        /// These are internal so the view and view model in this assembly can read the services,
        /// for example the user code and the data-center context used to initialize components.
        /// </summary>
        internal readonly IContext _context;
        internal readonly IThemeManager _themeManager;
        internal readonly ILoggerContext _loggerContext;
        internal readonly IDataCenterContext _dataCenterContext;

        public OrderPluginBase(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext)
        {
            _context = context;
            _themeManager = themeManager;
            _loggerContext = loggerContext;
            _dataCenterContext = dataCenterContext;
        }

        protected override void OnCreated(object sender, EventArgs args)
        {
            base.OnCreated(sender, args);
            if (!_context.VerifyAuthorization())
            {
                throw new InvalidOperationException("Please login the system before any operation");
            }
        }
    }
}
