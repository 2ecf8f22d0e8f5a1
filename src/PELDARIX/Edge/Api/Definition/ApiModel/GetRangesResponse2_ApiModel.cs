/*
 * Describes scan ranges. Protocol settings are held once in SnmpSettings, while each range and the
 * account scope carry lists of Guid values named SNMPSettingIDs. A range may hold an IPv4 from-to
 * pair, a single IPv6 address or a host name, and each of these is optional.
 */
using System;
using System.Collections.Generic;
using PELDARIX.Edge.Collector.SNMP.ProtocolDef.ApiModel;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class GetRangesResponse2_ApiModel
    {
        /// <summary>
        /// A named subclass of the list that is distinct from the same-named class in
        /// GetRangesResponse_ApiModel, so the two cannot be assigned to each other.
        /// </summary>
        public class SNMPSettings : List<Protocol_ApiModel> { }

        public class RangeDetails
        {
            public class RangeIPv4
            {
                public string FromIP { get; set; } = string.Empty!;
                public string ToIP { get; set; } = string.Empty!;
            }

            public class RangeIPv6
            {
                public string Address{ get; set; } = string.Empty!;
            }

            public class RangeHostName
            {
                public string Hostname { get; set; } = string.Empty!;
            }

            public RangeIPv4? IPV4 { get; set; }
            public RangeIPv6? IPV6 { get; set; }
            public RangeHostName? HostName { get; set; }

            public List<Guid> SNMPSettingIDs { get; set; } = new List<Guid>();
        }

        public class AccountScopeDetails
        {
            public List<Guid> SNMPSettingIDs { get; set; } = new List<Guid>();
        }

        public SNMPSettings SnmpSettings { get; set; } = new SNMPSettings();
        public List<RangeDetails> Ranges { get; set; } = new List<RangeDetails>();
        public AccountScopeDetails AccountScope { get; set; } = new AccountScopeDetails();
    }
}
