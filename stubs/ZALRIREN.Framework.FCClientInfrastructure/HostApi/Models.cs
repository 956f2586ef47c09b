// Stand-in for the API of the client that loads these plug-ins, which is not to be had here.
namespace ZALRIREN.Framework.Models
{
    /// <summary>
    /// A bond's base information.
    /// </summary>
    public class Bond
    {
        public string security_code { get; set; }

        public int market_no { get; set; }
    }

    /// <summary>
    /// A position in one bond.
    /// </summary>
    public class BondPosition
    {
    }

    /// <summary>
    /// A menu entry of the client.
    /// </summary>
    public class MenuItem
    {
        public int menu_id { get; set; }
    }

    /// <summary>
    /// An order as the order lists show it.
    /// </summary>
    public class QueryOrder
    {
        /// <summary>
        /// 1 for a bond order, 2 for a pledged repo order.
        /// </summary>
        public int businType { get; set; }

        /// <summary>
        /// 1 while the order can be modified.
        /// </summary>
        public int orderStatus { get; set; }
    }

    /// <summary>
    /// A server's answer; <see cref="error_code"/> is "0" on success.
    /// </summary>
    public class ServerResponse
    {
        public string error_code { get; set; }

        public string error_info { get; set; }
    }

    /// <summary>
    /// A server's answer that carries one result.
    /// </summary>
    public class ServerResponseSingleData<T> : ServerResponse
    {
        public T result { get; set; }
    }
}
