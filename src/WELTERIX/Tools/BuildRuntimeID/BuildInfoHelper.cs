/*
 * Maps a BuildRID_Values value to the matching IBuildInfo object, and supplies a fixed runtime
 * identifier for the current build.
 */
namespace WELTERIX.Tools.BuildRuntimeID 
{ 
    public static class BuildInfoHelper
    {
        /// <summary>
        /// Extension method, callable as value.GetBuildInfo(), that returns a new instance on each
        /// call. Any value outside the seven listed members, such as an integer cast to the enum,
        /// falls through to the final else and yields a portable result.
        /// </summary>
        public static WELTERIX.Tools.BuildRuntimeID.IBuildInfo GetBuildInfo(this PELDARIX.Common.Enums.BuildRID_Values value)
        {

            WELTERIX.Tools.BuildRuntimeID.IBuildInfo buildInfo;

            if (value == PELDARIX.Common.Enums.BuildRID_Values.win_x86)
                buildInfo = new BuildInfo_win_x86();
            else if (value == PELDARIX.Common.Enums.BuildRID_Values.win_x64)
                buildInfo = new BuildInfo_win_x64();
            else if (value == PELDARIX.Common.Enums.BuildRID_Values.linux_arm)
                buildInfo = new BuildInfo_linux_arm();
            else if (value == PELDARIX.Common.Enums.BuildRID_Values.linux_arm64)
                buildInfo = new BuildInfo_linux_arm64();
            else if (value == PELDARIX.Common.Enums.BuildRID_Values.linux_x86)
                buildInfo = new BuildInfo_linux_x86();
            else if (value == PELDARIX.Common.Enums.BuildRID_Values.linux_x64)
                buildInfo = new BuildInfo_linux_x64();
            else if (value == PELDARIX.Common.Enums.BuildRID_Values.portable)
                buildInfo = new BuildInfo_portable();
            else
                buildInfo = new BuildInfo_portable();

            return buildInfo;
        }


        public static PELDARIX.Common.Enums.BuildRID_Values GetRID()
        {
            // Returns linux_x64 whatever platform the process runs on.
            return PELDARIX.Common.Enums.BuildRID_Values.linux_x64;
        }


    }
}
