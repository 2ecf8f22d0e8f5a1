using System.Collections.Generic;

namespace WELTERIX.Snmp.Definition
{
	public class OidComparer : IComparer<Oid>
	{
		public static int CompareOids(
			Oid x,
			Oid y)
		{
			if (x is null && y is null)
			{
				return 0;
			}
			if (x is null)
			{
				return -1;
			}
			if (y is null)
			{
				return 1;
			}
			// The loop has no bound but always ends, because reaching either array's length
			// returns.
			for (var i = 0;; i++)
			{
				if (i == x.Value.Length && i == y.Value.Length)
				{
					return 0;
				}
				if (i == x.Value.Length)
				{
					return -1;
				}
				if (i == y.Value.Length)
				{
					return 1;
				}
				if (i < x.Value.Length && i < y.Value.Length)
				{
					var cr = x.Value[i].CompareTo(y.Value[i]);
					if (cr < 0)
					{
						return -1;
					}
					if (cr > 0)
					{
						return 1;
					}
				}
			}
		}

		#region Implementation of IComparer<Oid>

		public int Compare(
			Oid x,
			Oid y)
		{
			return CompareOids(x, y);
		}

		#endregion
	}
}
