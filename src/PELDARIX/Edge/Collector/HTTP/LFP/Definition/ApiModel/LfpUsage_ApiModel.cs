/*
 * Holds a usage XML document and its hash, converting both through the shared XmlContent and Hash
 * mappers.
 */
namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition.ApiModel;

public class LfpUsage_ApiModel
{
    public static LfpUsage_ApiModel FromModel(LfpUsage value)
    {
        return new LfpUsage_ApiModel()
        {
            XmlContent = XmlContent_ApiModel.FromModel(value.XmlContent),
            XmlHash = Hash_ApiModel.FromModel(value.XmlHash)
        };
    }

    public LfpUsage ToModel()
    {
        return new LfpUsage(this.XmlContent.ToModel(), this.XmlHash.ToModel());
    }

    /// <summary>
    /// Both properties start as fresh instances, so a default object converts without null checks.
    /// </summary>
    public XmlContent_ApiModel XmlContent { get; set; } = new XmlContent_ApiModel();
    public Hash_ApiModel XmlHash { get; set; } = new Hash_ApiModel();
}
