/*
 * Wire model for a basic walk request: an IP address held as text plus walk identifiers, converted
 * together by ToModel.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Walk;
using PELDARIX.Edge.Connector.Common.Notification;
using System.Net;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    public class WalkRequestBasic_ApiModel
    {
        public string IpAddress { get; set; } = string.Empty;

        public WalkIdentifiers_ApiModel WalkIdentifiers { get; set; } = new WalkIdentifiers_ApiModel();

        public WalkRequestBasic ToModel()
        {
            // IPAddress.Parse throws FormatException for the default empty string and for any text
            // that is not an IPv4 or IPv6 address.
            return new WalkRequestBasic(
                IPAddress.Parse(IpAddress),
                WalkIdentifiers.ToModel());

        }
    }
}
