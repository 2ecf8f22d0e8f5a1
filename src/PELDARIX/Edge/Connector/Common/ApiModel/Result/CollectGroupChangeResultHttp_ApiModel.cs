/*
 * Pairs the HTTP trigger and on-trigger results, each a ValuesAndChangeSetsHttp_ApiModel, and maps
 * them to and from CollectGroupChangeResultHttp in both directions with the same argument order:
 * trigger first, on-trigger second.
 */
using System.Text.Json.Serialization;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Result
{
    public class CollectGroupChangeResultHttp_ApiModel
    {
        /// <summary>
        /// JsonPropertyName with nameof pins the JSON key to the exact property name, so a
        /// System.Text.Json naming policy such as camelCase does not rename it.
        /// </summary>
        [JsonPropertyName(nameof(Trigger))]
        public ValuesAndChangeSetsHttp_ApiModel Trigger { get; set; } = new ValuesAndChangeSetsHttp_ApiModel();


        [JsonPropertyName(nameof(OnTrigger))]
        public ValuesAndChangeSetsHttp_ApiModel OnTrigger { get; set; } = new ValuesAndChangeSetsHttp_ApiModel();

        public PELDARIX.Edge.Collector.HTTP.Definition.CollectGroupChangeResultHttp ToModel() =>
            new PELDARIX.Edge.Collector.HTTP.Definition.CollectGroupChangeResultHttp(Trigger.ToModel(),OnTrigger.ToModel());

        public static CollectGroupChangeResultHttp_ApiModel FromModel(PELDARIX.Edge.Collector.HTTP.Definition.CollectGroupChangeResultHttp value) =>
            new CollectGroupChangeResultHttp_ApiModel { Trigger = ValuesAndChangeSetsHttp_ApiModel.FromModel(value.Trigger) , OnTrigger = ValuesAndChangeSetsHttp_ApiModel.FromModel(value.OnTrigger) };
    }
}
