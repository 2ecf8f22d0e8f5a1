using System;

namespace System.Runtime.CompilerServices
{
#pragma warning disable CS0436 // Type conflicts with imported type
    // Sets the default nullability for members inside the annotated scope. This lets members omit
    // their own NullableAttribute when they match the default.
    [CompilerGenerated]
#pragma warning restore CS0436 // Type conflicts with imported type
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Method |
        AttributeTargets.Interface |
        AttributeTargets.Delegate |
        AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
#pragma warning disable CS0436 // Type conflicts with imported type
    [Embedded]
#pragma warning restore CS0436 // Type conflicts with imported type
    internal sealed class NullableContextAttribute : Attribute
    {
        // Holds a default state for the annotation that applies on all methods nested within the instance
        public readonly byte Flag;

        // Constructs a new instance of the NullableContextAttribute type.
        public NullableContextAttribute(byte e)
        {
            // Members carrying their own NullableAttribute override this default.
            Flag = e;
        }
    }
}
