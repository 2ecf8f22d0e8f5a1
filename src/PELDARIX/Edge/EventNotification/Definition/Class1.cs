/*
 * Declares an empty public class with no members or behavior.
 */
namespace PELDARIX.Edge.EventNotification.Definition
{
    public class Class1
    {
    }
}
