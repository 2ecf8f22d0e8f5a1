/*
 * Declares a marker attribute, matched by name by Mono and Xamarin linkers, that keeps marked
 * types and members from being stripped.
 */
namespace PELDARIX.Edge.Client.Definitions.RefitInternalGenerated
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    [ExcludeFromCodeCoverage]
    [AttributeUsage(
        AttributeTargets.Class
        | AttributeTargets.Struct
        | AttributeTargets.Enum
        | AttributeTargets.Constructor
        | AttributeTargets.Method
        | AttributeTargets.Property
        | AttributeTargets.Field
        | AttributeTargets.Event
        | AttributeTargets.Interface
        | AttributeTargets.Delegate
    )]
    internal sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// Linker flags: AllMembers keeps every member of a marked type, and Conditional keeps the
        /// member only when its type is kept.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
