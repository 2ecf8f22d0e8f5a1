/*
 * Maps ICollectHttpRequest to a JSON shape with one optional Lfp slot, where a filled slot means
 * an LFP request and an empty one means no request.
 */
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;
using PELDARIX.Edge.Collector.HTTP.LFP.Definition;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class CollectHttpRequest_ApiModel
{
    public CollectHttpRequestLfp_ApiModel? Lfp { get; set; }

    public ICollectHttpRequest ToModel()
    {
        // A missing Lfp property deserializes as null and maps to CollectHttpRequestNone.
        return Lfp is not null
            ? Lfp.ToModel()
            : new CollectHttpRequestNone();
    }
    
    public static CollectHttpRequest_ApiModel FromModel(ICollectHttpRequest value)
    {
        var request = new CollectHttpRequest_ApiModel();

        // Requests of any other type, such as CollectHttpRequestNone, leave Lfp null.
        if (value is CollectLfpRequest data)
            request.Lfp = CollectHttpRequestLfp_ApiModel.FromModel(data);
        
        return request;
    }

}
