/*
 * Bundles the network endpoint, the optional date of the previous collection and the current date
 * into one argument for the collector interfaces.
 */
using System.Net;

namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public class HpLfpParm
    {
        public HpLfpParm(EndPoint endPoint, Date? lastCollected, Date now)
        {
            EndPoint = endPoint;
            LastCollected = lastCollected;
            Now = now;
        }

        public EndPoint EndPoint { get; }

        public Date? LastCollected { get; }

        public Date Now { get; }
    }
}
