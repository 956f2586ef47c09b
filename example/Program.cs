/*
 * Starts one plugin screen by the name given as the first argument, or prints the valid names and
 * exits with 1. One shared set of services (session, theme manager, logger, a data center with two
 * bonds and a core context with two orders) is captured by every factory, but only the chosen
 * factory runs. The plugin then goes through the call order that Plugin documents.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Alnonex.Framework.Api;
using Hundsun.Framework.PluginBase;
using ZALRIREN.Framework.Core;
using ZALRIREN.Framework.DataCenter;
using ZALRIREN.Framework.Models;
using ZALRIREN.Framework.ThemeManagement;
using ZALRIREN.Plugins.InstructionManage.Views.BondLending;
using ZALRIREN.Plugins.InstructionManage.Views.BondTrade;
using ZALRIREN.Plugins.InstructionManage.Views.BuyoutRepo;
using ZALRIREN.Plugins.InstructionManage.Views.CreditLending;
using ZALRIREN.Plugins.InstructionManage.Views.OrderDistribution;
using ZALRIREN.Plugins.InstructionManage.Views.OrderManage;
using ZALRIREN.Plugins.InstructionManage.Views.PledgRepo;

namespace ZALRIREN.Plugins.InstructionManage.Example
{
    /// <summary>
    /// Does the client's part for one screen: creates its plugin with the client's services, fires
    /// created, shows the plugin's view in a window, fires loaded once the window is shown and
    /// closed when it closes.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF needs a single-threaded apartment to create Window and Application; without this
        /// attribute, creating them throws.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // VerifyAuthorization stays true for as long as the OS user name is non-empty.
            IContext context = new HostContext(Environment.UserName);
            IThemeManager themeManager = new HostThemeManager();
            ILoggerContext logger = new HostLoggerContext();
            // Bond base-information queries succeed only for these two code and market pairs; any
            // other pair gets error code "-2".
            IDataCenterContext dataCenter = new HostDataCenterContext(new[]
            {
                new Bond { security_code = "019547", market_no = 1 },
                new Bond { security_code = "102034", market_no = 2 },
            });
            // Only OrderManagePlugin takes this context, and its order lists draw one row for each
            // of these two orders.
            ICoreContext coreContext = new HostCoreContext(new[]
            {
                new QueryOrder { businType = 1, orderStatus = 1 },
                new QueryOrder { businType = 2, orderStatus = 2 },
            });
            // Keys come from nameof, so the argument must match a class name exactly, case
            // included, under the dictionary's default comparer.
            var screens = new Dictionary<string, Func<Plugin>>
            {
                [nameof(BondLendingPlugin)] = () => new BondLendingPlugin(context, themeManager, logger, dataCenter),
                [nameof(BondTradePlugin)] = () => new BondTradePlugin(context, themeManager, logger, dataCenter),
                [nameof(BuyoutRepoPlugin)] = () => new BuyoutRepoPlugin(context, themeManager, logger, dataCenter),
                [nameof(CreditLendingPlugin)] = () => new CreditLendingPlugin(context, themeManager, logger, dataCenter),
                [nameof(OrderDistributionPlugin)] = () => new OrderDistributionPlugin(context, themeManager, logger, dataCenter),
                [nameof(OrderManagePlugin)] = () => new OrderManagePlugin(context, themeManager, logger, dataCenter, coreContext),
                [nameof(PledgRepoPlugin)] = () => new PledgRepoPlugin(context, themeManager, logger, dataCenter),
                [nameof(ExchangeAgreeRepoPlugin)] = () => new ExchangeAgreeRepoPlugin(context, themeManager, logger, dataCenter),
                [nameof(ExchangePledgAgreeRepoPlugin)] = () => new ExchangePledgAgreeRepoPlugin(context, themeManager, logger, dataCenter),
                [nameof(TripartiteAgreeRepoPlugin)] = () => new TripartiteAgreeRepoPlugin(context, themeManager, logger, dataCenter),
            };
            // This check runs before any window exists, so a bad argument never starts WPF.
            if (args.Length == 0 || !screens.ContainsKey(args[0]))
            {
                Console.WriteLine("Name one screen: " + string.Join(", ", screens.Keys));
                return 1;
            }

            var plugin = screens[args[0]]();
            plugin.Id = args[0];
            plugin.Item = new PluginItem { MenuItem = new MenuItem { menu_id = 1 } };
            // Id and Item are set first because Plugin expects the client to set both before
            // RaiseCreated.
            plugin.RaiseCreated();
            var window = new Window { Title = args[0], Content = plugin.GetView() };
            window.Loaded += (s, e) => plugin.RaiseLoaded();
            window.Closed += (s, e) => plugin.RaiseClosed();
            // Run shows the window and blocks until the last window closes, then returns the
            // application's exit code.
            return new Application().Run(window);
        }
    }
}
