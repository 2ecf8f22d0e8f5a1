/*
 * Exposes runtime, OS version and bitness information, a build RID string, and a method that
 * returns a display string.
 */
using WELTERIX.Tools.SystemInfo;

namespace PELDARIX.Edge.Install.Definitions.Interfaces
{
    public interface ISystemInfoService
    {
        NetCoreInfo NetCoreInfo { get; }

        OSVersionInfo OSVersionInfo { get; }

        BitnessInfo BitnessInfo { get; }

        string BuildRID { get; }

        string ToDisplayString();
    }
}
