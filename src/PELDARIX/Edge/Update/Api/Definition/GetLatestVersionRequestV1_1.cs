/*
 * Same request shape as GetLatestVersionRequest plus an OEM identifier. It does not inherit from
 * that class, so a change to a shared field must be made in both.
 */
using PELDARIX.Common.Enums;
using PELDARIX.Common;
using PELDARIX.OEM;
using System;

namespace PELDARIX.Edge.Update.Api.Definition
{
    public class GetLatestVersionRequestV1_1
    {
        public string TraceIdentifier { get; set; } = Guid.NewGuid().ToString();
        public Guid DcaGuid { get; set; }
        public Version CurrentVersion { get; set; } = new Version(0, 0, 0, 0);
        public string RuntimeIdentifier { get; set; } = string.Empty;
        public ProductType_Values ProductType_Value { get; set; }
        /// <summary>
        /// OemID has no initialiser, so it holds the enum's default (zero) value when not set.
        /// </summary>
        public OEMEnum OemID { get; set; }
        public override string ToString()
        {
            // Differs from GetLatestVersionRequest's log text by the V1.1 label, the missing space
            // after ID: and the trailing Oem field.
            return $"GetLatestVersionRequestV1.1 ID:{TraceIdentifier}, DcaGuid: {DcaGuid}, CurrentVersion: {CurrentVersion}, RID: {RuntimeIdentifier}, Product: {ProductType_Value.ToString()}, Oem: {OemID.ToString()}";
        }
    }
}
