/*
 * Shutdown states Running, Closed and ClearOnRestart, with zero as _NotDefined.
 */
namespace PELDARIX.Common.Enums
{
	public enum Shutdown_Values
	{
		_NotDefined = 0
    ,
		Running = 1
    ,
		Closed = 2
    ,
		ClearOnRestart = 3
	}
}
