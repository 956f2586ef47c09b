/*
 * Hosts the exchange agreed-repo screen as a plugin. It passes its services to the shared order
 * plugin base and builds a new view each time the framework asks for one.
 */
using Alnonex.Framework.Api;
using ZALRIREN.Framework.ThemeManagement;
using ZALRIREN.Framework.DataCenter;
using System.Windows.Controls;

namespace ZALRIREN.Plugins.InstructionManage
{
    public class ExchangeAgreeRepoPlugin : OrderPluginBase
    {
        protected override Control ProvideView()
        {
            return new ExchangeAgreeRepoView(this);
        }

        public ExchangeAgreeRepoPlugin(IContext context, IThemeManager themeManager, ILoggerContext loggerContext, IDataCenterContext dataCenterContext) : base(context, themeManager, loggerContext, dataCenterContext)
        {
        }
    }
}
