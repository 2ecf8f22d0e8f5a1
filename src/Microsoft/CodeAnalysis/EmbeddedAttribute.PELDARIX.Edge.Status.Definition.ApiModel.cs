using System;

namespace Microsoft.CodeAnalysis
{
	/// <summary>
	/// Indicates that the compiler generated an attribute for internal purposes.
	/// </summary>
	/// <remarks>
	/// A language compiler can generate attributes to encode information that isn't part of the target metadata format.
	/// Examples include optional compilation features.  Effectively, this is a special form of <see cref="ComponentModel.EditorBrowsableState.Never"/>.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.CodeAnalysis", "3.8.0.0"), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Parameter | global::System.AttributeTargets.Module, AllowMultiple = true, Inherited = false)]
	[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	internal sealed class EmbeddedAttribute : System.Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EmbeddedAttribute"/> class.
		/// </summary>
		public EmbeddedAttribute()
		{
		}
	}
}
