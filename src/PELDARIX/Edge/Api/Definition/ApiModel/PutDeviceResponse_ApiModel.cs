/*
 * An empty response body with no members to read.
 */
namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class PutDeviceResponse_ApiModel
    {
    }
}
