/*
 * _NotDefined comes first, so it is value 0 and the enum's default.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public enum CollectKindHttp_Values
{
    _NotDefined,
    HtmlCollectionFull,
    HtmlCollectionPartial,
    XmlCollectionFull,
    XmlCollectionPartial,
    JsonCollectionFull,
    JsonCollectionPartial,
}
