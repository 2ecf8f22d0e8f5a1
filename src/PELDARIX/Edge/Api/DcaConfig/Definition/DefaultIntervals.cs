using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	/// <summary>
	/// Start intervals for recurring jobs. UpdateTaskService and StayAlive default to one minute
	/// and DcaInfoService to 15 minutes. GetRanges, GetConfig and AutoUpdate default to one hour,
	/// and GetStandardOids and the three purge jobs to one day. Timeout and Wait are nested
	/// sections created with their own defaults.
	/// </summary>
	public class DefaultIntervals
	{
		/// <summary>
		/// Section key for this class. DcaConfiguration exposes the same object as its
		/// DefaultIntervals property.
		/// </summary>
		public static string SectionName = "DefaultIntervals";

		/// <summary>
		/// Download timeouts
		/// </summary>
		/// <remarks>
		/// Not used, here as reference
		/// </remarks>
		public TimeoutConfig Timeout { get; set; } = new TimeoutConfig();

		/// <summary>
		/// Some simple post-event wait timings
		/// </summary>
		public WaitConfig Wait { get; set; } = new WaitConfig();

		/// <summary>
		/// How often to start refresh of ranges by devicelabel
		/// </summary>
		public TimeSpan GetRanges { get; set; } = TimeSpan.FromMinutes(60);

		/// <summary>
		/// How often to start new configuration
		/// </summary>
		public TimeSpan GetConfig { get; set; } = TimeSpan.FromMinutes(60);

		/// <summary>
		/// How often to start getting new standard oids
		/// </summary>
		public TimeSpan GetStandardOids { get; set; } = TimeSpan.FromHours(24);

		/// <summary>
		/// How often to start updating the _tasks database (don't worry on your own machine, does not impact DCA)
		/// </summary>
		public TimeSpan UpdateTaskService { get; set; } = TimeSpan.FromSeconds(60);

		/// <summary>
		/// How often to start purging log files
		/// </summary>
		public TimeSpan LogPurgeNext { get; set; } = TimeSpan.FromDays(1);

		/// <summary>
		/// How often to start purging intermediate files
		/// </summary>
		public TimeSpan DownloadPurgeNext { get; set; } = TimeSpan.FromDays(1);

		/// <summary>
		/// How often to start purging old fw files
		/// </summary>
		public TimeSpan FirmwarePurgeNext { get; set; } = TimeSpan.FromDays(1);

		/// <summary>
		/// How often to start StayAlive ping sweep
		/// </summary>
		public TimeSpan StayAlive { get; set; } = TimeSpan.FromMinutes(1);

		/// <summary>
		/// How often to start checking for DCA Updates
		/// </summary>
		public TimeSpan AutoUpdate { get; set; } = TimeSpan.FromHours(1);

		/// <summary>
		/// How often to update gateway scan interval and TCP ports
		/// </summary>
		/// <remarks>
		/// Temporary / Transitional thing - we want to get DCA *out* of the business of SSDP so gateways can tell endpoints port 80 or 5000
		/// </remarks>
		public TimeSpan DcaInfoService { get; set; } = TimeSpan.FromMinutes(15d);
	}
}
