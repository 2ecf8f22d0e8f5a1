using WELTERIX.Hostname;
using System.Net;

namespace PELDARIX.Edge.Collector.SNMP.Definition;

/// <summary>
/// Provides common extensions to endpoints used for SNMP communications. Useful for creating hostnames in messages and so forth.
/// </summary>
public static class Endpoint_Extensions
{
    /// <summary>
    /// Represents this EndPoint as an address. Either the IP address or the hostname.
    /// </summary>
    /// <param name="endPoint"></param>
    /// <returns></returns>
    public static string AsAddress(this EndPoint endPoint) => endPoint switch
    {
        IPEndPoint ipEndPoint => ipEndPoint.Address.ToString(),
        DnsEndPoint dnsEndPoint => dnsEndPoint.Host,
        DnsResolvedEndPoint dnsResolvedEndPoint => dnsResolvedEndPoint.DnsHostname,
        _ => string.Empty,
    };

    /// <summary>
    /// An IP Address if available. Used for Compare methods.
    /// </summary>
    /// <param name="endPoint"></param>
    /// <returns></returns>
    public static IPAddress AsIp(this EndPoint endPoint) => endPoint switch
    {
        IPEndPoint ep => ep.Address,
        DnsEndPoint => null,
        DnsResolvedEndPoint dnsResolvedEndPoint => dnsResolvedEndPoint.IPEndPoint.Address,
        _ => null,
    };

    /// <summary>
    /// A dns hostname if available.
    /// </summary>
    /// <param name="endPoint"></param>
    /// <returns></returns>
    public static string AsDnsHostname(this EndPoint endPoint) => endPoint switch
    {
        IPEndPoint => null,
        DnsEndPoint ep => ep.Host,
        DnsResolvedEndPoint dnsResolvedEndPoint => dnsResolvedEndPoint.DnsHostname,
        _ => null,
    };

    /// <summary>
    /// A compare address for similar but different dns hostname and EndPoint regarded as comparable. This is not a general compare method it is only comparable for a collector manage device where we want to avoid duplicate services with the same IP address and different dns hostname.
    /// </summary>
    /// <param name="endPoint"></param>
    /// <returns></returns>
    public static string AsCompareAddress(this EndPoint endPoint) => endPoint switch
    {
        IPEndPoint ipEndPoint => ipEndPoint.Address.ToString(),
        DnsEndPoint dnsEndPoint => dnsEndPoint.Host,
        DnsResolvedEndPoint dnsResolvedEndPoint => dnsResolvedEndPoint.IPEndPoint.Address.ToString(),
        _ => string.Empty,
    };
}
