/*
 * Declares an empty internal class Class1 that has no members.
 */
namespace PELDARIX.Edge.Connector.Common.ApiModel.Notification
{
    class Class1
    {
    }
}
