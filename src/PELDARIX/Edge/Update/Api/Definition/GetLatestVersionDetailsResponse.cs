/*
 * Extends the latest-version response with hash strings, a release date and a release notes link.
 */
using System;

namespace PELDARIX.Edge.Update.Api.Definition
{
	public class GetLatestVersionDetailsResponse : GetLatestVersionResponse
	{
		public string SHA1Hash { get; set; } = string.Empty;
		public string SHA256Hash { get; set; } = string.Empty;
		public string SHA512Hash { get; set; } = string.Empty;
		/// <summary>
		/// DateTime.MinValue stands for a release date that was never assigned, since this DateTime
		/// is not nullable.
		/// </summary>
		public DateTime ReleaseDate { get; set; } = DateTime.MinValue;
		public string ReleaseNotesUrl { get; set; } = string.Empty;
	}
}
