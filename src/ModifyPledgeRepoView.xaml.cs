/*
 * Hosts the pledge-repo modification page, bound to the order-management view model, which
 * initializes its pledge-repo component right after constructing it.
 */
using System.Windows.Controls;
using ZALRIREN.Framework.Components;
using ZALRIREN.Framework.Core.Cache;
using ZALRIREN.Framework.Models;
using ZALRIREN.Plugins.InstructionManage.Views.OrderManage;

namespace ZALRIREN.Plugins.InstructionManage
{
    /// <summary>
    /// 修改质押式回购页面
    /// </summary>
    public partial class ModifyPledgeRepoView : UserControl
    {

        public ModifyPledgeRepoView(OrderManageViewModel viewModel, InstructionManage.Views.OrderManage.OrderManagePlugin plugin)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
