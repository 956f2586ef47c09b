// Stand-in for the client's component library ZALRIREN.Framework.Components, which is not to be had here.
// The stand-in components read none of these parameters.
using ZALRIREN.Framework.Models;

namespace ZALRIREN.Framework.Components
{
    /// <summary>
    /// What an order-entry component is opened for.
    /// </summary>
    public enum BusinessType
    {
        Common,
        Create,
        Modify,
        Resend,
        现券买卖,
    }

    /// <summary>
    /// Opens an order-entry component for a menu entry, to create an order or to modify or resend
    /// <paramref name="order"/>.
    /// </summary>
    public class CompCreateOrModifyOrderParameter
    {
        public CompCreateOrModifyOrderParameter(int menuId, BusinessType businessType, QueryOrder order = null, int option = 0, object optionData = null, object optionHandler = null)
        {
        }
    }

    /// <summary>
    /// Opens a pledged repo order-entry component for a menu entry.
    /// </summary>
    public class CompPledgeRepoOrderParameter
    {
        public CompPledgeRepoOrderParameter(int menuId, BusinessType businessType, QueryOrder order = null)
        {
        }
    }

    /// <summary>
    /// Opens the order distribution component for a menu entry.
    /// </summary>
    public class CompCreateOrModifyOrderDistriParameter
    {
        public CompCreateOrModifyOrderDistriParameter(int menuId, BusinessType businessType)
        {
        }
    }
}
