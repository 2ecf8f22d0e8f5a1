/*
 * Holds a status XML document and its hash, converting both through the shared XmlContent and Hash
 * mappers.
 */
namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition.ApiModel;

public class LfpStatus_ApiModel
{
    public static LfpStatus_ApiModel FromModel(LfpStatus value)
    {
        return new LfpStatus_ApiModel()
        {
            XmlContent = XmlContent_ApiModel.FromModel(value.XmlContent),
            XmlHash = Hash_ApiModel.FromModel(value.XmlHash)
        };
    }

    public LfpStatus ToModel()
    {
        return new LfpStatus(this.XmlContent.ToModel(), this.XmlHash.ToModel());
    }

    /// <summary>
    /// Both properties start as fresh instances, so a default object converts without null checks.
    /// </summary>
    public XmlContent_ApiModel XmlContent { get; set; } = new XmlContent_ApiModel();
    public Hash_ApiModel XmlHash { get; set; } = new Hash_ApiModel();
}
