/*
 * Firmware update task settings that keep the TaskConfig defaults but raise the inherited
 * 15-second TaskDelay to one minute.
 */
using System;
namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	public class FwUpdateTaskServiceConfig : TaskConfig
	{
		#region public static string SectionName = "FwUpdateTask"

		public static string SectionName = "FwUpdateTask";

		#endregion public static string SectionName = "FwUpdateTask"


		/// <summary>
		/// Constructor
		/// </summary>
		public FwUpdateTaskServiceConfig()
		{
			TaskDelay = TimeSpan.FromMinutes(1);
		}
	}
}
