/*
 * Supplies internal copies of the attributes the C# compiler emits to record nullable reference
 * annotations, each tagged Embedded so it stays local to this assembly. The compiler writes
 * NullableAttribute on members and type uses, and NullableContextAttribute as a default for a
 * whole type or method; both attributes only store the byte flags they are given.
 */
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Marker with no members; putting it on the attributes below tags them as embedded types that
    /// belong to this assembly alone.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}

namespace System.Runtime.CompilerServices
{
    [Microsoft.CodeAnalysis.Embedded]
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.GenericParameter |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    // Required to allow annotating code in netstandard2.0 with Nullable Reference Type annoations from C# 8
    // see: https://devblogs.microsoft.com/dotnet/embracing-nullable-reference-types/ - Using C# 8 with earlier target frameworks
    // and https://docs.microsoft.com/en-us/dotnet/csharp/nullable-migration-strategies - Migrating to C# 8 for library maintainers
    internal sealed partial class NullableAttribute : Attribute
    {
        /// <summary>
        /// Single-flag form: wraps the byte in a one-element array, so readers of NullableFlags see
        /// an array from both constructors.
        /// </summary>
        public NullableAttribute(byte source1)
        {
            NullableFlags = new byte[] { source1 };
        }

        /// <summary>
        /// Multi-flag form: stores the caller's array reference without copying, so later changes
        /// to that array show through NullableFlags.
        /// </summary>
        public NullableAttribute(byte[] source1)
        {
            NullableFlags = source1;
        }
    }

    [Microsoft.CodeAnalysis.Embedded]
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Delegate |
        AttributeTargets.Interface |
        AttributeTargets.Method |
        AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Stores the default nullability flag for everything inside the decorated type or method,
        /// which a NullableAttribute on an inner element can override.
        /// </summary>
        public NullableContextAttribute(byte flag)
        {
            Flag = flag;
        }
    }
}
