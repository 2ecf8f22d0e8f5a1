/*
 * Base notification that only holds an endpoint notification result. It defines no equality of its
 * own, so plain instances compare by reference.
 */
using PELDARIX.Edge.Connector.Common.Result;

namespace PELDARIX.Edge.Connector.Common.Notification
{
	public class EndPointNotification
	{
		public EndPointNotification(EndPointNotificationResult endPointNotificationResult)
		{
			EndPointNotificationResult = endPointNotificationResult;
		}

		public EndPointNotificationResult EndPointNotificationResult { get; }

		/// <summary>
		/// The shared empty instance is a subclass object wrapping
		/// EndPointNotificationResult.EMPTY.
		/// </summary>
		public static EndPointNotification EMPTY = new EndPointNotificationEmtpy();
	}

	public class EndPointNotificationEmtpy : EndPointNotification
	{
		public EndPointNotificationEmtpy() : base(EndPointNotificationResult.EMPTY)
		{ }
	}
}
