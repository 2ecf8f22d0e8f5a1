/*
 * Gathers runtime version facts: the Environment and RuntimeInformation values, the runtime
 * identifier, and build and hash strings split from the informational version of two core
 * assemblies. Every property recomputes its value on each access, so ToDisplayString reads each
 * assembly attribute twice, once for the build and once for the hash. ToString gives one line, and
 * ToDisplayString gives a heading plus one labelled line per value.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;

namespace WELTERIX.Tools.SystemInfo
{
    public class NetCoreInfo
    {
        public Version EnvironmentVersion { get => Environment.Version; }
        public string FrameworkDescription { get => RuntimeInformation.FrameworkDescription; }
        public string RID { get => Microsoft.DotNet.PlatformAbstractions.RuntimeEnvironment.GetRuntimeIdentifier(); }

        public string CoreCLRBuild
        {
            get
            {
                // typeof(object) selects the assembly holding the core types, and only the first
                // informational version attribute returned is used.
                AssemblyInformationalVersionAttribute[] clrAttributes = (AssemblyInformationalVersionAttribute[])(typeof(object).Assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false));

                // The text before the first '+' is the build, so "1.2.3+abc" gives "1.2.3", and a
                // version without '+' is returned whole.
                return clrAttributes[0].InformationalVersion.Split('+')[0];
            }
        }

        public string CoreCLRHash
        {
            get
            {
                AssemblyInformationalVersionAttribute[] clrAttributes = (AssemblyInformationalVersionAttribute[])(typeof(object).Assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false));

                // A version text without a '+' has no hash part, and gives an empty string.
                return clrAttributes[0].InformationalVersion.Split('+').ElementAtOrDefault(1) ?? string.Empty;
            }
        }

        public string CoreFXBuild
        {
            get
            {
                // typeof(Uri) selects the assembly that defines Uri, read the same way as the
                // CoreCLR properties above.
                AssemblyInformationalVersionAttribute[] clrAttributes = (AssemblyInformationalVersionAttribute[])(typeof(Uri).Assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false));

                return clrAttributes[0].InformationalVersion.Split('+')[0];
            }
        }

        public string CoreFXHash
        {
            get
            {
                AssemblyInformationalVersionAttribute[] clrAttributes = (AssemblyInformationalVersionAttribute[])(typeof(Uri).Assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false));

                // Takes the part between the first and second '+', or an empty string when there
                // is no '+'.
                return clrAttributes[0].InformationalVersion.Split('+').ElementAtOrDefault(1) ?? string.Empty;
            }
        }

        public override string ToString()
        {
            return string.Format(".NET Core version: {0}, {1}, {2}", EnvironmentVersion, FrameworkDescription, RID);
        }

        public string ToDisplayString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(".NET Core version" + "\r\n");
            sb.Append(string.Format("Environment.Version: {0}" + "\r\n", EnvironmentVersion));
            sb.Append("RuntimeInformation.FrameworkDescription: " + FrameworkDescription + "\r\n");
            sb.Append("RuntimeEnvironment.GetRuntimeIdentifier: " + RID + "\r\n");

            sb.Append("CoreCLR Build: " + CoreCLRBuild + "\r\n");
            sb.Append("CoreCLR Hash: " + CoreCLRHash + "\r\n");

            sb.Append("CoreFX Build: " + CoreFXBuild + "\r\n");
            sb.Append("CoreFX Hash: " + CoreFXHash);

            return sb.ToString();
        }
    }
}
