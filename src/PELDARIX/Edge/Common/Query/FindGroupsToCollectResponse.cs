/*
 * Response wrapper carrying the groups to collect for one device type, set once at construction.
 */
namespace PELDARIX.Edge.Common.Query
{
    public class FindGroupsToCollectResponse
    {
        public FindGroupsToCollectResponse(GroupsToCollectForDeviceType groupsToCollectForDeviceType)
        {
            GroupsToCollectForDeviceType = groupsToCollectForDeviceType;
        }

        public GroupsToCollectForDeviceType GroupsToCollectForDeviceType { get; }
    }
}
