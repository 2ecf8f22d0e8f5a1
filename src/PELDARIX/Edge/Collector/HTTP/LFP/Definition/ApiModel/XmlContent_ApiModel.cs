/*
 * Copies an XML text string unchanged between its transport shape and the XmlContent model; Value
 * starts empty, not null.
 */
namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition.ApiModel;

public class XmlContent_ApiModel
{
    public static XmlContent_ApiModel FromModel(XmlContent value)
    {
        return new XmlContent_ApiModel()
        {
            Value = value.Value
        };
    }

    public XmlContent ToModel()
    {
        return new XmlContent(this.Value);
    }

    public string Value { get; set; } = string.Empty;
}
