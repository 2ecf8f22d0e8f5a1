/*
 * Wraps a result saying that a collect group did not change, in a standalone form and an _OLD form
 * that also derives from EndPointNotification. Equality, hashing and the operators of both forms
 * depend only on the wrapped CollectGroupNotChangeResult, which is compared through its type's own
 * Equals.
 */
using PELDARIX.Edge.Connector.Common.Result;
using System;
using System.Collections.Generic;

namespace PELDARIX.Edge.Connector.Common.Notification
{
	public class CollectGroupNotChangedNotification : IEquatable<CollectGroupNotChangedNotification>
	{
		public CollectGroupNotChangeResult CollectGroupNotChangeResult { get; }

		public CollectGroupNotChangedNotification(CollectGroupNotChangeResult collectGroupNotChangeResult)
		{
			CollectGroupNotChangeResult = collectGroupNotChangeResult;
		}

		/// <summary>
		/// Default instance built from CollectGroupNotChangeResult.EMPTY, so it equals any
		/// notification wrapping an equal empty result.
		/// </summary>
		public static CollectGroupNotChangedNotification EMPTY = new(CollectGroupNotChangeResult.EMPTY);

		public override bool Equals(object obj) { return Equals(obj as CollectGroupNotChangedNotification); }
		public bool Equals(CollectGroupNotChangedNotification other)
		{
			return other is not null
				&& EqualityComparer<CollectGroupNotChangeResult>.Default.Equals(CollectGroupNotChangeResult, other.CollectGroupNotChangeResult);
		}

		public override int GetHashCode() { return HashCode.Combine(CollectGroupNotChangeResult); }

		public static bool operator ==(CollectGroupNotChangedNotification left, CollectGroupNotChangedNotification right)
		{
			// EqualityComparer.Default treats two nulls as equal and null against an instance as
			// unequal before calling the typed Equals.
			return EqualityComparer<CollectGroupNotChangedNotification>.Default.Equals(left, right);
		}

		public static bool operator !=(CollectGroupNotChangedNotification left, CollectGroupNotChangedNotification right) { return !(left == right); }
	}

	/// <summary>
	/// Carries the same not-changed result as the class above, plus the endpoint result from the
	/// base class.
	/// </summary>
	public class CollectGroupNotChangedNotification_OLD
		: EndPointNotification
		, IEquatable<CollectGroupNotChangedNotification_OLD>
	{
		/// <summary>
		/// Holds the same result type as CollectGroupNotChangeResult in the newer class, under a
		/// different property name.
		/// </summary>
		public CollectGroupNotChangeResult OidGroupNotChangeResult { get; }

		public CollectGroupNotChangedNotification_OLD(
			 EndPointNotificationResult endPointNotificationResult,
			 CollectGroupNotChangeResult oidGroupNotChangeResult)
			 : base(endPointNotificationResult)
		{
			OidGroupNotChangeResult = oidGroupNotChangeResult;
		}

		public override bool Equals(object obj) { return Equals(obj as CollectGroupNotChangedNotification_OLD); }
		public bool Equals(CollectGroupNotChangedNotification_OLD other)
		{
			// The endpoint result inherited from EndPointNotification is not compared, so
			// instances for different endpoints can be equal.
			return other is not null
				&& EqualityComparer<CollectGroupNotChangeResult>.Default.Equals(OidGroupNotChangeResult, other.OidGroupNotChangeResult);
		}

		/// <summary>
		/// Hashes only the not-changed result, keeping it consistent with Equals.
		/// </summary>
		public override int GetHashCode() { return HashCode.Combine(OidGroupNotChangeResult); }

		public static bool operator ==(CollectGroupNotChangedNotification_OLD left, CollectGroupNotChangedNotification_OLD right)
		{
			return EqualityComparer<CollectGroupNotChangedNotification_OLD>.Default.Equals(left, right);
		}

		public static bool operator !=(CollectGroupNotChangedNotification_OLD left, CollectGroupNotChangedNotification_OLD right) { return !(left == right); }
	}
}
