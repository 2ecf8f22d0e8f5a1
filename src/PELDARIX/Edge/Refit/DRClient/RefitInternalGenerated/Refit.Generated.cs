namespace PELDARIX.Edge.Refit.DRClient.RefitInternalGenerated
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Runtime.CompilerServices;
    using global::System.Threading;

	/// <summary>
	/// Preserves the decorated element from being discarded when Xamarin Linker is enabled.
	/// </summary>    
	/// <remarks>Source: https://github.com/mono/linker/blob/master/src/ILLink.CodeFix/DependencyInjection.md </remarks>
	/// <devdoc>Full (de)serialization may occur at runtime.</devdoc>
	[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	[global::System.AttributeUsage(
		global::System.AttributeTargets.Class |
		global::System.AttributeTargets.Constructor |
		global::System.AttributeTargets.Delegate |
		global::System.AttributeTargets.Enum |
		global::System.AttributeTargets.Event |
		global::System.AttributeTargets.Field |
		global::System.AttributeTargets.Interface |
		global::System.AttributeTargets.Method |
		global::System.AttributeTargets.Property |
		global::System.AttributeTargets.Struct)]
	internal sealed class PreserveAttribute : global::System.Attribute
	{
	    //
	    // Summary:
	    //     Indicates all members in a class should be preserved by the Xamarin linker.
	    public bool AllMembers;
	    //
	    // Summary:
	    //     Flags a method as being a conditional dependency root. If the depending type
	    //     is preserved, the called method will also be preserved.
	    public bool Conditional;
	}
}
#pragma warning restore 1591
