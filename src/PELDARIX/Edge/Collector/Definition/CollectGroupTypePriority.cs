/*
 * Two shared priority markers with no data, told apart only by reference.
 */
namespace PELDARIX.Edge.Collector.Definition
{
    public class CollectGroupTypePriority
    {
        public static CollectGroupTypePriority DEFAULT = new();
        public static CollectGroupTypePriority HIGH = new();
    }
}
