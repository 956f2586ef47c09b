/*
 * Code-behind that builds the order-management view and makes a new OrderManageViewModel, given
 * this view and the owning plugin, its data context; InitializeComponent runs first so the XAML
 * elements exist.
 */
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.ThemeManagement;
using Alnonex.AvalonDock;
using Alnonex.Framework.Api;
using ZALRIREN.Framework.Core;
using System.Windows.Controls;

namespace ZALRIREN.Plugins.InstructionManage
{
    /// <summary>
    /// OrderManageView.xaml 的交互逻辑
    /// </summary>
    public partial class OrderManageView : UserControl
    {
        public OrderManageView(Views.OrderManage.OrderManagePlugin plugin) {
            InitializeComponent();
            this.DataContext = new OrderManageViewModel(this,plugin);
        }
    }
}
