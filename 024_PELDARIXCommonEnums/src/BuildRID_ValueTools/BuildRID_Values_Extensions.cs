namespace PELDARIX.Common.Enums.BuildRID_ValueTools
{
	public static class BuildRID_Values_Extensions
	{
		#region Fields and Aligned Data
		#endregion


		#region Methods

		/// <summary>
		/// Only the four linux targets count; Portable and _NotDefined return false.
		/// </summary>
		public static bool IsLinux(this BuildRID_Values rid)
		{
			return rid switch
			{
				BuildRID_Values.LinuxArm => true,
				BuildRID_Values.LinuxArm64 => true,
				BuildRID_Values.LinuxX64 => true,
				BuildRID_Values.LinuxX86 => true,
				_ => false
			};
		}

		/// <summary>
		/// Maps runtime identifier text to a value; null, empty or unknown text gives _NotDefined.
		/// </summary>
		public static BuildRID_Values BuildRIDFromString(this string s, bool ignoreCase = true)
		{
			// Lowercasing makes "Win-X64" match; with ignoreCase false only exact lowercase text
			// matches.
			var str = ignoreCase ? s?.ToLowerInvariant() : s;

			// These strings must stay in step with the RID attributes on BuildRID_Values, since
			// this switch does not read them.
			return str switch
			{
				"win-x86" => BuildRID_Values.Winx86,
				"win-x64" => BuildRID_Values.WinX64,

				"linux-arm" => BuildRID_Values.LinuxArm,
				"linux-arm64" => BuildRID_Values.LinuxArm64,
				"linux-x86" => BuildRID_Values.LinuxX86,
				"linux-x64" => BuildRID_Values.LinuxX64,

				"portable" => BuildRID_Values.Portable,

				_ => BuildRID_Values._NotDefined
			};
		}
		#endregion
	}
}
