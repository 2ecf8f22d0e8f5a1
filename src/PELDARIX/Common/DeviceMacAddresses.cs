/*
 * Keeps an ordered list of valid MAC addresses, the first treated as primary and the rest as
 * secondary. Constructors accept one address, raw strings or already-valid addresses; raw strings
 * go through DeviceMacAddress.Create and NotSpecified results are dropped. Each list-returning
 * property builds a new list, so changing it does not alter the stored addresses.
 */
using System.Collections.Generic;
using System.Linq;

namespace PELDARIX.Common
{
    public class DeviceMacAddresses
    {
        private readonly List<DeviceMacAddress.Valid> _DeviceMacAddresses;

        public DeviceMacAddresses(DeviceMacAddress primary)
        {
            // A NotSpecified primary leaves the list empty, so Primary then returns null.
            if (primary is DeviceMacAddress.Valid addr)
            {
                _DeviceMacAddresses = new List<DeviceMacAddress.Valid>
                {
                    addr
                };
            }
            else
            {
                _DeviceMacAddresses = new List<DeviceMacAddress.Valid>();
            }
        }
        public DeviceMacAddresses(IEnumerable<string> addresses)
        {
            // Example: ["AA:BB:CC:DD:EE:FF", " ", null] keeps only the first entry, because blank
            // and null strings become NotSpecified and OfType filters them out.
            _DeviceMacAddresses = addresses
                .Select(p => DeviceMacAddress.Create(p))
                .OfType<DeviceMacAddress.Valid>()
                .ToList();
        }
        public DeviceMacAddresses(IEnumerable<DeviceMacAddress.Valid> macAddresses)
        {
            _DeviceMacAddresses = macAddresses.ToList();
        }
        public DeviceMacAddress.Valid Primary
        {
            get { return _DeviceMacAddresses.FirstOrDefault(); }
        }
        /// <summary>
        /// Returns the same first entry as Primary.
        /// </summary>
        public DeviceMacAddress.Valid SelectedMacForCreate
        {
            get { return _DeviceMacAddresses.FirstOrDefault(); }
        }
        public List<DeviceMacAddress.Valid> Secondary
        {
            get { return _DeviceMacAddresses.Skip(1).ToList(); }
        }
        public string ThePrimaryMac { get => Primary?.Value; }
        public List<string> TheMacAddresses
        {
            get
            {
                return _DeviceMacAddresses.Select(p => p.Value).ToList();
            }
        }
        public string ToDebugString()
        {
            return string.Join(",", _DeviceMacAddresses.Select(p => p.Value));
        }
    }
}
