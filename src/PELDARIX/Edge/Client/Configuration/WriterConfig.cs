/*
 * Declares only a section name string and holds no setting values.
 */
namespace PELDARIX.Edge.Client.Configuration
{
    public class WriterConfig
    {
        public static string SectionName = "WriterConfig";

    }
}
