using PELDARIX.Edge.Connector.Common.Result;

namespace PELDARIX.Edge.Connector.Common.Notification
{
	public class EndPointOfflineNotification : EndPointNotification
	{
		public EndPointOfflineNotification(EndPointNotificationResult endPointNotificationResult)
			: base(endPointNotificationResult)
		{ }

		/// <summary>
		/// Uses the base hash while Equals compares by value, so equal instances need not hash
		/// alike.
		/// </summary>
		public override int GetHashCode() { return base.GetHashCode(); }
		public override bool Equals(object other)
		{
			// Only another offline notification can be equal, and only when the endpoint results
			// are equal.
			return other is EndPointOfflineNotification other_
				&& EndPointNotificationResult.Equals(other_.EndPointNotificationResult);
		}
	}
}
