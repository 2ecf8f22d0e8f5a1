/*
 * An ICollectDetails implementation with no members, carrying no collect data.
 */
namespace PELDARIX.Edge.Collector.Definition
{
    public class CollectNoneRequest : ICollectDetails
    {
        public CollectNoneRequest()
        {
        }
    }
}
