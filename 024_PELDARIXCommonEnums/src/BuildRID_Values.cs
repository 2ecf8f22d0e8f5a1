using PELDARIX.Common.Enums.BuildRID_ValueTools;

namespace PELDARIX.Common.Enums
{
	public enum BuildRID_Values
	{
		/// <summary>
		/// Zero is the default for an unset field and the result of an unparsed string.
		/// </summary>
		_NotDefined = 0
    ,
		/// <summary>
		/// Each RID here must match a case in BuildRIDFromString.
		/// </summary>
		[BuildRID_Values(RID = "portable")]
		Portable = 1,

		[BuildRID_Values(RID = "win-x86")]
		Winx86 = 2,

		[BuildRID_Values(RID = "win-x64")]
		WinX64 = 3,

		[BuildRID_Values(RID = "linux-arm")]
		LinuxArm = 4,

		[BuildRID_Values(RID = "linux-arm64")]
		LinuxArm64 = 5,

		[BuildRID_Values(RID = "linux-x86")]
		LinuxX86 = 6,

		[BuildRID_Values(RID = "linux-x64")]
		LinuxX64 = 7,
	}
}
