namespace Microsoft.CodeAnalysis;

/// <summary>
/// Specifies that types and members are embedded by another component.
/// </summary>
internal sealed class EmbeddedAttribute : global::System.Attribute
{

}
