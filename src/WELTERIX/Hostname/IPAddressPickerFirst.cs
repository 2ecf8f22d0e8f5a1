/*
 * Picks the first address in the sequence, or null when the sequence is empty.
 */
using WELTERIX.Hostname.Definition;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace WELTERIX.Hostname
{
	public class IPAddressPickerFirst : IIPAddressPicker
	{
		public IPAddress Pick(IEnumerable<IPAddress> addresses)
		{
			return addresses.FirstOrDefault();
		}

	}
}
