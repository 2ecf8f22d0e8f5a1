/*
 * Reads the file version stamped on an executable and returns it as a System.Version made of its
 * four file-version parts.
 */
using PELDARIX.Edge.Install.Definitions.Interfaces;
using PELDARIX.Edge.Install.Tools.Extensions;
using System;
using System.Diagnostics;

namespace PELDARIX.Edge.Install.Tools
{
    public class AssemblyVersionService : IAssemblyVersionService
    {
        public System.Version GetVersion(string path)
        {
            return FileVersionInfo.GetVersionInfo(path).ToVersion();
        }
    }
}
