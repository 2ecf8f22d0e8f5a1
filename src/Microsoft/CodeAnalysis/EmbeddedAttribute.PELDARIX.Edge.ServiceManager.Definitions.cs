namespace Microsoft.CodeAnalysis
{
	// This allows embedding attribute usage across assemblies.
	// https://github.com/dotnet/roslyn/wiki/New-Language-Features-in-C%23-9.0#embedded-attributes
	// ReSharper disable once UnusedType.Global
	internal sealed class EmbeddedAttribute : System.Attribute { }
}
