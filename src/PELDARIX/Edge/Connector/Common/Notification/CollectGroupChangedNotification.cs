/*
 * Holds notifications that a collect group changed, in two shapes: a standalone one and an _OLD
 * one that also carries an endpoint result through EndPointNotification. Both shapes carry the
 * change result and an optional last send time. Both compare and hash on the change result alone.
 */
using PELDARIX.Edge.Connector.Common.Result;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.Notification
{
	public class CollectGroupChangedNotification : IEquatable<CollectGroupChangedNotification>
	{
		public ICollectGroupChangeResult CollectGroupChangeResult { get; }
		/// <summary>
		/// Null when no send time is known, as in EMPTY.
		/// </summary>
		public DateTime? LastTimeSend { get; }

		public CollectGroupChangedNotification(ICollectGroupChangeResult collectGroupChangeResult, DateTime? lastTimeSend)
		{
			CollectGroupChangeResult = collectGroupChangeResult;
			LastTimeSend = lastTimeSend;
		}

		/// <summary>
		/// Shared default instance that pairs the empty change result with no send time.
		/// </summary>
		public static CollectGroupChangedNotification EMPTY = new(CollectGroupChangeResult_.EMPTY, null);

		public override bool Equals(object obj) { return Equals(obj as CollectGroupChangedNotification); }
		public bool Equals(CollectGroupChangedNotification other)
		{
			// LastTimeSend is not compared, so the same change result with different send times
			// counts as equal.
			return other is not null
				&& EqualityComparer<ICollectGroupChangeResult>.Default.Equals(CollectGroupChangeResult, other.CollectGroupChangeResult);
		}

		public static bool operator ==(CollectGroupChangedNotification left, CollectGroupChangedNotification right)
		{
			// A null left operand is handled here, so Equals is never called on null. Null == null
			// is true.
			return left is null
				? right is null
				: EqualityComparer<CollectGroupChangedNotification>.Default.Equals(left, right);
		}

		public static bool operator !=(CollectGroupChangedNotification left, CollectGroupChangedNotification right) { return !(left == right); }

		/// <summary>
		/// Hashes the single field that Equals compares, so equal instances hash alike.
		/// </summary>
		public override int GetHashCode() { return HashCode.Combine(CollectGroupChangeResult); }
	}

	/// <summary>
	/// Same payload and equality as CollectGroupChangedNotification, but it also keeps the endpoint
	/// result from the base class.
	/// </summary>
	public class CollectGroupChangedNotification_OLD
		: EndPointNotification
		, IEquatable<CollectGroupChangedNotification_OLD>
	{
		public ICollectGroupChangeResult CollectGroupChangeResult { get; }
		public DateTime? LastTimeSend { get; }

		public CollectGroupChangedNotification_OLD(
			 EndPointNotificationResult endPointNotificationResult,
			 ICollectGroupChangeResult collectGroupChangeResult,
			 DateTime? lastTimeSend)
			 : base(endPointNotificationResult)
		{
			CollectGroupChangeResult = collectGroupChangeResult;
			LastTimeSend = lastTimeSend;
		}

		public override bool Equals(object obj) { return Equals(obj as CollectGroupChangedNotification_OLD); }
		public bool Equals(CollectGroupChangedNotification_OLD other)
		{
			// Neither the base EndPointNotificationResult nor LastTimeSend takes part. Two
			// instances for different endpoints with an equal change result compare equal.
			return other is not null
				&& EqualityComparer<ICollectGroupChangeResult>.Default.Equals(CollectGroupChangeResult, other.CollectGroupChangeResult);
		}

		public static bool operator ==(CollectGroupChangedNotification_OLD left, CollectGroupChangedNotification_OLD right)
		{
			return left is null
				? right is null
				: EqualityComparer<CollectGroupChangedNotification_OLD>.Default.Equals(left, right);
		}

		public static bool operator !=(CollectGroupChangedNotification_OLD left, CollectGroupChangedNotification_OLD right) { return !(left == right); }

		/// <summary>
		/// Hash matches Equals: only the change result is mixed in.
		/// </summary>
		public override int GetHashCode() { return HashCode.Combine(CollectGroupChangeResult); }
	}
}
