/*
 * Declares an empty, sealed attribute that can mark classes, structs, enums, interfaces and
 * delegates.
 */
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// With Inherited = false, a type derived from a marked type does not carry the mark.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class |
    System.AttributeTargets.Struct |
    System.AttributeTargets.Enum |
    System.AttributeTargets.Interface |
    System.AttributeTargets.Delegate, Inherited =false)]
    internal sealed class EmbeddedAttribute : System.Attribute
    {

    }
}
