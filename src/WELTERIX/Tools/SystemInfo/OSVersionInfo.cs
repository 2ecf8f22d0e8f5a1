/*
 * Describes the operating system through the Environment.OSVersion value, the RuntimeInformation
 * description, and a platform chosen by testing Windows, Linux and OSX in turn. ToString and
 * ToDisplayString both format these values, and the platform is worked out again on each call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WELTERIX.Tools.SystemInfo
{
    public class OSVersionInfo
    {
        public OperatingSystem OSVersion { get => Environment.OSVersion; }
        public string OSDescription { get => RuntimeInformation.OSDescription; }

        public override string ToString()
        {
            return string.Format("OS Version: {0} {1}, Platform: {2}", OSVersion, OSDescription, OSPlatform.ToString());
        }

        public string ToDisplayString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("OS Version" + "\r\n");
            sb.Append(string.Format("Environment.OSVersion: {0}" + "\r\n", OSVersion));
            sb.Append("RuntimeInformation.OSDescription: " + OSDescription + "\r\n");
            sb.Append(string.Format("OSPlatform: {0}", OSPlatform));

            return sb.ToString();
        }

        public OSPlatform OSPlatform {
            get
            {
                // The checks run in a fixed order and the first match wins; a platform matching
                // none of the three gets a new OSPlatform named "Unknown" on each access.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                    return OSPlatform.Windows;
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    return OSPlatform.Linux;
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                    return OSPlatform.OSX;

                return OSPlatform.Create("Unknown");
            }
        }
    }
}
