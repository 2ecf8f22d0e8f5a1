/*
 * Memberless subclass of CollectGroupFailResult. Its type is the only information it carries.
 */
namespace PELDARIX.Edge.Common.Result
{
    public class CollectGroupFailResult_DeviceIdentityChange : CollectGroupFailResult
    {
        public CollectGroupFailResult_DeviceIdentityChange() : base() { }
    }
}
