/*
 * Declares an internal sealed marker attribute with two boolean flags, with compiler warnings
 * suppressed for the whole file.
 */
#pragma warning disable

namespace PELDARIX.Edge.Status.Client.Definition.RefitInternalGenerated
{
    using System;

    /// <summary>
    /// Allowed on types, constructors, methods, fields, properties, events and delegates, but not
    /// on assemblies, parameters or return values.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct)]
    internal sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// This is a public field, so it defaults to false and is set as a named argument, e.g.
        /// [Preserve(AllMembers = true)].
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}

#pragma warning restore
