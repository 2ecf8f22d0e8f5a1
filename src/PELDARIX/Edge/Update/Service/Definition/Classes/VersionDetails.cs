/*
 * Holds one release's version, hash, release date and download and notes links; every property
 * starts non-null, so an unfilled instance still formats.
 */
using System;

namespace PELDARIX.Edge.Update.Service.Definition.Classes
{
    public class VersionDetails
    {
        public Version LatestVersion { get; set; } = new Version(0, 0, 0, 0);
        public string SHA1Hash { get; set; } = string.Empty;
        public DateTime ReleaseDate { get; set; } = DateTime.MinValue;
        public string DownloadUrl { get; set; } = string.Empty;
        public string ReleaseNotesUrl { get; set; } = string.Empty;

        public override string ToString()
        {
            // ReleaseNotesUrl is left out of this text.
            return $"LatestVersion: {LatestVersion}, ReleaseDate: {ReleaseDate}, Url: {DownloadUrl}, Hash: {SHA1Hash}";
        }
    }
}
