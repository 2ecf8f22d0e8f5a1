/*
 * Contract for recording a status message, either plain or format-based.
 */
namespace PELDARIX.Edge.Status.Definition.Interfaces
{
    public interface IStatusLogger
    {
        void LogStatus(string message);
        void LogStatus(string message, params object[] args);
    }
}
