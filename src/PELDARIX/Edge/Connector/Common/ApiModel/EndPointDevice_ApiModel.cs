/*
 * Describes an SNMP device in API form, as an address, a protocol and two timeouts in
 * milliseconds, and builds the collector's device model from it. Its schema nests the address and
 * protocol schemas.
 */
using System;
using System.Net;
using WELTERIX.Hostname;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel;

namespace PELDARIX.Edge.Connector.Common.ApiModel
{
  public class EndPointDevice_ApiModel
  {
    public static string SchemaString()
    {
      return @"{
  'type': 'object',
  'required' : ['EndPoint','Protocol','SnmpPacketTimeoutMSec'],
  'properties': {
    'EndPoint': " + EndPointAddress_ApiModel.SchemaString() + @",
    'Protocol': " + Protocol_ApiModel.SchemaString() + @",
    'SnmpPacketTimeoutMSec':{'type': 'integer'},
    'SnmpPingPacketTimeoutMSec':{'type': 'integer'}
  }
}";
    }

    public EndPointAddress_ApiModel EndPoint { get; set; } = new EndPointAddress_ApiModel();
    public Protocol_ApiModel Protocol { get; set; } = new Protocol_ApiModel();
    /// <summary>
    /// Both timeouts default to 2000 ms. The schema does not require the ping timeout, so it keeps
    /// this default when deserialization leaves it unset.
    /// </summary>
    public int SnmpPacketTimeoutMSec { get; set; } = 2000;
    public int SnmpPingPacketTimeoutMSec { get; set; } = 2000;

    /// <summary>
    /// The address gets ToModel's default port 161. Milliseconds become TimeSpan values, so 2000
    /// becomes two seconds.
    /// </summary>
    public EndPointDevice ToModel()
    {
      return new EndPointDevice(
          EndPoint.ToModel(), Protocol.ToModel(),
          TimeSpan.FromMilliseconds(SnmpPacketTimeoutMSec),
          TimeSpan.FromMilliseconds(SnmpPingPacketTimeoutMSec)
          );
    }

    public override string ToString()
    {
      return string.Format(
          "{0} {1} {2} {3}",
          EndPoint.AsDebugString(),
          Protocol.ToString(),
          SnmpPacketTimeoutMSec,
          SnmpPingPacketTimeoutMSec
          );
    }
  }
}
