/*
 * Holds one phase of HTTP collect output, the current values and their change sets, and converts
 * to and from ValuesAndChangeSetsHttp by converting each half through its own collection model.
 * CollectGroupChangeResultHttp_ApiModel uses one instance for the trigger phase and one for the
 * on-trigger phase.
 */
using PELDARIX.Edge.Collector.HTTP.ApiModel;
using PELDARIX.Edge.Collector.HTTP.Definition;
using System.Text.Json.Serialization;

namespace PELDARIX.Edge.Connector.Common.ApiModel.Result
{
    public class ValuesAndChangeSetsHttp_ApiModel
    {
        [JsonPropertyName(nameof(Values))]
        public CollectHttpResultsCollection_ApiModel Values { get; set; } = new CollectHttpResultsCollection_ApiModel();

        [JsonPropertyName(nameof(ChangeSets))]
        public CollectHttpResultChangeCollection_ApiModel ChangeSets { get; set; } = new CollectHttpResultChangeCollection_ApiModel();

        public ValuesAndChangeSetsHttp ToModel() =>
            new ValuesAndChangeSetsHttp(this.Values.ToModel(), this.ChangeSets.ToModel());

        public static ValuesAndChangeSetsHttp_ApiModel FromModel(ValuesAndChangeSetsHttp value) =>
            new ValuesAndChangeSetsHttp_ApiModel  { Values = CollectHttpResultsCollection_ApiModel.FromModel(value.Values), ChangeSets = CollectHttpResultChangeCollection_ApiModel.FromModel(value.ChangeSets) };
    }
}
