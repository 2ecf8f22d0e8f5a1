/*
 * Proxy settings that default to port 8080 with auto-detect on; NetworkCredential builds
 * credentials from the stored user name and password.
 */
using System.Net;

namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class ProxyConfig
    {
        public string Address { get; set; } = string.Empty;

        public int Port { get; set; } = 8080;

        public bool AutoDetect { get; set; } = true;

        public bool BypassOnLocal { get; set; }

        public bool PreAuthenticate { get; set; }

        public bool UseDefaultCredentials { get; set; }

        public string Username { get; set; } = string.Empty;

        public string Password { get; set; } = string.Empty;

        public NetworkCredential NetworkCredential()
        {
            // Both values must be non-empty. A user name with an empty password, for example,
            // yields null instead of a credential.
            if(Username != string.Empty && Password != string.Empty)
            {
                return new NetworkCredential(Username, Password);
            }
            return null;
        }
    }
}
