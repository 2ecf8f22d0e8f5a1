/*
 * Converts runtime identifier strings such as "linux-arm64" to BuildRID_Values members and tells
 * whether a member is a linux target. The string table is written out here rather than read from
 * the RID attributes on the enum, so each new member needs its own case here as well.
 */
namespace PELDARIX.Common.Enums.BuildRID_ValueTools
{
	public static class BuildRID_Values_Extensions
	{
		#region Fields and Aligned Data
		#endregion


		#region Methods

		/// <summary>
		/// Only the four linux targets count; portable and _NotDefined return false.
		/// </summary>
		public static bool IsLinux(this BuildRID_Values rid)
		{
			return rid switch
			{
				BuildRID_Values.linux_arm => true,
				BuildRID_Values.linux_arm64 => true,
				BuildRID_Values.linux_x64 => true,
				BuildRID_Values.linux_x86 => true,
				_ => false
			};
		}

		public static BuildRID_Values BuildRIDFromString(this string s, bool ignoreCase = true)
		{
			// With ignoreCase, "Win-X64" is lowered to "win-x64" before matching; without it, only
			// exact lowercase text matches.
			var str = ignoreCase ? s?.ToLowerInvariant() : s;

			// Null input and unknown text both fall through to _NotDefined.
			return str switch
			{
				"win-x86" => BuildRID_Values.win_x86,
				"win-x64" => BuildRID_Values.win_x64,

				"linux-arm" => BuildRID_Values.linux_arm,
				"linux-arm64" => BuildRID_Values.linux_arm64,
				"linux-x86" => BuildRID_Values.linux_x86,
				"linux-x64" => BuildRID_Values.linux_x64,

				"portable" => BuildRID_Values.portable,

				_ => BuildRID_Values._NotDefined
			};
		}
		#endregion
	}
}
