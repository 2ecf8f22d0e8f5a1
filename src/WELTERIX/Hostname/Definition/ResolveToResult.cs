using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace WELTERIX.Hostname.Definition
{
    /// <summary>
    /// Result of a resolve attempt: an Ok subclass carrying the chosen address, or a Fail subclass
    /// carrying the reason. Callers tell them apart by type.
    /// </summary>
    public class ResolveToResult
    {
        public ResolveToResult()
        {
        }

        /// <summary>
        /// Address may still be null, since the constructor does not check its argument.
        /// </summary>
        public class Ok : ResolveToResult
        {
            public Ok(IPAddress address)
            {
                Address = address;
            }

            public IPAddress Address { get; }
        }

        public class Fail : ResolveToResult
        {
            /// <summary>
            /// The reason passed here is the same kind of value IHostNameResolved.ClearResolved
            /// takes, so a failure can be turned straight into clearing the stored address.
            /// </summary>
            public Fail(ClearResolvedReason clearResolvedReason)
            {
                ClearResolvedReason = clearResolvedReason;
            }
            public ClearResolvedReason ClearResolvedReason { get; }
        }
    }
    
    public enum ClearResolvedReason
    {
        // there were addresses, but none was suitable
        // either both IPV4 and IPV6 were opposed to defined preference, or
        // the addresses were the ones which were banned before. We must 
        // either pull new addresses from DNS or do a fallback, i. e. connect
        // DIRECTLY to host without our control how the address is defined.
        NothingSuitable,

        SocketError,
        Exception
    }

    public enum HostnameResolutionPreference_Values
    {
        /// <summary>
        /// Zero is the default for an unset field, so an unset preference reads as _NotDefined
        /// rather than as one of the real choices.
        /// </summary>
        _NotDefined = 0,

        // Why "Only" and "Preferred"?
        // Preferred would be case, when hostname points only to IPv4 addresses
        // In that case use IPV4.
        // On the other hand, when hostname points to IPv4 and IPv6 and
        // preference is IPv6Preferred, we pick the IPv6
        IPv4Only,
        IPv6Only,
        IPv4Preferred,
        IPv6Preferred,
        /// <summary>
        /// Set apart from the other values, so adding new preferences does not move its number.
        /// </summary>
        Random = 999
    }

    ///<summary>
    /// Calls client's own implementation to resolve hostname or IP
    /// </summary>
    public interface IGetHostEntry
    {
        Task<System.Collections.Generic.IEnumerable<IPAddress>> Get(DnsEndPoint hostname,
            CancellationToken ct);

    }

    // Note: never store the resolved hostname or IP
    // Always operate with the original values.
    // E.g. For example, if Websocket would resolve the hostname to its IP on 
    // first usage and store it in memory and keep using
    // the resolved socket. Then it would have problems. Because loadbalancing IPs
    // would NOT work. If that website behind the domain would go down and new one
    // be crated with new IP, the Websocket would keep connecting to the old one.
    
    public interface IHostnameResolver
    {
        /// <summary>
        /// The previous result goes in so the resolver can avoid handing back the same address
        /// after a failure.
        /// </summary>
        Task<ResolveToResult> Resolve(DnsEndPoint dnsEndPoint, ResolveToResult oldResolveToResult, CancellationToken ct);
        
    }

    public interface IHostNameResolved
    {
        IPAddress ResolvedTo(DnsEndPoint endPoint);
        
        void SetResolved(DnsEndPoint dnsEndPoint, IPAddress address);

        void ClearResolved(DnsEndPoint dnsEndPoint, ClearResolvedReason clearResolvedReason);
        
        // Returns which address was used for resolving hostname
        ResolveToResult LastResolvedTo(DnsEndPoint endPoint);

        // Give hostname, IP for it
        // Give IP, hostname behind it
        System.Collections.Generic.List<string> ReverseLookup(IPAddress address);

    }

    public interface IIPAddressPicker
    {
        /// <summary>
        /// Chooses one address from those a lookup returned.
        /// </summary>
        IPAddress Pick(System.Collections.Generic.IEnumerable<IPAddress> addresses);
    }
}
