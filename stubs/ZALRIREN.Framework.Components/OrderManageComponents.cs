// Stand-in for the client's component library ZALRIREN.Framework.Components, which is not to be had here.
using System.Windows.Controls;
using System.Windows.Data;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.Core;
using ZALRIREN.Framework.DataCenter;

namespace ZALRIREN.Framework.Components
{
    /// <summary>
    /// An order list: a row for each of the user's orders, with a button for the detail and one
    /// to modify it. Both run the command of that name of the screen that hosts the list, with the
    /// row's order.
    /// </summary>
    public abstract class CompOrderListBase : UserControl
    {
        /// <summary>
        /// Shows the orders of <paramref name="coreContext"/>, which become the list's data context.
        /// </summary>
        public void InitDataContext(IDataCenterContext dataCenterContext, ICoreContext coreContext, ILoggerContext loggerContext, IContext context)
        {
            DataContext = coreContext.Orders;
            var rows = new StackPanel();
            foreach (var order in coreContext.Orders)
            {
                rows.Children.Add(new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Children =
                    {
                        new TextBlock { Text = "businType " + order.Value.businType + ", orderStatus " + order.Value.orderStatus },
                        ScreenCommandButton("Detail", "OpenOrderDetailCommand", order),
                        ScreenCommandButton("Modify", "ModifyCommand", order),
                    },
                });
            }
            Content = rows;
        }

        private static Button ScreenCommandButton(string text, string command, object order)
        {
            var button = new Button { Content = text, CommandParameter = order };
            // The hosting screen is the next UserControl up from this list.
            button.SetBinding(Button.CommandProperty, new Binding("DataContext." + command)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(UserControl), 2),
            });
            return button;
        }
    }

    public class CompCurrentOrderSummary : CompOrderListBase
    {
    }

    public class CompBondOrderList : CompOrderListBase
    {
    }

    public class CompPledgeRepoOrderList : CompOrderListBase
    {
    }

    /// <summary>
    /// The fixed-format view that modifies or resends an order: the stand-in draws a back and a
    /// cancel button, bound to the ModifyBackCommand and CancelModifyCommand of the view model it
    /// inherits.
    /// </summary>
    public abstract class FixedFormatViewBase<TParameter> : UserControl
    {
        protected FixedFormatViewBase()
        {
            var back = new Button { Content = "Back" };
            back.SetBinding(Button.CommandProperty, new Binding("ModifyBackCommand"));
            var cancel = new Button { Content = "Cancel" };
            cancel.SetBinding(Button.CommandProperty, new Binding("CancelModifyCommand"));
            Content = new StackPanel { Orientation = Orientation.Horizontal, Children = { back, cancel } };
        }

        public void InitCreateOrderViewData(IDataCenterContext dataCenterContext, ILoggerContext loggerContext, TParameter parameter)
        {
        }
    }

    public class BondTradeFixedFormatView : FixedFormatViewBase<CompCreateOrModifyOrderParameter>
    {
    }

    public class PledgeRepoFixedFormatView : FixedFormatViewBase<CompPledgeRepoOrderParameter>
    {
    }
}
