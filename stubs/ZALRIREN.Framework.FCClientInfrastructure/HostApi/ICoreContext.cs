// Stand-in for the API of the client that loads these plug-ins, which is not to be had here.
using System.Collections.Generic;
using ZALRIREN.Framework.Core.Cache;
using ZALRIREN.Framework.Models;

namespace ZALRIREN.Framework.Core
{
    /// <summary>
    /// The client's cached trading data.
    /// </summary>
    public interface ICoreContext
    {
        /// <summary>
        /// The user's orders.
        /// </summary>
        IEnumerable<CacheItem<QueryOrder>> Orders { get; }
    }
}

namespace ZALRIREN.Framework.Core.Cache
{
    /// <summary>
    /// One cached value.
    /// </summary>
    public class CacheItem<T>
    {
        public T Value { get; set; }
    }
}
