// Stand-in for what the client that loads these plug-ins hands them: plain services that let a screen run.
using System.Collections.Generic;
using System.Linq;
using ZALRIREN.Framework.DataCenter.Service;
using ZALRIREN.Framework.FCClientInfrastructure.Response;
using ZALRIREN.Framework.FCClientInfrastructure.Utility.Request;
using ZALRIREN.Framework.Models;

namespace ZALRIREN.Framework.DataCenter
{
    /// <summary>
    /// Answers the two bond base-information functions from the bonds it is given; any other
    /// function, and a bond it does not hold, get an error.
    /// </summary>
    public class HostDataCenterContext : IDataCenterContext, IMarketDataService
    {
        private readonly List<Bond> _bonds;

        public HostDataCenterContext(IEnumerable<Bond> bonds)
        {
            _bonds = bonds.ToList();
        }

        public IMarketDataService MarketDataService => this;

        public ServerResponseSingleData<TRes> QueryResponseSingleData<TReq, TRes>(TReq request, string functionId)
        {
            var query = request as QueryBondBaseFtorInfoReq;
            if (query == null || (functionId != ServiceFunctions.RequestBondBaseInfoFtor && functionId != ServiceFunctions.SINGLE_TABLE_QUERY_BOND_BASE_INFO))
            {
                return new ServerResponseSingleData<TRes> { error_code = "-1", error_info = "function " + functionId + " is not served" };
            }
            var bond = _bonds.FirstOrDefault(b => b.security_code == query.security_code && b.market_no == query.market_no);
            if (bond == null)
            {
                return new ServerResponseSingleData<TRes> { error_code = "-2", error_info = "no bond " + query.security_code + " in market " + query.market_no };
            }
            return new ServerResponseSingleData<TRes> { error_code = ResponseCodeUtil.RESPONSE_SUCCESS_CODE, result = (TRes)(object)bond };
        }
    }
}
