/*
 * HTTP logging is off by default, and MaxSize defaults to 10240 (1024 * 10).
 */
namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class HttpLogging
    {
        public bool LogHttp { get; set; }

        public int MaxSize { get; set; } = 1024 * 10;
    }
}
