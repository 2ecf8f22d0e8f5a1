/*
 * Carries one network connection's name, description, address, mask, physical address, speed and
 * three integer codes. It copies them field by field to and from NetworkConnectionSetting.
 */
using System.Runtime.CompilerServices;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class NetworkConnectionSetting_ApiModel
    {
        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Address { get; set; } = string.Empty;
        public string Mask { get; set; } = string.Empty;
        /// <summary>
        /// AddressFamily, NetworkInterfaceType and OperationalStatus are plain ints, so their
        /// meaning comes from the code that fills the model.
        /// </summary>
        public int AddressFamily { get; set; }
        public string PhysicalAddress { get; set; } = string.Empty;
        public long Speed { get; set; }
        public int NetworkInterfaceType { get; set; }
        public int OperationalStatus { get; set; }

        public NetworkConnectionSetting ToModel()
        {
            // Arguments follow constructor order, and strings and ints sit side by side, so
            // swapping two of the same type would still compile.
            return new NetworkConnectionSetting(Name, Description, Address, Mask, AddressFamily, PhysicalAddress, Speed, NetworkInterfaceType, OperationalStatus);
        }

        public static NetworkConnectionSetting_ApiModel FromModel(NetworkConnectionSetting value)
        {
            return new NetworkConnectionSetting_ApiModel()
            {
                Name = value.Name,
                Description = value.Description,
                Address = value.Address,
                Mask = value.Mask,
                AddressFamily = value.AddressFamily,
                PhysicalAddress = value.PhysicalAddress,
                Speed = value.Speed,
                NetworkInterfaceType = value.NetworkInterfaceType,
                OperationalStatus = value.OperationalStatus,

            };
        }
    }
}
