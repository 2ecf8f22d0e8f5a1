/*
 * Request wrapper carrying a single device-type collection result, set at construction and exposed
 * read-only.
 */
using PELDARIX.Edge.Common.Result;

namespace PELDARIX.Edge.Common.Query
{
    public class FindGroupsToCollectRequest
    {
        public FindGroupsToCollectRequest(DeviceTypeCollectedResult deviceTypeCollectedResult)
        {
            DeviceTypeCollectedResult = deviceTypeCollectedResult;
        }

        public DeviceTypeCollectedResult DeviceTypeCollectedResult { get; }
    }
}
