/*
 * Copies a file's major, minor, build and private parts into a System.Version, in that order.
 */
using System;
using System.Diagnostics;

namespace PELDARIX.Edge.Install.Tools.Extensions
{
    public static class FileVersionExtensions
    {
        public static System.Version ToVersion(this FileVersionInfo v)
        {
            return new System.Version(v.FileMajorPart, v.FileMinorPart, v.FileBuildPart, v.FilePrivatePart);
        }
    }
}
