using System;

namespace System.Runtime.CompilerServices
{
#pragma warning disable CS0436 // Type conflicts with imported type
    [CompilerGenerated]
#pragma warning restore CS0436 // Type conflicts with imported type
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.GenericParameter |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
#pragma warning disable CS0436 // Type conflicts with imported type
    [Embedded]
#pragma warning restore CS0436 // Type conflicts with imported type
    internal sealed class NullableAttribute : Attribute
    {
        // Holds the state of the annotation on the property, field or method type 
        public readonly byte[] NullableFlags;

        // Constructs a new instance of the NullableAttribute type.
        public NullableAttribute(byte e)
        {
            // A single flag applies to the whole type, including any nested type arguments.
            NullableFlags = new byte[] { e };
        }

        // Constructs a new instance of the NullableAttribute type.
        public NullableAttribute(byte[] e)
        {
            // The array holds one flag per type position. The caller's array is stored as is, not
            // copied.
            NullableFlags = e;
        }
    }
}
