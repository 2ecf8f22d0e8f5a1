/*
 * Reports the processor architecture and 64-bit state of both the operating system and the running
 * process, reading the runtime afresh on every property access with nothing stored. ToString gives
 * one compact line, and ToDisplayString gives a heading followed by one labelled, CRLF-separated
 * line per value.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WELTERIX.Tools.SystemInfo
{
    public class BitnessInfo
    {
        public Architecture OSArchitecture { get => RuntimeInformation.OSArchitecture; }
        public Architecture ProcessArchitecture { get => RuntimeInformation.ProcessArchitecture; }
        public bool Is64BitOperatingSystem { get => Environment.Is64BitOperatingSystem; }
        public bool Is64BitProcess { get => Environment.Is64BitProcess; }

        public override string ToString()
        {
            return string.Format("OS: {0}, Process: {1}, Is64BitOS: {2}, Is64BitProcess: {3}", OSArchitecture, ProcessArchitecture, Is64BitOperatingSystem, Is64BitProcess);
        }

        public string ToDisplayString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Bitness" + "\r\n");
            sb.Append(string.Format("RuntimeInformation.OSArchitecture: {0}" + "\r\n", OSArchitecture));
            sb.Append(string.Format("RuntimeInformation.ProcessArchitecture: {0}" + "\r\n", ProcessArchitecture));
            sb.Append(string.Format("Environment.Is64BitOperatingSystem: {0}" + "\r\n", Is64BitOperatingSystem));
            // The last line has no trailing CRLF, so callers joining several sections add their
            // own separator.
            sb.Append(string.Format("Environment.Is64BitProcess: {0}", Is64BitProcess));

            return sb.ToString();
        }
    }
}
