/*
 * Carries the result for a collect group that did not change, which is only its identity details,
 * converted to and from CollectGroupNotChangeResult through CollectGroupIdentityDetails_ApiModel.
 * The JSON-side OidGroupIdentityDetails corresponds to the model's CollectGroupIdentityDetails.
 */
using PELDARIX.Edge.Collector.ApiModel;
using PELDARIX.Edge.Connector.Common.Result;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Result
{
    public class CollectGroupNotChangeResult_ApiModel
    {
        public CollectGroupIdentityDetails_ApiModel OidGroupIdentityDetails { get; set; } = new CollectGroupIdentityDetails_ApiModel();

        public CollectGroupNotChangeResult ToModel() =>
            new CollectGroupNotChangeResult
            (
                this.OidGroupIdentityDetails.ToModel()
            );

        public static CollectGroupNotChangeResult_ApiModel FromModel(CollectGroupNotChangeResult value) =>
            new CollectGroupNotChangeResult_ApiModel
            {
                OidGroupIdentityDetails = CollectGroupIdentityDetails_ApiModel.FromModel(value.CollectGroupIdentityDetails)

            };
    }
}
