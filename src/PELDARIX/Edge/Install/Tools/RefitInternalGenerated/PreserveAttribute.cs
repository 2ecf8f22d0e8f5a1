#nullable enable
using System;
using System.Diagnostics.CodeAnalysis;

namespace PELDARIX.Edge.Install.Tools.RefitInternalGenerated
{
    /// <summary>
    /// Instructs the linker to preserve the decorated class, all its members, and
    /// everything reachable from them.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Constructor |
        AttributeTargets.Delegate | AttributeTargets.Enum |
        AttributeTargets.Event | AttributeTargets.Field |
        AttributeTargets.Interface | AttributeTargets.Method |
        AttributeTargets.Property | AttributeTargets.Struct)]
    internal sealed class PreserveAttribute : Attribute
    {
    
        /// <summary>
        /// Mark all visible members of a type as preserved.
        /// </summary>
        public bool AllMembers;
        /// <summary>
        /// Mark a field/event/property as preserved only if its containing
        /// type is preserved.
        /// </summary>
        public bool Conditional;
    }
}
