using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	/// <summary>
	/// MaxAge sets how old logs may get. DefaultIntervals.LogPurgeNext sets how often the purge
	/// starts.
	/// </summary>
	public class LoggingConfig
	{
		#region public static string SectionName = "Logging"

		public static string SectionName = "Logging";

		#endregion public static string SectionName = "Logging"

		/// <summary>
		/// Maximum age of logfiles before DCA will start deleting the logs.
		/// </summary>
		public TimeSpan MaxAge { get; set; } = TimeSpan.FromDays(7);
	}
}
