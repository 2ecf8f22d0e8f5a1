/*
 * Wraps one string, fixed at construction; instances compare by reference.
 */
namespace PELDARIX.Edge.Collector.HTTP.Definition;

public class BodyData
{
    public BodyData(string value)
    {
        Value = value;
    }

    public string Value { get; }
}
