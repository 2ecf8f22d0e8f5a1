/*
 * Command kinds: reboot commands 101 to 104 lie between Reboot_FIRST (100) and Reboot_LAST (200).
 */
namespace PELDARIX.Common.Enums
{
	public enum SendCommand_Values
	{
		_NotDefined = 0
    ,
		Custom = 1
    ,
		Reboot_FIRST = 100
    ,
		Reboot_BasicPJL = 101
    ,
		Reboot_HpOzPJL = 102
    ,
		Reboot_SetGetDo = 103
    ,
		Reboot_SetOid = 104
    ,
		Reboot_LAST = 200
	}
}
