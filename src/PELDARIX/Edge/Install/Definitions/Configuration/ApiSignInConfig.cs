/*
 * The install key starts empty, and each new object gets its own random instance GUID.
 */
using System;

namespace PELDARIX.Edge.Install.Definitions.Configuration
{
    public class ApiSignInConfig
    {
        public string InstallKey { get; set; } = String.Empty;

        public Guid DcaInstanceID { get; set; } = Guid.NewGuid();
    }
}
