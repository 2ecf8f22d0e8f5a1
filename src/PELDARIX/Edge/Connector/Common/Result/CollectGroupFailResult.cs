/*
 * Names the kinds of collect-group failure as nested subclasses that carry no data, so callers
 * tell them apart by type. Each kind offers a shared EMPTY instance.
 */
using PELDARIX.Edge.Collector.Definition;

namespace PELDARIX.Edge.Connector.Common.Result
{
    /// <summary>
    /// No Equals override exists here, so instances compare by reference. Two separately created
    /// TimeOut objects are therefore unequal, while the EMPTY instances give one shared object per
    /// kind.
    /// </summary>
    public abstract class CollectGroupFailResult
    {
        public class TimeOut : CollectGroupFailResult
        {
            public static TimeOut EMPTY = new CollectGroupFailResult.TimeOut();
        }

        public class DeviceIdentityChange : CollectGroupFailResult
        {
            public static DeviceIdentityChange EMPTY = new CollectGroupFailResult.DeviceIdentityChange();
        }

        public class DeviceTypeChanged : CollectGroupFailResult
        {
            public static DeviceTypeChanged EMPTY = new CollectGroupFailResult.DeviceTypeChanged();
        }

    }
}
