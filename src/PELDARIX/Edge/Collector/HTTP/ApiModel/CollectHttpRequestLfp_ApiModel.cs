/*
 * JSON marker for an LFP collection request with no fields, so ToModel always builds a fresh
 * CollectLfpRequest and FromModel ignores the contents of its argument.
 */
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.HTTP.LFP.Definition;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class CollectHttpRequestLfp_ApiModel
{
    public ICollectHttpRequest ToModel()
    {
        return new CollectLfpRequest();
    }

    public static CollectHttpRequestLfp_ApiModel FromModel(CollectLfpRequest value)
    {
        var request = new CollectHttpRequestLfp_ApiModel();

        return request;
    }
}
