/*
 * Wait times after a failed ping, collection or walk, and after an unknown walk, each defaulting
 * to 30 minutes, plus a separate 24-hour MaxWaitAfterCollectFailed.
 */
using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	public class WaitConfig
	{
		public TimeSpan WaitAfterPingFailed { get; set; } = TimeSpan.FromMinutes(30);
		public TimeSpan WaitAfterCollectFailed { get; set; } = TimeSpan.FromMinutes(30);
		public TimeSpan WaitAfterUnknownWalk { get; set; } = TimeSpan.FromMinutes(30);
		public TimeSpan WaitAfterFailedWalk { get; set; } = TimeSpan.FromMinutes(30);
		public TimeSpan MaxWaitAfterCollectFailed { get; set; } = TimeSpan.FromHours(24);
	}
}
