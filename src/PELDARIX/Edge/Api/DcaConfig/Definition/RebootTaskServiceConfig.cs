/*
 * Reboot task settings; the constructor replaces the inherited 15-second TaskDelay with one minute
 * and keeps the other TaskConfig defaults.
 */
using System;
namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	public class RebootTaskServiceConfig : TaskConfig
	{
		#region public static string SectionName = "RebootTask"

		public static string SectionName = "RebootTask";

		#endregion public static string SectionName = "RebootTask"


		/// <summary>
		/// Constructor
		/// </summary>
		public RebootTaskServiceConfig()
		{
			TaskDelay = TimeSpan.FromMinutes(1);
		}
	}
}
