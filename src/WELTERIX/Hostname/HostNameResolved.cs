/*
 * Keeps a case-insensitive cache from host names to resolved IP addresses, the reason each host
 * was last cleared, and a reverse index from address to host names. SetResolved and ClearResolved
 * move a host between the resolved and cleared states and keep the reverse index in step under one
 * lock. Lookups by name read the dictionaries without that lock.
 */
using WELTERIX.Hostname.Definition;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace WELTERIX.Hostname
{
	public class HostNameResolved : IHostNameResolved
	{
		/// <summary>
		/// Host names are stored after ToLowerInvariant, so "Host.COM" and "host.com" share one
		/// entry.
		/// </summary>
		private ConcurrentDictionary<string, IPAddress> _Resolved = new ConcurrentDictionary<string, IPAddress>();
		/// <summary>
		/// A host is left out of this dictionary after SetResolved and is put in it after
		/// ClearResolved, so it is never both resolved and cleared.
		/// </summary>
		private ConcurrentDictionary<string, ClearResolvedReason> _Cleared = new ConcurrentDictionary<string, ClearResolvedReason>();
		private ConcurrentDictionary<IPAddress, HashSet<string>> _Reverse = new ConcurrentDictionary<IPAddress, HashSet<string>>();
		// The name sets in _Reverse are plain HashSets, so setting, clearing and reverse lookups
		// each hold this lock for their whole run.
		private readonly Lock _ReverseLock = new Lock();

		public void SetResolved(DnsEndPoint dnsEndPoint, IPAddress address)
		{
			string key = dnsEndPoint.Host.ToLowerInvariant();
			using var reverseScope = _ReverseLock.EnterScope();
			_Cleared.TryRemove(key,out var _);
			// Remove then add replaces the stored address; the host leaves the reverse entry of a
			// previous address, which is dropped once it has no names left.
			if (_Resolved.TryRemove(key, out var previous) && _Reverse.TryGetValue(previous, out var previousNames))
			{
				previousNames.Remove(key);
				if (!previousNames.Any())
				{
					_Reverse.TryRemove(previous, out var _);
				}
			}
			_Resolved.TryAdd(key, address);
			if (!_Reverse.ContainsKey(address))
			{
				_Reverse.TryAdd(address, new HashSet<string>());
			}
			_Reverse[address].Add(key);
		}

		public void ClearResolved(DnsEndPoint dnsEndPoint, ClearResolvedReason clearResolvedReason)
		{
			string key = dnsEndPoint.Host.ToLowerInvariant();
			using var reverseScope = _ReverseLock.EnterScope();
			if (_Resolved.TryGetValue(key,out var ip))
			{
				if (_Reverse.ContainsKey(ip))
				{
					_Reverse[ip].Remove(key);
					if ( !_Reverse[ip].Any())
					{
						_Reverse.TryRemove(ip, out var _);
					}
				}
			}
			_Resolved.TryRemove(key, out var _);
			_Cleared.TryRemove(key, out var _);
			// The removal just before this matters because TryAdd does not overwrite; a repeated
			// clear thus replaces the earlier reason.
			_Cleared.TryAdd(key, clearResolvedReason);
		}

		public IPAddress ResolvedTo(DnsEndPoint endPoint)
		{
			if (!_Resolved.TryGetValue(endPoint.Host.ToLowerInvariant(),out var address))
			{
				return null;
			}
			return address;
		}

		/// <summary>
		/// Gives Ok with the address if the host is resolved, Fail with the reason if it was
		/// cleared, and null if it was never set or cleared.
		/// </summary>
		public ResolveToResult LastResolvedTo(DnsEndPoint endPoint)
		{
			var key = endPoint.Host.ToLowerInvariant();
			if (_Resolved.TryGetValue(key, out var address))
			{
				return new ResolveToResult.Ok(address);
			}
			if (_Cleared.TryGetValue(key, out var reason))
			{
				return new ResolveToResult.Fail( reason);
			}
			return null;
		}

		public List<string> ReverseLookup(IPAddress address)
		{
			using var reverseScope = _ReverseLock.EnterScope();
			if (_Reverse.TryGetValue(address, out var hostnames))
			{
				// Returns a copy, so callers can use the list after the lock is released.
				return hostnames.ToList();
			}
			return new List<string>();
		}
	}
}
