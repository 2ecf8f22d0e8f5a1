/*
 * Pairs a host name with the IP endpoint it resolved to, so the pair can be passed wherever an
 * EndPoint is expected.
 */
using System.Net;
using System.Net.Sockets;

namespace WELTERIX.Hostname
{
	public class DnsResolvedEndPoint : EndPoint
	{
		public string DnsHostname { get; }
		public IPEndPoint IPEndPoint { get; }

		public DnsResolvedEndPoint(string dnsHostname, IPEndPoint iPEndPoint)
		{
			this.DnsHostname = dnsHostname;
			this.IPEndPoint = iPEndPoint;
		}

		public override string ToString()
		{
			return string.Format("{0}/{1}", this.IPEndPoint.Address, this.DnsHostname);
		}

		public override AddressFamily AddressFamily { get { return this.IPEndPoint.AddressFamily; } }

	}
}
