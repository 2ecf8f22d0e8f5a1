/*
 * Reads a System.Version for the file at a given path.
 */
using System;

namespace PELDARIX.Edge.Install.Definitions.Interfaces
{
    public interface IAssemblyVersionService
    {
        System.Version GetVersion(string path);
    }
}
