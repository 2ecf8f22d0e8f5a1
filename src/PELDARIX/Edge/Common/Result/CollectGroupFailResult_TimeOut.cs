/*
 * Memberless subclass of CollectGroupFailResult. Its type is the only information it carries.
 */
namespace PELDARIX.Edge.Common.Result
{
    public class CollectGroupFailResult_TimeOut : CollectGroupFailResult
    {
        public CollectGroupFailResult_TimeOut() : base() { }
    }
}
