using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	/// <summary>
	/// Response timeouts per protocol. SNMP defaults are 3 s for v1 and v2, 5 s for v3 and 2 s for
	/// either ping, and HTTP is 10 s.
	/// </summary>
	public class TimeoutConfig
	{
		/// <summary>
		/// Timout waiting for a response on SNMPv1
		/// </summary>
		public TimeSpan SNMPv1 { get; set; } = TimeSpan.FromMilliseconds(3000);

		/// <summary>
		/// Timout waiting for a ping response on SNMPv1
		/// </summary>
		public TimeSpan SNMPv1Ping { get; set; } = TimeSpan.FromMilliseconds(2000);

		/// <summary>
		/// Timout waiting for a response on SNMPv2
		/// </summary>
		public TimeSpan SNMPv2 { get; set; } = TimeSpan.FromMilliseconds(3000);

		/// <summary>
		/// Timout waiting for a response on SNMPv3
		/// </summary>
		public TimeSpan SNMPv3 { get; set; } = TimeSpan.FromMilliseconds(5000);

		/// <summary>
		/// Timout waiting for a ping response on SNMPv3
		/// </summary>
		public TimeSpan SNMPv3Ping { get; set; } = TimeSpan.FromMilliseconds(2000);

		/// <summary>
		/// Timout waiting for a response on HTTP
		/// </summary>
		public TimeSpan HTTP { get; set; } = TimeSpan.FromSeconds(10);
	}
}
