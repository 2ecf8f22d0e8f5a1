/*
 * Setting kinds: Shutdown, DatabaseVersion and EdgeVersion, with zero as _NotDefined.
 */
namespace PELDARIX.Common.Enums
{
	public enum LocalSetting_Values
	{
		_NotDefined = 0
    ,
		Shutdown = 1
    ,
		DatabaseVersion = 2
    ,
		EdgeVersion = 3
	}
}
