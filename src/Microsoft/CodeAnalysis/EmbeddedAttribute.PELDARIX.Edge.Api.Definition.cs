/*
 * Declares the Microsoft.CodeAnalysis marker attribute that the nullable attribute types here
 * carry as [Embedded]. It is sealed, has no members, and may be placed on assemblies, modules,
 * types and members.
 */
namespace Microsoft.CodeAnalysis
{
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.AttributeUsage(global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Delegate)]
    sealed class EmbeddedAttribute : global::System.Attribute
    {
    }
}
