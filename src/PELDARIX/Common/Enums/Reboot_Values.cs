/*
 * Reboot methods: SetMib sits at 101, apart from the values 1 to 3.
 */
namespace PELDARIX.Common.Enums
{
	public enum Reboot_Values
	{
		_NotDefined = 0
    ,
		BasicPJL = 1
    ,
		HPOzPJL = 2
    ,
		Zebra = 3
    ,
		SetMib = 101
	}
}
