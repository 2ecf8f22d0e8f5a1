/*
 * Shared task defaults: statistics logging off, 100 tasks, 15-second delay.
 */
using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	public abstract class TaskConfig
	{
		public bool LogStatistics { get; set; } = false;
		public int MaxTasks { get; set; } = 100;
		public TimeSpan TaskDelay { get; set; } = TimeSpan.FromSeconds(15);
	}
}
