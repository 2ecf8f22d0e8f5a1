using PELDARIX.Edge.Connector.Common.Result;
using System;

namespace PELDARIX.Edge.Connector.Common.Notification
{
	public class EndPointOfflineNotification : EndPointNotification
	{
		public EndPointOfflineNotification(EndPointNotificationResult endPointNotificationResult)
			: base(endPointNotificationResult)
		{ }

		/// <summary>
		/// Hashes the endpoint result that Equals compares, so equal instances hash alike.
		/// </summary>
		public override int GetHashCode() { return HashCode.Combine(EndPointNotificationResult); }
		public override bool Equals(object other)
		{
			// Only another offline notification can be equal, and only when the endpoint results
			// are equal.
			return other is EndPointOfflineNotification other_
				&& EndPointNotificationResult.Equals(other_.EndPointNotificationResult);
		}
	}
}
