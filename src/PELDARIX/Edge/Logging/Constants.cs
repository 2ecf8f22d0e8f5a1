/*
 * Exposes one shared line of asterisks as a static string for logging code.
 */
namespace PELDARIX.Edge.Logging
{
    public static class Constants 
    {
        public static string LINE_STARS = "********************************************************************************";
    }
}
