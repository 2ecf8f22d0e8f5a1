/*
 * Firmware update kinds, Generic or Zebra, with zero meaning not defined.
 */
namespace PELDARIX.Common.Enums
{
	public enum FwUpdate_Values
	{
		_NotDefined = 0
        ,
		Generic = 10
        ,
		Zebra = 20,
	}
}
