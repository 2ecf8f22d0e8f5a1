/*
 * Declares an empty settings wrapper class that has no members to fill.
 */
namespace PELDARIX.Edge.Client.Configuration
{
    public class UpdaterSettingsWrapper
    {
    }
}
