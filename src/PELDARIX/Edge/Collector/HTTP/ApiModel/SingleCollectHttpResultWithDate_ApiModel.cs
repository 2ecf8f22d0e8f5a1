/*
 * Wraps one request/reply pair with its date, converting the pair through
 * HttpRequestAndReply_ApiModel and copying the date unchanged.
 */
using System;
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class SingleCollectHttpResultWithDate_ApiModel
{
    public HttpRequestAndReply_ApiModel Value { get; set; } = new();
    
    /// <summary>
    /// Date is a plain DateTime with no conversion here; if the JSON has no date it stays at
    /// DateTime.MinValue.
    /// </summary>
    public DateTime Date { get; set; }

    public SingleCollectHttpResultWithDate ToModel()
    {
        return new SingleCollectHttpResultWithDate(Value.ToModel(), Date);
    }
    
    public static SingleCollectHttpResultWithDate_ApiModel FromModel(SingleCollectHttpResultWithDate value)
    {
        var result = new SingleCollectHttpResultWithDate_ApiModel()
        {
            Value = HttpRequestAndReply_ApiModel.FromModel(value.Value),
            Date = value.Date,
        };
        
        return result;
    }
}
