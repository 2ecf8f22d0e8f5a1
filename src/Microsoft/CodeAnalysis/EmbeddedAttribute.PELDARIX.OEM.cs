using System;

#pragma warning disable IDE1006 // Naming Styles

namespace Microsoft.CodeAnalysis  // Must be this namespace for the embedded attributes to be used by C# compiler.
{
    // This attribute is used by Microsoft.CodeAnalysis project, hence the namespace
    // Its presence tells the C# compiler that the declared type is embedded and should be deduplicated with other
    // embedded types.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate,
        AllowMultiple = false, Inherited = false)]
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
