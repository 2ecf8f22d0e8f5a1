/*
 * Request states are numbered in hundreds, with gaps such as Validating at 250.
 */
namespace PELDARIX.Common.Enums
{
	public enum EdgeRequestStatus_Values : int
	{
		_NotDefined = 0
	,
		Pending = 100
	,
		Accepted = 200
	,
		Validating = 250
	,
		Processing = 300
	,
		PostValidation = 350
	,
		Completed = 400
	,
		Failed = 500
	}
}
