using WELTERIX.Hostname.Definition;
using PELDARIX.Edge.Manager.Config.Definition;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	/// <summary>
	/// Discovery task settings. They add protocol and hostname preferences, a query size limit and
	/// an SNMP ping attempt count, while TaskDelay stays at the inherited 15 seconds and MaxTasks
	/// at 100.
	/// </summary>
	public class DiscoveryTaskConfig : TaskConfig
	{
		#region public static string SectionName = "DiscoveryTask"

		public static string SectionName = "DiscoveryTask";

		#endregion public static string SectionName = "DiscoveryTask"

		/// <summary>
		/// Should DCA prefer SNMPv3 or HTTP to protect Site Passwords?
		/// </summary>
		public DiscoveryProtocolPriority_Values DiscoveryProtocolPriority { get; set; } = DiscoveryProtocolPriority_Values.Speed;

		/// <summary>
		/// If we were resolve an IP address from hostname, should we prefer IP4 or 6 ?
		/// </summary>
		public HostnameResolutionPreference_Values HostnameResolutionPreference { get; set; } = HostnameResolutionPreference_Values.IPv4Preferred;

		/// <summary>
		/// Maximum number of endpoints that we will request per 'DiscoveredEndPointQuery'
		///
		/// This is capped at 100,000 minus the 64 byte overhead.
		/// </summary>
		public int MaxEndPointsPerQuery { get; set; } = 1000;

		/// <summary>
		/// Created by its initializer, so this section is not null on a new instance unless null is
		/// assigned.
		/// </summary>
		public EndPointsWithStorageOptions EndPointsWithStorageOptions { get; set; } = new EndPointsWithStorageOptions();

		/// <summary>
		/// Number of ping attempts to get SNMPAgentLocation string
		/// </summary>
		/// <remarks>
		/// 0 - we will never try to get SNMPAgentLocation string, no matter what the PingResult was (No Response vs Forbidden)
		/// (0 would be usefull during testing, when you want to make ShieldsUp = True ignore SNMPv1)
		/// </remarks>
		public int MaxSnmpPingAttempts { get; set; } = 5;
	}
}
