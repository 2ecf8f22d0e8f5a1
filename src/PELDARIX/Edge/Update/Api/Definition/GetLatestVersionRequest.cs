using PELDARIX.Common.Enums;
using System;

namespace PELDARIX.Edge.Update.Api.Definition
{
	public class GetLatestVersionRequest
	{
		/// <summary>
		/// Each instance generates a new GUID string, so every request carries its own trace ID
		/// unless the caller overwrites it.
		/// </summary>
		public string TraceIdentifier { get; set; } = Guid.NewGuid().ToString();
		public Guid DcaGuid { get; set; }
		public Version CurrentVersion { get; set; } = new Version(0, 0, 0, 0);
		public string RuntimeIdentifier { get; set; } = string.Empty;
		public ProductType_Values ProductType_Value { get; set; }

		public override string ToString()
		{
			// Log text; an unset CurrentVersion prints as 0.0.0.0.
			return $"GetLatestVersionRequest ID: {TraceIdentifier}, DcaGuid: {DcaGuid}, CurrentVersion: {CurrentVersion}, RID: {RuntimeIdentifier}, Product: {ProductType_Value.ToString()}";
		}
	}
}
