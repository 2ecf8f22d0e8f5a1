using System;

namespace PELDARIX.Edge.Install.Definitions.Interfaces
{
    public interface IAssemblyVersionService
    {
        /// <summary>
        /// Reads the version of the file found at the given path.
        /// </summary>
        Version GetVersion(string path);
    }
}
