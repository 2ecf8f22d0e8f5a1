/*
 * Identifies the device to delete by its ID alone.
 */
using PELDARIX.Edge.Connector.Basic;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class DeviceDelete_ApiModel
    {
        public Device_Values DeviceID { get; set; }
    }
}
