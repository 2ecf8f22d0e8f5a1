/*
 * Request and response pair for looking up which groups to collect. The request carries the
 * collected device-type data and the response carries the groups chosen for that device type.
 */
using PELDARIX.Edge.Connector.Common.Result;

namespace PELDARIX.Edge.Connector.Common.Query
{
	public class FindGroupsToCollectRequest
	{
		public FindGroupsToCollectRequest(DeviceTypeCollectedResult deviceTypeCollectedResult)
		{
			DeviceTypeCollectedResult = deviceTypeCollectedResult;
		}
		public DeviceTypeCollectedResult DeviceTypeCollectedResult { get; }
	}

	/// <summary>
	/// Wraps the lookup result. Callers read GroupsToCollectForDeviceType from it.
	/// </summary>
	public class FindGroupsToCollectResponse
	{
		public FindGroupsToCollectResponse(GroupsToCollectForDeviceType groupsToCollectForDeviceType)
		{
			GroupsToCollectForDeviceType = groupsToCollectForDeviceType;
		}
		public GroupsToCollectForDeviceType GroupsToCollectForDeviceType { get; }
	}
}
