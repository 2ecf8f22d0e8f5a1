/*
 * Lists the build runtime targets; each member except _NotDefined carries its identifier string in
 * a BuildRID_Values attribute.
 */
using PELDARIX.Common.Enums.BuildRID_ValueTools;

namespace PELDARIX.Common.Enums
{
	public enum BuildRID_Values
	{
		/// <summary>
		/// The zero value is the enum default and has no identifier.
		/// </summary>
		_NotDefined = 0
    ,
		[BuildRID_Values(RID = "portable")]
		portable = 1,

		[BuildRID_Values(RID = "win-x86")]
		win_x86 = 2,

		[BuildRID_Values(RID = "win-x64")]
		win_x64 = 3,

		[BuildRID_Values(RID = "linux-arm")]
		linux_arm = 4,

		[BuildRID_Values(RID = "linux-arm64")]
		linux_arm64 = 5,

		[BuildRID_Values(RID = "linux-x86")]
		linux_x86 = 6,

		[BuildRID_Values(RID = "linux-x64")]
		linux_x64 = 7,
	}
}
