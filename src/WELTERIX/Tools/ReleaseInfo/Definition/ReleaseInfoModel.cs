namespace WELTERIX.Tools.ReleaseInfo.Definition
{
    /// <summary>
    /// The release state that IUpdateApiClient.GetReleaseInfo answers; no member is read here.
    /// </summary>
    public class ReleaseInfoModel
    {
    }
}
