/*
 * Pairs one accounting XML document with its hash, converting each part through
 * XmlContent_ApiModel and Hash_ApiModel in both directions.
 */
namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition.ApiModel;

public class LfpAccounting_ApiModel
{
    /// <summary>
    /// A null value, or a null XmlContent or XmlHash inside it, throws when its Value is read.
    /// </summary>
    public static LfpAccounting_ApiModel FromModel(LfpAccounting value)
    {
        return new LfpAccounting_ApiModel()
        {
            XmlContent = XmlContent_ApiModel.FromModel(value.XmlContent),
            XmlHash = Hash_ApiModel.FromModel(value.XmlHash)
        };
    }

    public LfpAccounting ToModel()
    {
        return new LfpAccounting(this.XmlContent.ToModel(), this.XmlHash.ToModel());
    }

    public XmlContent_ApiModel XmlContent { get; set; } = new XmlContent_ApiModel();
    public Hash_ApiModel XmlHash { get; set; } = new Hash_ApiModel();
}
