/*
 * Hosts the bond order modification page, bound to the order-management view model, which
 * initializes its bond trade component right after constructing it.
 */
using System.Windows.Controls;
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.Core.Cache;
using ZALRIREN.Framework.Models;
using ZALRIREN.Plugins.InstructionManage.Views.OrderManage;

namespace ZALRIREN.Plugins.InstructionManage
{
    /// <summary>
    /// 债券交易在我的订单下的修改页面
    /// </summary>
    public partial class ModifyOrderView : UserControl
    {

        public ModifyOrderView(OrderManageViewModel viewModel, InstructionManage.Views.OrderManage.OrderManagePlugin plugin)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
