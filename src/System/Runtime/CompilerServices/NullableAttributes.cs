/*
 * Internal definitions of the nullable-reference attributes, so nullable annotations can be
 * recorded where the framework does not supply these types.
 */
using System;

#pragma warning disable IDE0130 // Namespace does not match folder structure
namespace System.Runtime.CompilerServices;

[AttributeUsage(AttributeTargets.Class |
    AttributeTargets.Event |
    AttributeTargets.Field |
    AttributeTargets.GenericParameter |
    AttributeTargets.Parameter |
    AttributeTargets.Property |
    AttributeTargets.ReturnValue,
    AllowMultiple = false,
    Inherited = false)]
internal sealed partial class NullableAttribute : Attribute
{
    /// <summary>
    /// The single-flag form is wrapped in a one-element array, so both constructors leave
    /// NullableFlags as an array.
    /// </summary>
    public NullableAttribute(byte flag)
        => NullableFlags = new byte[] { flag };

    /// <summary>
    /// The passed array is stored as is, not copied, so later changes by the caller would show
    /// through.
    /// </summary>
    public NullableAttribute(byte[] flags)
        => NullableFlags = flags;
}

[AttributeUsage(AttributeTargets.Class |
    AttributeTargets.Delegate |
    AttributeTargets.Interface |
    AttributeTargets.Method |
    AttributeTargets.Struct,
    AllowMultiple = false,
    Inherited = false)]
internal sealed partial class NullableContextAttribute : Attribute
{
    /// <summary>
    /// Stores the one flag byte given for the annotated type, method or delegate.
    /// </summary>
    public NullableContextAttribute(byte flag)
        => Flag = flag;
}
