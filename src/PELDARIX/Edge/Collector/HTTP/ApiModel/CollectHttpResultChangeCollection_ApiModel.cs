/*
 * Converts a set-like collection of CollectHttpResultChange into a JSON list and back, mapping
 * each element through CollectHttpResultChange_ApiModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;
using WELTERIX.Tools.Collections;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class CollectHttpResultChangeCollection_ApiModel
{
    public List<CollectHttpResultChange_ApiModel> Results { get; set; } = new();

    public IHashSetCollection<CollectHttpResultChange> ToModel()
    {
        // The JSON list can hold duplicates; every converted element is handed to
        // HashSetCollection, which decides how duplicates are treated.
        return new HashSetCollection<CollectHttpResultChange>(Results.Select(p => p.ToModel()));
    }
    
    public static CollectHttpResultChangeCollection_ApiModel FromModel(IHashSetCollection<CollectHttpResultChange> value)
    {
        var result = new CollectHttpResultChangeCollection_ApiModel()
        {
            Results = value.Select(p => CollectHttpResultChange_ApiModel.FromModel(p)).ToList()
        };

        return result;
    }
}
