// Stand-in for the API of the client that loads these plug-ins, which is not to be had here.
using ZALRIREN.Framework.DataCenter.Service;

namespace ZALRIREN.Framework.DataCenter
{
    /// <summary>
    /// The client's services.
    /// </summary>
    public interface IDataCenterContext
    {
        IMarketDataService MarketDataService { get; }
    }
}

namespace ZALRIREN.Framework.DataCenter.Service
{
    using ZALRIREN.Framework.Models;

    /// <summary>
    /// Calls the market data server.
    /// </summary>
    public interface IMarketDataService
    {
        /// <summary>
        /// Calls the server function <paramref name="functionId"/> with <paramref name="request"/>.
        /// </summary>
        ServerResponseSingleData<TRes> QueryResponseSingleData<TReq, TRes>(TReq request, string functionId);
    }
}
