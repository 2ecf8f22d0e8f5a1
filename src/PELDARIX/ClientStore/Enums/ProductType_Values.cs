/*
 * Product kinds: Updater is 1, and the Edge kinds are 10, 20 and 30.
 */
namespace PELDARIX.ClientStore.Enums
{
    public enum ProductType_Values
    {
        _NotDefined,
        Updater = 1,

        Edge = 10,
        EdgeUI = 20,
        EdgeWriter = 30
    }
}
