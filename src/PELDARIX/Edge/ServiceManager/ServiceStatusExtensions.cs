/*
 * Lets the polling loops treat STARTING, PENDING, CONTINUE_PENDING and PAUSE_PENDING as
 * transitional states to keep waiting through.
 */
using PELDARIX.Edge.ServiceManager.Definitions.Enum;


namespace PELDARIX.Edge.ServiceManager
{
    internal static class ServiceStatusExtensions
    {
        public static bool IsPending(this ServiceStatus_Values s) =>
            s == ServiceStatus_Values.STARTING ||
            s == ServiceStatus_Values.PENDING ||
            s == ServiceStatus_Values.CONTINUE_PENDING ||
            s == ServiceStatus_Values.PAUSE_PENDING;
    }
}
