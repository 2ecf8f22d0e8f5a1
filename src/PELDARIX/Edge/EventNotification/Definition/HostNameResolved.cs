/*
 * Immutable records describing outcomes of resolving a device's host name: no entry, a socket
 * error with its message, a resolution carrying all returned addresses and the chosen ResolvedIP,
 * no suitable address among those returned, and a failed verification carrying an old and new
 * address. Each record implements IEventNotificationForDevice by exposing its DnsEndPoint as
 * EndPoint, so consumers read the device endpoint the same way for every outcome.
 */
using PELDARIX.Edge.EventNotification.Definition.Notifications;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace PELDARIX.Edge.EventNotification.Definition;

//immutable record
public record HostNameResolvedNoEntry(DateTime DateTime, DnsEndPoint DnsEndPoint) : IEventNotificationForDevice
{
    /// <summary>
    /// Returns the DnsEndPoint itself, typed as EndPoint, so both properties always refer to the
    /// same value.
    /// </summary>
    public EndPoint EndPoint => DnsEndPoint;
}

//immutable record
public record HostNameResolvedSocketError(DateTime DateTime, DnsEndPoint DnsEndPoint, SocketError SocketError, string ErrorMessage) : IEventNotificationForDevice
{
    public EndPoint EndPoint => DnsEndPoint;
}

//immutable record
public record HostNameResolvedResolved(DateTime DateTime, DnsEndPoint DnsEndPoint, IEnumerable<IPAddress> Addresses, IPAddress ResolvedIP) : IEventNotificationForDevice
{
    public EndPoint EndPoint => DnsEndPoint;
}

//immutable record
public record HostNameResolvedNothingSuitable(DateTime DateTime, DnsEndPoint DnsEndPoint, IEnumerable<IPAddress> Addresses) : IEventNotificationForDevice
{
    public EndPoint EndPoint => DnsEndPoint;
}

//immutable record
public record HostNameResolvedFailedVerification(DateTime DateTime, DnsEndPoint DnsEndPoint, IPAddress oldAddress, IPAddress newAddress) : IEventNotificationForDevice
{
    public EndPoint EndPoint => DnsEndPoint;
}
