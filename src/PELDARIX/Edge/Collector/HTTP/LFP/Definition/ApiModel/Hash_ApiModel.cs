/*
 * Carries a hash string between its transport shape and the Hash model, copying Value unchanged
 * each way.
 */
namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition.ApiModel;

public class Hash_ApiModel
{
    public static Hash_ApiModel FromModel(Hash value)
    {
        return new Hash_ApiModel()
        {
            Value = value.Value
        };
    }

    public Hash ToModel()
    {
        return new Hash(Value);
    }

    public string Value { get; set; } = string.Empty;
}
