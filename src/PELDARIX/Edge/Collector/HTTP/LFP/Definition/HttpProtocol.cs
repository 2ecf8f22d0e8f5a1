/*
 * Lists the two schemes a collector part can be asked to use.
 */
namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public enum HttpProtocol
    {
        HTTPS,
        HTTP
    }
}
