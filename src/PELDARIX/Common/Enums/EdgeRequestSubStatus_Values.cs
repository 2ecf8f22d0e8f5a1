namespace PELDARIX.Common.Enums
{
	/// <summary>
	/// Detail to an EdgeRequestStatus_Values; no sub status is named yet.
	/// </summary>
	public enum EdgeRequestSubStatus_Values : int
	{
		_NotDefined = 0
	}
}
