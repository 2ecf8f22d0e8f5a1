/*
 * Wire model for a request to find the groups to collect, built from a device-type collected
 * result and converted in both directions.
 */
using PELDARIX.Edge.Connector.Common.ApiModel.Result;
using PELDARIX.Edge.Connector.Common.Query;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Query
{
    public class OidGroupToCollectRequest_ApiModel
    {
        /// <summary>
        /// Parameterless constructor for deserializers. The property initializer supplies an empty
        /// result.
        /// </summary>
        public OidGroupToCollectRequest_ApiModel()
        {

        }

        public OidGroupToCollectRequest_ApiModel(DeviceTypeCollectedResult_ApiModel deviceTypeCollectedResult)
        {
            // Runs after the property initializer and replaces its default. A null argument leaves
            // the property null, so ToModel then throws NullReferenceException.
            this.DeviceTypeCollectedResult = deviceTypeCollectedResult;
        }        

        public DeviceTypeCollectedResult_ApiModel DeviceTypeCollectedResult { get; set; } = new DeviceTypeCollectedResult_ApiModel();

        public FindGroupsToCollectRequest ToModel()
        {
            return new FindGroupsToCollectRequest(this.DeviceTypeCollectedResult.ToModel());
        }

        public static OidGroupToCollectRequest_ApiModel FromModel(FindGroupsToCollectRequest value)
        {
            return
                new OidGroupToCollectRequest_ApiModel()
                {
                    DeviceTypeCollectedResult = DeviceTypeCollectedResult_ApiModel.FromModel(value.DeviceTypeCollectedResult)
                };

        }
    }
}
