/*
 * Product kinds: Updater is 1, and the Edge products step by ten.
 */
namespace PELDARIX.Common.Enums
{
	public enum ProductType_Values
	{
		_NotDefined = 0
    ,
		Updater = 1
    ,
		Edge = 10
    ,
		EdgeUi = 20
    ,
		EdgeWriter = 30
	}
}
