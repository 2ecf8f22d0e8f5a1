/*
 * Flattens a collect group change result for transport and rebuilds it. The model nests its SNMP
 * data as a trigger pair and an on-trigger pair, each holding values plus a change set. This class
 * spreads those four parts over separate properties, and ToModel reassembles them into
 * CollectGroupChangeResultSnmp. Identity details, the found device type and the HTTP part go
 * through their own models. FromModel reads the same paths back, so both directions must change
 * together when a field is added.
 */
using PELDARIX.Edge.Collector.ApiModel;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.SNMP;
using PELDARIX.Edge.Collector.SNMP.ApiModel;
using PELDARIX.Edge.Connector.Common.Result;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Result
{
    public class CollectGroupChangeResult_ApiModel
    {
        /// <summary>
        /// Only this property also has a Newtonsoft JsonProperty attribute, so Newtonsoft.Json and
        /// System.Text.Json both write it under the same key; on the model side it is
        /// CollectGroupIdentityDetails.
        /// </summary>
        [JsonProperty(nameof(OidGroupIdentityDetails))]
        [JsonPropertyName(nameof(OidGroupIdentityDetails))]
        public CollectGroupIdentityDetails_ApiModel OidGroupIdentityDetails { get; set; } = new CollectGroupIdentityDetails_ApiModel();

        [JsonPropertyName(nameof(DeviceTypeFound))]
        public DeviceTypeCollectedResult_ApiModel DeviceTypeFound { get; set; } = new DeviceTypeCollectedResult_ApiModel();

        [JsonPropertyName(nameof(TriggerResult))]
        public PduTagCollection_ApiModel TriggerResult { get; set; } = new PduTagCollection_ApiModel();

        [JsonPropertyName(nameof(OnTriggerResult))]
        public PduTagCollection_ApiModel OnTriggerResult { get; set; } = new PduTagCollection_ApiModel();

        [JsonPropertyName(nameof(TriggerChangeSet))]
        public PduTagChangeCollection_ApiModel TriggerChangeSet { get; set; } = new PduTagChangeCollection_ApiModel();

        [JsonPropertyName(nameof(OnTriggerChangeSet))]
        public PduTagChangeCollection_ApiModel OnTriggerChangeSet { get; set; } = new PduTagChangeCollection_ApiModel();

        [JsonPropertyName(nameof(Http))]
        public CollectGroupChangeResultHttp_ApiModel Http { get; set; } = new CollectGroupChangeResultHttp_ApiModel();

        /// <summary>
        /// Trigger values pair with the trigger change set and on-trigger values with the
        /// on-trigger change set; swapping arguments here would mix the two phases without any
        /// error.
        /// </summary>
        public PELDARIX.Edge.Connector.Common.Result.ICollectGroupChangeResult ToModel() =>
            new PELDARIX.Edge.Connector.Common.Result.CollectGroupChangeResult_(
                this.OidGroupIdentityDetails.ToModel(),
                this.DeviceTypeFound.ToModel(),
                new PELDARIX.Edge.Collector.SNMP.CollectGroupChangeResultSnmp(
                    new PELDARIX.Edge.Collector.SNMP.ValuesAndChangeSetsSnmp(TriggerResult.ToModel(), TriggerChangeSet.ToModel()),
                    new PELDARIX.Edge.Collector.SNMP.ValuesAndChangeSetsSnmp(OnTriggerResult.ToModel(), OnTriggerChangeSet.ToModel())
                ),
                this.Http.ToModel()
            );

        /// <summary>
        /// value.Snmp, its Trigger and OnTrigger, and value.Http must be non-null, because their
        /// members are read without null checks.
        /// </summary>
        public static CollectGroupChangeResult_ApiModel FromModel(PELDARIX.Edge.Connector.Common.Result.ICollectGroupChangeResult value) =>
            new CollectGroupChangeResult_ApiModel
            {
                OidGroupIdentityDetails = CollectGroupIdentityDetails_ApiModel.FromModel(value.CollectGroupIdentityDetails),

                DeviceTypeFound = DeviceTypeCollectedResult_ApiModel.FromModel(value.DeviceTypeFound),

                TriggerResult = PduTagCollection_ApiModel.FromModel(value.Snmp.Trigger.Values),
                OnTriggerResult = PduTagCollection_ApiModel.FromModel(value.Snmp.OnTrigger.Values),

                TriggerChangeSet = PduTagChangeCollection_ApiModel.FromModel(value.Snmp.Trigger.ChangeSet),
                OnTriggerChangeSet = PduTagChangeCollection_ApiModel.FromModel(value.Snmp.OnTrigger.ChangeSet),


                Http = CollectGroupChangeResultHttp_ApiModel.FromModel(value.Http)
                
            };
    }
}
