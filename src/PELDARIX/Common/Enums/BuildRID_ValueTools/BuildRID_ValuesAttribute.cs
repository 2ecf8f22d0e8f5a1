using System;

namespace PELDARIX.Common.Enums.BuildRID_ValueTools
{
    /// <summary>
    /// Provides information about a BuildRID_Values value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class BuildRID_ValuesAttribute : Attribute
	{
		#region Properties
		/// <summary>
		/// Holds the runtime identifier text for the enum field it decorates; defaults to empty
		/// rather than null.
		/// </summary>
		public string RID { get; set; } = string.Empty;
		#endregion

		#region Construction
		#endregion
	}
}
