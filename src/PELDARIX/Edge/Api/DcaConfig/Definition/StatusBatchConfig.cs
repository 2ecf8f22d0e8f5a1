using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	/// <summary>
	/// Unlike the other sections, it has no SectionName and does not derive from TaskConfig, so
	/// TaskDelay is its own. Defaults are 100 per request, every Min(1 min, 60 min) = 1 minute.
	/// </summary>
	public class StatusBatchConfig
	{
		/// <summary>
		/// Maximum number of endpoints to be sent per request;
		/// </summary>
		public int MaxStatuses { get; set; } = 100;

		/// <summary>
		/// Maximum acceptable delay between onset of device event Endpoint.Status.NewStatus and sending to the server.
		/// </summary>
		/// <remarks>
		/// In vApp, at times it does not do a complete poll immediately when new device shows up, so the MaxDelay actually can still
		/// mean the interval between one Endpoint.Status.NewStatus event and sending the packets to BEMServer.
		/// (But that is a bug in vApp, not a problem in DCA - depends on actions vApp takes at various times)
		/// </remarks>
		public TimeSpan MaxDelay { get; set; } = TimeSpan.FromMinutes(60);

		/// <summary>
		/// How often is the task executing to send the accumulated statuses ?
		/// </summary>
		/// <remarks>
		/// Min(TaskDelay, MaxDelay) -> Actual allowed delay between onset of device event Endpoint.Status.NewStatus and sending to the server.
		/// </remarks>
		public TimeSpan TaskDelay { get; set; } = TimeSpan.FromMinutes(1);
	}
}
