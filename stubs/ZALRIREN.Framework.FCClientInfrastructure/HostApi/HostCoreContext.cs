// Stand-in for what the client that loads these plug-ins hands them: plain services that let a screen run.
using System.Collections.Generic;
using System.Linq;
using ZALRIREN.Framework.Core.Cache;
using ZALRIREN.Framework.Models;

namespace ZALRIREN.Framework.Core
{
    /// <summary>
    /// Holds the orders it is given.
    /// </summary>
    public class HostCoreContext : ICoreContext
    {
        public HostCoreContext(IEnumerable<QueryOrder> orders)
        {
            Orders = orders.Select(order => new CacheItem<QueryOrder> { Value = order }).ToList();
        }

        public IEnumerable<CacheItem<QueryOrder>> Orders { get; }
    }
}
