using System;

namespace PELDARIX.Edge.Api.DcaConfig.Definition
{
	/// <summary>
	/// With defaults, up to 100 notifications go per request every 60 seconds, and the effective
	/// delay is Min(60 s, 60 min) = 60 s. Retries happen three times, 60 seconds apart, before
	/// waiting for the next run.
	/// </summary>
	public class NotificationBatchConfig
	{
		#region public static string SectionName = 'NotificationBatch'

		public static string SectionName = "NotificationBatch";

		#endregion public static string SectionName = 'NotificationBatch'

		/// <summary>
		/// Maximum number of notifications to be sent per request;
		/// </summary>
		public int MaxNotifications { get; set; } = 100;

		/// <summary>
		/// Maximum acceptable delay between onset of device event Endpoint.Notification.NewNotification and sending to the server.
		/// </summary>
		public TimeSpan MaxDelay { get; set; } = TimeSpan.FromMinutes(60);

		/// <summary>
		/// How often is the task executing to send the accumulated SNMP traps ?
		/// </summary>
		/// <remarks>
		/// Min(TaskDelay, MaxDelay) -> Actual allowed delay between onset of device event Endpoint.Notification.NewNotification and sending to the server.
		/// </remarks>
		public TimeSpan TaskDelay { get; set; } = TimeSpan.FromSeconds(60);

		/// <summary>
		/// Maximum number of failed transmission attempts for the packet(s) of notifications
		/// before just assuming server offline, so we will wait for the next 'regularly scheduled' event to try again.
		/// </summary>
		public int MaxRetryAttemptsBeforeFailing {get;set; } = 3;

		/// <summary>
		/// Delay before retry of failed transmission for the packet(s) of notifications
		/// </summary>
		public TimeSpan RetryDelay { get; set; } = TimeSpan.FromSeconds(60);
	}
}
