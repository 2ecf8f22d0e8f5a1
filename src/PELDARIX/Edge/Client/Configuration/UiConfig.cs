/*
 * Holds UI settings: a port number and a cache refresh interval that defaults to five minutes.
 */
using System;

namespace PELDARIX.Edge.Client.Configuration
{
    public class UiConfig
    {
        public static string SectionName = "UiConfig";

        public int Port { get; set; } = 33322;
        public TimeSpan CacheRefresh { get; set; } = TimeSpan.FromMinutes(5);
    }
}
