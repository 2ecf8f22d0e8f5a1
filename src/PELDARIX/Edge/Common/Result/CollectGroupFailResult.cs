/*
 * Abstract base with no members. Its protected constructor allows only subclasses to create
 * instances.
 */
namespace PELDARIX.Edge.Common.Result
{
    public abstract class CollectGroupFailResult
    {
        protected CollectGroupFailResult() { }
    }
}
