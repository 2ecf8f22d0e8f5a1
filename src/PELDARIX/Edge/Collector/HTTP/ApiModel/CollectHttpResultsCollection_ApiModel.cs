/*
 * Converts a set of HttpRequestAndReply values to a JSON list and back, mapping each entry through
 * HttpRequestAndReply_ApiModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class CollectHttpResultsCollection_ApiModel
{
    /// <summary>
    /// The explicit name fixes the JSON key regardless of the serializer's naming policy, so
    /// renaming the property does not change the wire format.
    /// </summary>
    [JsonPropertyName("HttpRequestAndReplies")]
    public List<HttpRequestAndReply_ApiModel> HttpRequestAndReplies { get; set; } = new();

    public IHashSetCollection<HttpRequestAndReply> ToModel()
    {
        // Each list entry becomes one model passed to HashSetCollection; an empty list yields an
        // empty collection.
        return new HashSetCollection<HttpRequestAndReply>(HttpRequestAndReplies.Select(p => p.ToModel()));
    }
    
    public static CollectHttpResultsCollection_ApiModel FromModel(IHashSetCollection<HttpRequestAndReply> value)
    {
        var result = new CollectHttpResultsCollection_ApiModel()
        {
            HttpRequestAndReplies = value.Select(p => HttpRequestAndReply_ApiModel.FromModel(p)).ToList()
        };

        return result;
    }
}
