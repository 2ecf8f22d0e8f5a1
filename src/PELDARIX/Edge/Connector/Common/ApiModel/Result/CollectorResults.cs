/*
 * Transport shapes for the output of device-type collection. DeviceTypeCollectedResult_ApiModel
 * holds the ping tag plus the discover and identify tag collections and converts in both
 * directions. DeviceTypeCollectedResultV2_ApiModel wraps that result with the DCA identifiers and
 * the endpoint device, and converts only toward the model.
 */
using PELDARIX.Edge.Collector.ApiModel;
using PELDARIX.Edge.Collector.HTTP.ApiModel;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Connector.Basic;
using PELDARIX.Edge.Connector.Basic.ApiModel;
using PELDARIX.Edge.Connector.Common.Result;
using PELDARIX.Edge.Connector.Common.Walk;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Result
{
    public class DeviceTypeCollectedResultV2_ApiModel
    {
        public DcaIdentifiers_ApiModel DcaIdentifiers { get; set; } = new DcaIdentifiers_ApiModel();
        public EndPointDevice_ApiModel EndPointDevice { get; set; } = new EndPointDevice_ApiModel();

        /// <summary>
        /// Converted with the same ping, discover and identify mapping as the non-V2 model below.
        /// </summary>
        public DeviceTypeCollectedResult_ApiModel Result { get; set; } = new DeviceTypeCollectedResult_ApiModel();

        public DeviceTypeCollectedResultV2 ToModel()
        {
            return new DeviceTypeCollectedResultV2(
                this.DcaIdentifiers.ToModel(),
                this.EndPointDevice.ToModel(),
                this.Result.ToModel()
            );    
        }
    }
}

namespace PELDARIX.Edge.Connector.Common.ApiModel.Result
{
    public class DeviceTypeCollectedResult_ApiModel
    {
        /// <summary>
        /// The argument order is ping, discover, identify; FromModel reads the same three fields,
        /// so a round trip keeps each collection in its slot.
        /// </summary>
        public DeviceTypeCollectedResult ToModel()
        {
            return new DeviceTypeCollectedResult(
                this.PingResult.ToModel(),
                this.DiscoverResult.ToModel(),
                this.IdentifyResult.ToModel()
            );
        }

        public static DeviceTypeCollectedResult_ApiModel FromModel(DeviceTypeCollectedResult value)
        {
            return new DeviceTypeCollectedResult_ApiModel
            {
                PingResult = PduTagSingle_ApiModel.FromModel(value.PingResult),
                DiscoverResult = PduTagCollection_ApiModel.FromModel(value.DiscoverResult),
                IdentifyResult = PduTagCollection_ApiModel.FromModel(value.IdentifyResult)
            };
        }

        /// <summary>
        /// These defaults keep ToModel from dereferencing null when a payload leaves the fields
        /// out.
        /// </summary>
        public PduTagSingle_ApiModel PingResult { get; set; } = new PduTagSingle_ApiModel();
        public PduTagCollection_ApiModel DiscoverResult { get; set; } = new PduTagCollection_ApiModel();
        public PduTagCollection_ApiModel IdentifyResult { get; set; } = new PduTagCollection_ApiModel();
    }
}
