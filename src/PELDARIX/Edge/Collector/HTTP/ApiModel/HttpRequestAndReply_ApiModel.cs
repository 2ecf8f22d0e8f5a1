/*
 * Pairs a collected request with its reply for JSON, converting each half through its own API
 * model; the results collection, the change record and the dated single result all use it as their
 * element.
 */
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class HttpRequestAndReply_ApiModel
{
    /// <summary>
    /// Both halves default to empty models, so JSON lacking Request or Reply maps to
    /// CollectHttpRequestNone or CollectHttpReplyFail respectively.
    /// </summary>
    [JsonPropertyName("Request")]
    public CollectHttpRequest_ApiModel Request { get; set; } = new();
    
    [JsonPropertyName("Reply")]
    public CollectHttpReply_ApiModel Reply { get; set; } = new();

    public HttpRequestAndReply ToModel()
    {
        return new HttpRequestAndReply(Request.ToModel(), Reply.ToModel());
    }
    
    public static HttpRequestAndReply_ApiModel FromModel(HttpRequestAndReply value)
    {
        var result = new HttpRequestAndReply_ApiModel()
        {
            Request = CollectHttpRequest_ApiModel.FromModel(value.Request),
            Reply = CollectHttpReply_ApiModel.FromModel(value.Reply)
        };
        
        return result;
    }
}
