/*
 * Declares a model class with no members or behavior.
 */
namespace PELDARIX.Edge.Connector.Basic.ApiModel
{
    public class EmptyApiModel
    {
    }
}
