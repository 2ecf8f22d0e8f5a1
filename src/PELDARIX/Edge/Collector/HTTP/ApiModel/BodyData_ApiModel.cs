/*
 * Converts BodyData to and from a JSON form where the body travels as a compressed Base64 string
 * under the key bodyZip64, using the same compression helper in both directions.
 */
using System.Text.Json.Serialization;
using PELDARIX.Edge.Collector.HTTP.Definition;
using WELTERIX.Tools.Compression;

namespace PELDARIX.Edge.Collector.HTTP.ApiModel;

public class BodyData_ApiModel
{
    [JsonPropertyName("bodyZip64")]
    public string BodyZip64 { get; set; } = string.Empty;

    public BodyData ToModel()
    {
        var body = Base64CompressionHelper.UnzipBase64(BodyZip64);
        // If the helper returns null, ToModel returns null despite the non-nullable return type,
        // so callers must check.
        return body is null
            ? null!
            : new BodyData(body);
    }
    
    public static BodyData_ApiModel FromModel(BodyData value)
    {
        var bodyZip64 = Base64CompressionHelper.ZipBase64(value.Value);
        // A null from ZipBase64 yields a null API model, not one holding an empty string.
        return bodyZip64 is null
            ? null!
            : new BodyData_ApiModel()
            {
                BodyZip64 = bodyZip64
            };
    }
}
