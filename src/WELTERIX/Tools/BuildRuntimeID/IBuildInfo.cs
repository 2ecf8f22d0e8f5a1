/*
 * Contract shared by the per-runtime build info classes: an enum value, an identifier string and
 * display text.
 */
namespace WELTERIX.Tools.BuildRuntimeID;

public interface IBuildInfo
{
    PELDARIX.Common.Enums.BuildRID_Values BuildRID { get; }
    string BuildRuntimeID { get; }
    string ToDisplayString();
}
