/*
 * Walk task settings: the TaskConfig defaults plus a MaxRetryTime that defaults to one day.
 */
using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	public class WalkTaskConfig : TaskConfig
	{
		#region public static string SectionName = "WalkTask"

		public static string SectionName = "WalkTask";

		#endregion public static string SectionName = "WalkTask"

		public TimeSpan MaxRetryTime { get; set; } = TimeSpan.FromDays(1d);
	}
}
