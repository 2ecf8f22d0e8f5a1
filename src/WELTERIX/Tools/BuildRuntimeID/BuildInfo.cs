/*
 * Seven small classes each tie one BuildRID_Values member to its runtime identifier string, such
 * as win-x64 or portable, and build a labelled display string from it. They hold no state, and
 * every property returns a constant, so instances are interchangeable and can be created freely.
 * BuildInfoHelper.GetBuildInfo picks one of them from an enum value.
 */
namespace WELTERIX.Tools.BuildRuntimeID 
{
    /// <summary>
    /// Each property is expression-bodied, so every read returns the same constant. BuildRID and
    /// BuildRuntimeID must name the same target, or callers that switch on one of them will
    /// disagree with callers that use the other.
    /// </summary>
    public class BuildInfo_win_x86 : IBuildInfo
    {
        public PELDARIX.Common.Enums.BuildRID_Values BuildRID => PELDARIX.Common.Enums.BuildRID_Values.win_x86;
        public string BuildRuntimeID => "win-x86";

        public string ToDisplayString()
        {
            // Joins a fixed label to the identifier, giving for example "Assembly build Runtime
            // Identity: win-x86". Every class below repeats the same pattern.
            return "Assembly build Runtime Identity: " + this.BuildRuntimeID;
        }
    }

    public class BuildInfo_win_x64 : IBuildInfo
    {
        public PELDARIX.Common.Enums.BuildRID_Values BuildRID => PELDARIX.Common.Enums.BuildRID_Values.win_x64;
        public string BuildRuntimeID => "win-x64";
        public string ToDisplayString()
        {
            return "Assembly build Runtime Identity: " + this.BuildRuntimeID;
        }
    }

    public class BuildInfo_linux_arm : IBuildInfo
    {
        public PELDARIX.Common.Enums.BuildRID_Values BuildRID => PELDARIX.Common.Enums.BuildRID_Values.linux_arm;
        public string BuildRuntimeID => "linux-arm";
        public string ToDisplayString()
        {
            return "Assembly build Runtime Identity: " + this.BuildRuntimeID;
        }
    }

    public class BuildInfo_linux_arm64 : IBuildInfo
    {
        public PELDARIX.Common.Enums.BuildRID_Values BuildRID => PELDARIX.Common.Enums.BuildRID_Values.linux_arm64;
        public string BuildRuntimeID => "linux-arm64";
        public string ToDisplayString()
        {
            return "Assembly build Runtime Identity: " + this.BuildRuntimeID;
        }
    }

    public class BuildInfo_linux_x86 : IBuildInfo
    {
        public PELDARIX.Common.Enums.BuildRID_Values BuildRID => PELDARIX.Common.Enums.BuildRID_Values.linux_x86;
        public string BuildRuntimeID => "linux-x86";
        public string ToDisplayString()
        {
            return "Assembly build Runtime Identity: " + this.BuildRuntimeID;
        }
    }

    public class BuildInfo_linux_x64 : IBuildInfo
    {
        public PELDARIX.Common.Enums.BuildRID_Values BuildRID => PELDARIX.Common.Enums.BuildRID_Values.linux_x64;
        public string BuildRuntimeID => "linux-x64";
        public string ToDisplayString()
        {
            return "Assembly build Runtime Identity: " + this.BuildRuntimeID;
        }
    }

        /// <summary>
        /// GetBuildInfo also returns this class for any enum value it does not recognise, so it
        /// acts as the default.
        /// </summary>
        public class BuildInfo_portable : IBuildInfo
    {
        public PELDARIX.Common.Enums.BuildRID_Values BuildRID => PELDARIX.Common.Enums.BuildRID_Values.portable;
        public string BuildRuntimeID => "portable";
        public string ToDisplayString()
        {
            return "Assembly build Runtime Identity: " + this.BuildRuntimeID;
        }
    }

}
