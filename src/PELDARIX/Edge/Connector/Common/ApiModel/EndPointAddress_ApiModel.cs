/*
 * Maps network endpoints to and from a string-based API shape that can hold an IP address, a
 * hostname, or both. FromModel tests the endpoint type in a fixed order, and the first match fills
 * Value and DnsValue. ToModel picks the endpoint type by whether Value parses as an IP address and
 * whether DnsValue is set. The extension methods do the same mapping but never read or set
 * DnsValue, and the schema requires only Value.
 */
using System.Net;
using System.Net.Sockets;
using WELTERIX.Hostname;

namespace PELDARIX.Edge.Connector.Common.ApiModel
{
  public static class EndPointAddressExtensions
  {
    /// <summary>
    /// Port 161 is the standard SNMP agent port. A Value that is not an IP literal becomes a
    /// hostname endpoint.
    /// </summary>
    public static EndPoint EndPoint(this EndPointAddress_ApiModel address, int port = 161)
    {
      IPAddress ipAddress;
      if (IPAddress.TryParse(address.Value, out ipAddress))
        return new IPEndPoint(ipAddress, port);
      return new DnsEndPoint(address.Value, port);
    }

    public static EndPointAddress_ApiModel Address(this EndPoint ep)
    {
      if (ep is IPEndPoint ip)
        return new EndPointAddress_ApiModel { Value = ip.Address.ToString() };
      if (ep is DnsEndPoint dns)
        return new EndPointAddress_ApiModel { Value = dns.Host };

      return new EndPointAddress_ApiModel { Value = string.Empty };
    }
  }

  public class EndPointAddress_ApiModel
  {
    public static string SchemaString()
    {
      return @"{
  'type': 'object',
  'required' : ['Value'],
  'properties': {
    'Value': {'type':'string'}
  }
}";
    }
    
    public string Value { get; set; } = string.Empty;
    public string DnsValue { get; set; } = string.Empty;

    public static EndPointAddress_ApiModel FromModel(EndPoint value)
    {
      if (value is IPEndPoint ip)
        return new EndPointAddress_ApiModel { Value = ip.Address.ToString() };

      if (value is DnsEndPoint dns)
      {
        return new EndPointAddress_ApiModel { Value = dns.Host, DnsValue = dns.Host };
      }

      if (value is DnsResolvedEndPoint resolved)
      {
        return new EndPointAddress_ApiModel { Value = resolved.IPEndPoint.Address.ToString(), DnsValue = resolved.DnsHostname };
      }

      return new EndPointAddress_ApiModel { Value = string.Empty };
    }

    public EndPoint ToModel(int port = 161)
    {
      IPAddress ipAddress;
      if (IPAddress.TryParse(Value, out ipAddress))
      {
        if (!string.IsNullOrEmpty(DnsValue))
          return new DnsResolvedEndPoint(DnsValue, new IPEndPoint(ipAddress, port));
        else
          return new IPEndPoint(ipAddress, port);
      }
      return new DnsEndPoint(Value, port);
    }

    public string AsDebugString()
    {
      return Value + DnsHostnameDebugString();
    }

    private string DnsHostnameDebugString()
    {
      if (!string.IsNullOrEmpty(DnsValue))
        return " [" + DnsValue + "]";
      return string.Empty;
    }
  }
}
