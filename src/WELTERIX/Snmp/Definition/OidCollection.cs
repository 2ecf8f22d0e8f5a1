/*
 * Wraps a group of OIDs in a HashSetCollection and delegates equality, hashing and enumeration to
 * it, so two collections are equal exactly when their underlying HashSetCollection instances
 * compare equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using WELTERIX.Tools.Collections;

namespace WELTERIX.Snmp.Definition
{
	public sealed class OidCollection : IEquatable<OidCollection>, IEnumerable<Oid>
	{
		public static OidCollection EMPTY = new OidCollection(Array.Empty<Oid>());
		private readonly HashSetCollection<Oid> _Oids;

		public OidCollection(
			IEnumerable<Oid> oids)
		{
			_Oids = new HashSetCollection<Oid>(oids);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as OidCollection);
		}

		public bool Equals(OidCollection other)
		{
			// other != null goes through the overloaded operator, which settles null cases inside
			// EqualityComparer before calling back here, so it does not recurse.
			return other != null && EqualityComparer<HashSetCollection<Oid>>.Default.Equals(_Oids, other._Oids);
		}

		public override int GetHashCode()
		{
			return _Oids.GetHashCode();
		}

		public static bool operator ==(OidCollection left, OidCollection right)
		{
			// Two nulls are equal and a null never equals a non-null; otherwise this calls
			// Equals(OidCollection).
			return EqualityComparer<OidCollection>.Default.Equals(left, right);
		}

		public static bool operator !=(OidCollection left, OidCollection right)
		{
			return !(left == right);
		}

		#region Implementation of IEnumerable

		public IEnumerator<Oid> GetEnumerator()
		{
			return _Oids.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _Oids.GetEnumerator();
		}

		#endregion
	}
}
