/*
 * Customer status codes with explicit numbers: the first six step by 20 from 0 to 100, while the
 * 200s and 300s groups step by 10.
 */
namespace PELDARIX.ClientStore.Enums
{
    //Name Values to sync with TypeScript
    public enum CustomerStatusCode_Values
    {
        Created = 0,
        DCInstalled = 20,

        RangesCreated = 40,
        IsRunning = 60,

        IsOffline = 80,
        IsClosed = 100,

        Customer_CallCustomer = 210,
        Customer_SendTechnician = 220,
        Customer_Escalation = 230,

        Customer_Assessment = 240,
        Customer_Production = 250,
        Customer_TemporaryClosed = 260,

        Not_Validated = 300,
        Validated = 310
    }
}
