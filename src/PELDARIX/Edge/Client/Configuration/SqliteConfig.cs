/*
 * Names the SQLite database file, which defaults to edge.db with no directory part.
 */
namespace PELDARIX.Edge.Client.Configuration
{
    public class SqliteConfig
    {
        public static string SectionName = "SqliteConfig";
        public string FileName { get; set; } = "edge.db";
    }
}
