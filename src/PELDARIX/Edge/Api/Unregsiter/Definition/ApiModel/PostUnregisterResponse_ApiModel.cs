/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace PELDARIX.Edge.Api.Unregsiter.Definition.ApiModel
{
    public class PostUnregisterResponse_ApiModel
    {
    }
}
