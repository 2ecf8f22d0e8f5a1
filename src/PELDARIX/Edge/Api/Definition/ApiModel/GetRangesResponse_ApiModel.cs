/*
 * Describes scan ranges with default SNMP settings and a list of ranges. Each range holds optional
 * IPv4 bounds, IPv6 addresses, host names and its own SNMP settings.
 */
using System.Collections.Generic;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class GetRangesResponse_ApiModel
    {
        public class SNMPSettings : List<Protocol_ApiModel> { }

        public class DefaultRangeSettingsDetails
        {
            public SNMPSettings SNMPSettings { get; set; } = new SNMPSettings();
        }

        public class RangeDetails
        {
            public class RangeIPv4
            {
                public string FromIP { get; set; } = string.Empty!;
                public string ToIP { get; set; } = string.Empty!;
            }

            public class RangeIPv6
            {
                public List<string> IP { get; set; } = new List<string>();
            }

            public class RangeHostName
            {
                public List<string> HostName { get; set; } = new List<string>();
            }

            public RangeIPv4? IPV4 { get; set; }
            /// <summary>
            /// IPv6 and host name entries are lists here, whereas GetRangesResponse2_ApiModel holds
            /// a single value in each.
            /// </summary>
            public RangeIPv6? IPV6 { get; set; }
            public RangeHostName? HostName { get; set; }
            /// <summary>
            /// This is nullable, unlike the default settings, which are always created, so readers
            /// must handle a range without its own settings.
            /// </summary>
            public SNMPSettings? SNMPSettings { get; set; }
        }

        public DefaultRangeSettingsDetails DefaultRangeSettings { get; set; } = new DefaultRangeSettingsDetails();
        public List<RangeDetails> Ranges { get; set; } = new List<RangeDetails>();

    }
}
