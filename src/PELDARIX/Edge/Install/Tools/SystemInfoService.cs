/*
 * Gathers runtime, operating-system, bitness and build runtime-identifier details into one service
 * and renders them as a single line or as a multi-line display text.
 */
using PELDARIX.Edge.Install.Definitions.Interfaces;
using WELTERIX.Tools.BuildRuntimeID;
using WELTERIX.Tools.SystemInfo;

namespace PELDARIX.Edge.Install.Tools
{
    public class SystemInfoService : ISystemInfoService
    {
        private readonly IBuildInfo _BuildInfo;

        /// <summary>
        /// The three info objects are created once per service instance and reused by every
        /// property read and rendering.
        /// </summary>
        public NetCoreInfo NetCoreInfo { get; } = new NetCoreInfo();

        public OSVersionInfo OSVersionInfo { get; } = new OSVersionInfo();

        public BitnessInfo BitnessInfo { get; } = new BitnessInfo();

        public SystemInfoService(IBuildInfo buildInfo)
        {
            _BuildInfo = buildInfo;
        }

        public string BuildRID => _BuildInfo.BuildRuntimeID;

        public override string ToString()
        {
            // Joins the four parts with " | " on one line, using the identifier string itself for
            // the build part.
            return $"{NetCoreInfo} | {OSVersionInfo} | {BitnessInfo} | {BuildRID}";
        }

        public string ToDisplayString()
        {
            // Separates sections with blank lines using CRLF; the last section uses the build
            // info's own display text rather than BuildRID.
            return $"{NetCoreInfo.ToDisplayString()}\r\n\r\n" +
                            $"{OSVersionInfo.ToDisplayString()}\r\n\r\n" +
                            $"{BitnessInfo.ToDisplayString()}\r\n\r\n" +
                            $"{_BuildInfo.ToDisplayString()}\r\n";
        }
    }
}
