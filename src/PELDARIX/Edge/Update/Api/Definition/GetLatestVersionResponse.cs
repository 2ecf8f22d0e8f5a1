/*
 * Response naming the latest version by ID and number; the number defaults to 0.0.0.0.
 */
using System;

namespace PELDARIX.Edge.Update.Api.Definition
{	
    public class GetLatestVersionResponse
	{
		public Guid LatestVersionID { get; set; }
		public Version LatestVersion { get; set; } = new Version(0, 0, 0, 0);
	}
}
