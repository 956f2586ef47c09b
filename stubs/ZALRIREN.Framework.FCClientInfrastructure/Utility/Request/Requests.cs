// Stand-in for the client's own library ZALRIREN.Framework.FCClientInfrastructure, which is not to be had here.
namespace ZALRIREN.Framework.FCClientInfrastructure.Utility.Request
{
    /// <summary>
    /// Asks for one bond's base information.
    /// </summary>
    public class QueryBondBaseFtorInfoReq
    {
        public string security_code { get; set; }

        public int market_no { get; set; }
    }

    /// <summary>
    /// Asks for one page of a portfolio's bond positions.
    /// </summary>
    public class BondPositionReq
    {
        public long? portfolioId { get; set; }

        public int PageNo { get; set; }

        public int PageSize { get; set; }
    }

    /// <summary>
    /// The ids of the server functions that the screens call.
    /// </summary>
    public static class ServiceFunctions
    {
        /// <summary>
        /// A bond's base information, for a <see cref="QueryBondBaseFtorInfoReq"/>.
        /// </summary>
        public const string RequestBondBaseInfoFtor = "RequestBondBaseInfoFtor";

        /// <summary>
        /// A bond's base information from the single-table query, for a <see cref="QueryBondBaseFtorInfoReq"/>.
        /// </summary>
        public const string SINGLE_TABLE_QUERY_BOND_BASE_INFO = "SINGLE_TABLE_QUERY_BOND_BASE_INFO";
    }
}
