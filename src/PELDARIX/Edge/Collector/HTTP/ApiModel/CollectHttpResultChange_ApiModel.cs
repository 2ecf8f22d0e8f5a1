/*
 * Represents, in JSON, a change between collected results: an optional earlier result with its
 * date (From) and the new request/reply pair (To).
 */
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class CollectHttpResultChange_ApiModel
{
    public SingleCollectHttpResultWithDate_ApiModel? From { get; set; }
    
    public HttpRequestAndReply_ApiModel To { get; set; } = new();

    public CollectHttpResultChange ToModel()
    {
        // A null From stays null in the model, while To is converted unconditionally.
        return new CollectHttpResultChange(From?.ToModel(), To.ToModel());
    }
    
    public static CollectHttpResultChange_ApiModel FromModel(CollectHttpResultChange value)
    {
        var result = new CollectHttpResultChange_ApiModel()
        {
            From = value.From is null ? null! : SingleCollectHttpResultWithDate_ApiModel.FromModel(value.From),
            To = HttpRequestAndReply_ApiModel.FromModel(value.To)
        };
        
        return result;
    }
}
