namespace Microsoft.CodeAnalysis
{
    // Embedded in source code solely for use in this project's source code.
    // Allows this project to use C# 8 nullability annotations while referencing obsolete netstandard2.1 TFM.
    // https://github.com/dotnet/roslyn/issues/39633#issuecomment-541177787
    internal sealed class EmbeddedAttribute : System.Attribute { }
}
