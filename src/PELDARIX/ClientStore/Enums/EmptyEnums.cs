/*
 * Declares an internal class with no members and no behavior.
 */
namespace PELDARIX.ClientStore.Enums
{
    internal class EmptyEnums
    {
    }
}
