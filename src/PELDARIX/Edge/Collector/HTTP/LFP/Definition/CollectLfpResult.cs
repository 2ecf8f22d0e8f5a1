/*
 * Pairs a collect request with the LFP data obtained for it, storing both exactly as given with no
 * null checks.
 */
namespace PELDARIX.Edge.Collector.HTTP.LFP.Definition
{
    public class CollectLfpResult
    {
        public CollectLfpResult(CollectLfpRequest request, LfpData reply)
        {
            Request = request;
            Reply = reply;
        }


        public CollectLfpRequest Request { get; }
        public LfpData Reply { get; }
    }


}
