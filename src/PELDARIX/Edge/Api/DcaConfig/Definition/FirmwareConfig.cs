using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	public class FirmwareConfig
	{
		#region public static string SectionName = "Firmware"

		public static string SectionName = "Firmware";

		#endregion

		/// <summary>
		/// Maximum age of firmware files before DCA will start deleting them.
		/// </summary>
		public TimeSpan MaxAge { get; set; } = TimeSpan.FromDays(7);
		/// <summary>
		/// Defaults to one hour, separate from DefaultIntervals.FirmwarePurgeNext, which defaults
		/// to one day.
		/// </summary>
		public TimeSpan PollInterval { get; set; } = TimeSpan.FromHours(1);
	}
}
