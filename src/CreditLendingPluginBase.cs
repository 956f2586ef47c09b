/*
 * Supplies an abstract plugin base that holds the four framework services given at construction
 * and throws during creation when the context is not authorized.
 */
using System;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.ThemeManagement;
using Hundsun.Framework.PluginBase;
using ZALRIREN.Framework.DataCenter;

namespace ZALRIREN.Plugins.InstructionManage
{
    public abstract class CreditLendingPluginBase : Plugin
    {
        /// <summary>
        /// These are assigned once in the constructor and exposed internally for views and view
        /// models in this assembly.
        /// </summary>
        internal readonly IContext _context;
        internal readonly IThemeManager _themeManager;
        internal readonly ILoggerContext _loggerContext;
        internal readonly IDataCenterContext _dataCenterContext;

        public CreditLendingPluginBase(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext)
        {
            _context = context;
            _themeManager = themeManager;
            _loggerContext = loggerContext;
            _dataCenterContext = dataCenterContext;
        }

        protected override void OnCreated(object sender, EventArgs args)
        {
            base.OnCreated(sender, args);
            // The base handler runs before the authorization check; an unauthorized context makes
            // this throw.
            if (!_context.VerifyAuthorization())
            {
                throw new InvalidOperationException("Please login the system before any operation");
            }
        }
    }
}
