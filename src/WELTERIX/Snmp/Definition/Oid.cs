/*
 * Represents an SNMP object identifier as an array of unsigned arcs, with value equality, ordering
 * and string parsing. Create(string) runs Parse1 and passes the arcs to the private constructor,
 * which keeps the array as given. Equality and hashing compare arcs element by element through the
 * nested helper, and every ordering operator defers to OidComparer.
 */
using System;
using System.Linq;
using WELTERIX.Tools.Collections;

namespace WELTERIX.Snmp.Definition
{
	public sealed class Oid : IEquatable<Oid>, IComparable<Oid>
	{
		/// <summary>
		/// The constructor stores the caller's array without copying, so a later change to that
		/// array alters equality and hash results.
		/// </summary>
		public uint[] Value { get; }

		public override string ToString()
		{
			return string.Join(".", Value.Select(p => p.ToString()));
		}

		public string ToDottedString()
		{
			return string.Join(".", Value.Select(p => p.ToString()));
		}

		public bool Equals(
			Oid other)
		{
			return !(other is null) && ArrayHelper.AreEqual(Value, other.Value);
		}

		public override bool Equals(
			object obj)
		{
			return obj is Oid other && Equals(other);
		}

		public override int GetHashCode()
		{
			return ArrayHelper.ToHashCode(Value);
		}

		/// <summary>
		/// Built from the empty string, which Parse1 maps to a zero-length arc array, so this
		/// prints as an empty string.
		/// </summary>
		public static Oid EMPTY = Create(string.Empty);

		public static bool operator ==(Oid left, Oid right)
		{
			if (left is null)
			{
				return right is null;
			}

			return !(left is null) && !(right is null) && left.Equals(right);
		}

		public static bool operator !=(Oid left, Oid right)
		{
			return !(left == right);
		}

		/// <summary>
		/// The ordering operators call CompareTo on left, so left must not be null; a null right is
		/// allowed and sorts first.
		/// </summary>
		public static bool operator <(Oid left, Oid right)
		{
			return left.CompareTo(right) < 0;
		}

		public static bool operator >(Oid left, Oid right)
		{
			return left.CompareTo(right) > 0;
		}

		public static bool operator <=(Oid left, Oid right)
		{
			return left.CompareTo(right) <= 0;
		}

		public static bool operator >=(Oid left, Oid right)
		{
			return left.CompareTo(right) >= 0;
		}

		private Oid(
			uint[] value)
		{
			Value = value;
		}

		public static Oid Create(string value)
		{
			return Create(Parse1(value));
		}

		public static Oid Create(uint[] value)
		{
			return new Oid(value);
		}

		public int CompareTo(Oid other)
		{
			return OidComparer.CompareOids(this, other);
		}

		/// <summary>
		/// Splits on dots and parses each arc with uint.Parse, so an empty segment as in "1..2", a
		/// non-numeric segment or a value above uint.MaxValue throws.
		/// </summary>
		public static uint[] Parse1(string value)
		{
			if (value == string.Empty)
			{
				return Array.Empty<uint>();
			}

			return value
				.Split(new[] {'.'})
				.Select(p => uint.Parse(p))
				.ToArray();
		}

		/// <summary>
		/// Scans character by character: each digit extends the current arc and each dot stores it,
		/// so "1..2" gives [1, 0, 2] and "1.2." gives [1, 2]; any other character throws.
		/// </summary>
		public static uint[] Parse4(string value)
		{

			if (value == string.Empty)
			{
				return Array.Empty<uint>();
			}

			// The buffer starts at 20 arcs and doubles when full, and the result is trimmed to the
			// count actually written.
			var numbers = new uint[20];
			int numberIndex = 0;

			uint currentNumber = 0;
			bool hasCurrentNumber = false;

			foreach (var @char in value)
			{
				if (numberIndex >= numbers.Length)
				{
					Array.Resize(ref numbers, numbers.Length * 2);
				}

				if (char.IsDigit(@char))
				{
					// Arithmetic is unchecked, so an arc beyond uint range wraps instead of
					// throwing.
					unchecked
					{
						currentNumber = (10U * currentNumber) + (unchecked((uint) @char) - '0');
					}
					hasCurrentNumber = true;
				}
				else
				{
					if (@char == '.')
					{
						numbers[numberIndex++] = currentNumber;
						currentNumber = 0;
						hasCurrentNumber = false;
					}
					else
					{
						throw new Exception($"Unexpected char in Oid: {@char}({unchecked((int)@char)})");
					}
				}
			}

			// Stores the last arc only if digits followed the final dot.
			if (hasCurrentNumber)
			{
				if (numberIndex >= numbers.Length)
				{
					Array.Resize(ref numbers, numbers.Length * 2);
				}
				numbers[numberIndex++] = currentNumber;
			}


			var result = new uint[numberIndex];
			Array.Copy(numbers, 0, result, 0, numberIndex);
			return result;
		}

		private static class ArrayHelper
		{
			#region Public methods

			public static bool AreEqual(
				uint[] a,
				uint[] b)
			{
				if (a.Length != b.Length)
				{
					return false;
				}
				for (var i = 0; i < a.Length; i++)
				{
					if (a[i] != b[i])
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// XOR of the element hashes, seeded with the length; equal arrays always hash alike,
			/// and the order of the arcs does not change the result.
			/// </summary>
			public static int ToHashCode(
				uint[] a)
			{
				var result = a.Length.GetHashCode();
				for (var i = 0; i < a.Length; i++)
				{
					result ^= a[i].GetHashCode();
				}
				return result;
			}

			#endregion
		}
	}
}
